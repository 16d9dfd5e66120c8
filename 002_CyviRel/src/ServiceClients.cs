/*
 * Declares twenty gRPC client classes, one per service, each nested in a static partial class of
 * the service's name and each built the same way on Grpc.Core's ClientBase<T>. A caller constructs
 * a client from a CallInvoker, which the base class keeps and uses for any call made through that
 * client. No client holds other state, and none depends on another. A reconfigured copy goes the
 * other way: ClientBase<T> builds a configuration and calls the overridden NewInstance, which
 * reaches the protected configuration constructor, so each copy keeps its concrete type.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace CyviRel {

  // The service clients that CyviRelClient creates and through which no job calls yet. Each service
  // stands in the descriptors (CyvirelInterfacesServicesGenerated1-5Reflection); its calls join its
  // client, as grpc_csharp_plugin writes them, when a job makes them.

  public static partial class IRPCVault
  {
    public partial class IRPCVaultClient : grpc::ClientBase<IRPCVaultClient>
    {
      /// <summary>
      /// The CallInvoker goes straight to ClientBase&lt;T&gt;, which stores it. Later calls on this
      /// client, and copies made from it, go through that same invoker, so clients built on one
      /// invoker share its channel and any interceptors it carries.
      /// </summary>
      public IRPCVaultClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected, so code outside the class and its subclasses cannot use it. It takes a
      /// configuration that already holds the invoker and any host override, and adds nothing of
      /// its own.
      /// </summary>
      protected IRPCVaultClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// ClientBase&lt;T&gt; calls this when it derives a copy, for example from WithHost.
      /// client.WithHost("h") passes in a configuration that sets host "h" on each call and gets
      /// back a fresh IRPCVaultClient, while client itself keeps no host override.
      /// </summary>
      protected override IRPCVaultClient NewInstance(ClientBaseConfiguration configuration)
      {
        // A new object is built because ClientBase<T> hands this value back as the copy, so the
        // copy carries the new configuration and the source client does not.
        return new IRPCVaultClient(configuration);
      }
    }
  }

  public static partial class IRPCSearch
  {
    public partial class IRPCSearchClient : grpc::ClientBase<IRPCSearchClient>
    {
      /// <summary>
      /// Same shape as the vault client: the search client keeps only the invoker it is given, and
      /// ClientBase&lt;T&gt; holds it.
      /// </summary>
      public IRPCSearchClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCSearchClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// The generic argument IRPCSearchClient fixes this override's return type, so a copy from
      /// WithHost is still a search client and needs no cast.
      /// </summary>
      protected override IRPCSearchClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCSearchClient(configuration);
      }
    }
  }

  public static partial class IRPCExtensionAuthentications
  {
    public partial class IRPCExtensionAuthenticationsClient : grpc::ClientBase<IRPCExtensionAuthenticationsClient>
    {
      /// <summary>
      /// Several clients in this file can be built on one invoker; each reaches it only through its
      /// own ClientBase&lt;T&gt; base.
      /// </summary>
      public IRPCExtensionAuthenticationsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCExtensionAuthenticationsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Ordinary callers cannot reach this, since it is protected; it runs on
      /// ClientBase&lt;T&gt;'s copy path.
      /// </summary>
      protected override IRPCExtensionAuthenticationsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCExtensionAuthenticationsClient(configuration);
      }
    }
  }

  public static partial class IRPCServerAdmin
  {
    public partial class IRPCServerAdminClient : grpc::ClientBase<IRPCServerAdminClient>
    {
      /// <summary>
      /// The class is partial inside a static partial class, so another declaration can add this
      /// service's members without changing these three.
      /// </summary>
      public IRPCServerAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCServerAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCServerAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCServerAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCExternalLocationsAdmin
  {
    public partial class IRPCExternalLocationsAdminClient : grpc::ClientBase<IRPCExternalLocationsAdminClient>
    {
      /// <summary>
      /// Nothing is checked or set up here beyond what ClientBase&lt;T&gt; does with the invoker.
      /// </summary>
      public IRPCExternalLocationsAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCExternalLocationsAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCExternalLocationsAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        // The copy is a separate object, so a host override on it does not reach the client it was
        // made from.
        return new IRPCExternalLocationsAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCFolderUISettings
  {
    public partial class IRPCFolderUISettingsClient : grpc::ClientBase<IRPCFolderUISettingsClient>
    {
      /// <summary>
      /// Folder-settings client, built the same way as the rest, with the invoker passed through
      /// unchanged.
      /// </summary>
      public IRPCFolderUISettingsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCFolderUISettingsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCFolderUISettingsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCFolderUISettingsClient(configuration);
      }
    }
  }

  public static partial class IRPCExportedDataSetsAdmin
  {
    public partial class IRPCExportedDataSetsAdminClient : grpc::ClientBase<IRPCExportedDataSetsAdminClient>
    {
      /// <summary>
      /// The exported-data-sets client adds no fields, so its whole state is the invoker held by
      /// its base.
      /// </summary>
      public IRPCExportedDataSetsAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCExportedDataSetsAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCExportedDataSetsAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCExportedDataSetsAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCObjectTypesAdmin
  {
    public partial class IRPCObjectTypesAdminClient : grpc::ClientBase<IRPCObjectTypesAdminClient>
    {
      public IRPCObjectTypesAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCObjectTypesAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCObjectTypesAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Returns a new IRPCObjectTypesAdminClient, so the copy has the same type as the client it
        // was made from.
        return new IRPCObjectTypesAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCUsersAdmin
  {
    public partial class IRPCUsersAdminClient : grpc::ClientBase<IRPCUsersAdminClient>
    {
      /// <summary>
      /// The users-admin client passes its invoker through unchanged, as every client in this file
      /// does.
      /// </summary>
      public IRPCUsersAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCUsersAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCUsersAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCUsersAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCUserGroupsAdmin
  {
    public partial class IRPCUserGroupsAdminClient : grpc::ClientBase<IRPCUserGroupsAdminClient>
    {
      public IRPCUserGroupsAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCUserGroupsAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// The configuration here comes from ClientBase&lt;T&gt;, which combines the existing invoker
      /// with the requested change before calling this override.
      /// </summary>
      protected override IRPCUserGroupsAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCUserGroupsAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCValueLists
  {
    public partial class IRPCValueListsClient : grpc::ClientBase<IRPCValueListsClient>
    {
      public IRPCValueListsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Takes the configuration as it is, so a copy differs from its source client only by what
      /// that configuration holds.
      /// </summary>
      protected IRPCValueListsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCValueListsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCValueListsClient(configuration);
      }
    }
  }

  public static partial class IRPCVaultsAdminBasic
  {
    public partial class IRPCVaultsAdminBasicClient : grpc::ClientBase<IRPCVaultsAdminBasicClient>
    {
      public IRPCVaultsAdminBasicClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCVaultsAdminBasicClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCVaultsAdminBasicClient NewInstance(ClientBaseConfiguration configuration)
      {
        // Builds the copy through the protected constructor above, the only constructor in this
        // class that takes a configuration.
        return new IRPCVaultsAdminBasicClient(configuration);
      }
    }
  }

  public static partial class IRPCSharedLinks
  {
    public partial class IRPCSharedLinksClient : grpc::ClientBase<IRPCSharedLinksClient>
    {
      /// <summary>
      /// Shared-links client; a caller supplies the invoker, and this constructor only forwards it.
      /// </summary>
      public IRPCSharedLinksClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCSharedLinksClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCSharedLinksClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCSharedLinksClient(configuration);
      }
    }
  }

  public static partial class IRPCViews
  {
    public partial class IRPCViewsClient : grpc::ClientBase<IRPCViewsClient>
    {
      public IRPCViewsClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCViewsClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Like every NewInstance here, it names its own class, so swapping one client's body into
      /// another would produce copies of the wrong type.
      /// </summary>
      protected override IRPCViewsClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCViewsClient(configuration);
      }
    }
  }

  public static partial class IRPCWebCompanionOperation
  {
    public partial class IRPCWebCompanionOperationClient : grpc::ClientBase<IRPCWebCompanionOperationClient>
    {
      /// <summary>
      /// The web-companion client keeps its invoker in the base class and nothing else.
      /// </summary>
      public IRPCWebCompanionOperationClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCWebCompanionOperationClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCWebCompanionOperationClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCWebCompanionOperationClient(configuration);
      }
    }
  }

  public static partial class IRPCWebCompanionTaskOperation
  {
    public partial class IRPCWebCompanionTaskOperationClient : grpc::ClientBase<IRPCWebCompanionTaskOperationClient>
    {
      public IRPCWebCompanionTaskOperationClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCWebCompanionTaskOperationClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCWebCompanionTaskOperationClient NewInstance(ClientBaseConfiguration configuration)
      {
        // A fresh instance is returned on each call, so two WithHost calls give two independent
        // task-operation clients.
        return new IRPCWebCompanionTaskOperationClient(configuration);
      }
    }
  }

  public static partial class IRPCWebAccessAdmin
  {
    public partial class IRPCWebAccessAdminClient : grpc::ClientBase<IRPCWebAccessAdminClient>
    {
      /// <summary>
      /// Web-access admin client, constructed from an invoker in the same way as the rest.
      /// </summary>
      public IRPCWebAccessAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCWebAccessAdminClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCWebAccessAdminClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCWebAccessAdminClient(configuration);
      }
    }
  }

  public static partial class IRPCIndexingDataSource
  {
    public partial class IRPCIndexingDataSourceClient : grpc::ClientBase<IRPCIndexingDataSourceClient>
    {
      public IRPCIndexingDataSourceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// This constructor serves the copy path below and adds no state to the configuration it is
      /// given.
      /// </summary>
      protected IRPCIndexingDataSourceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCIndexingDataSourceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCIndexingDataSourceClient(configuration);
      }
    }
  }

  public static partial class IRPCNotificationRules
  {
    public partial class IRPCNotificationRulesClient : grpc::ClientBase<IRPCNotificationRulesClient>
    {
      public IRPCNotificationRulesClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCNotificationRulesClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// The base class passes in the configuration it built, and this override wraps it in a new
      /// notification-rules client.
      /// </summary>
      protected override IRPCNotificationRulesClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCNotificationRulesClient(configuration);
      }
    }
  }

  public static partial class IRPCMetadataStructure
  {
    public partial class IRPCMetadataStructureClient : grpc::ClientBase<IRPCMetadataStructureClient>
    {
      /// <summary>
      /// The last client in the file follows the same pattern: it forwards the invoker to
      /// ClientBase&lt;T&gt; and keeps no state of its own.
      /// </summary>
      public IRPCMetadataStructureClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected IRPCMetadataStructureClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      protected override IRPCMetadataStructureClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new IRPCMetadataStructureClient(configuration);
      }
    }
  }

}
#endregion
