/*
 * Represents one external object-type data source and opens connections to it. The service is
 * found again by its Guid through the application host on each open, not through the wrapped
 * handle. GetBaseService polls for the service, tolerating a briefly disconnected cloud-agent
 * service, and stops early when the stop token is cancelled. OpenExternalConnection then chooses
 * between an instance-id based authenticated open and a plain open with the object-type id and
 * authentication properties.
 */
using CyviRel.ExternalConnectorHost.ApplicationHosting;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.ExternalConnectorHost.GroundLink.CloudAgent;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.GroundLink;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using static CyviRel.Extensibility.ExternalObjectTypes.ConnectionStringHelper;

namespace CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting
{
  [SuppressMessage("Naming", "Jubjubnest_NameTypesWithPascalCasing:Types should be named with PascalCasing",
    Justification = "DS is good abbreviation")]
  public sealed class ExternalObjectTypeDS : MarshalByRefObject
  {
    public IApplicationContext ApplicationContext { get; }
    internal CancellationToken StopToken { get; }

    public IExternalObjectTypeService Service => ServiceHandle?.Target;
    public Guid ServiceGuid { get; private set; } 
    /// <summary>
    /// With the default 5000 ms and 50 ms steps, waitCount starts at 101, so about 101 attempts are
    /// made, roughly five seconds. Each attempt by a ground-link service disconnected for under 45
    /// seconds adds one back, so the loop keeps going while the disconnection is recent.
    /// </summary>
    private IExternalObjectTypeService GetBaseService( int waitMs = 5000 )
    {
      const int stepMs = 50;
      var waitCount = (waitMs / stepMs) + 1;
      IExternalObjectTypeService retVal = null;
      var isDisconnected = false;
      while ( waitCount-- > 0 )
      {
        retVal = ApplicationHost.ExternalObjectTypeHost?.GetService( ServiceGuid );
        if ( retVal != null )
        {
          // Any service that is not a ground-link service is accepted at once, with no connection
          // check.
          if ( !( retVal is GroundLinkObjectTypeService st ) )
          {
            return retVal;
          }

          if ( st.IsConnected )
          {
            return retVal;
          }
          isDisconnected = true;

          if ( st.DisconnectionAge < TimeSpan.FromSeconds(45))
          {
            // being disconnected for a short time is ok - at least extend the loop
            waitCount++; 
          }
        }

        StopToken.ThrowIfCancellationRequested();
        Thread.Sleep( stepMs );
      }
      // If any attempt saw a disconnected service, a disconnection error is thrown; otherwise the
      // service was never found. Names and vault may be null when the last lookup returned
      // nothing.
      if ( isDisconnected )
      {
        var info = (retVal as GroundLinkObjectTypeService)?.ServiceInfo;
        throw new ServiceDisconnectedException( info?.VaultName, retVal?.Name, ServiceGuid, null );
      }
      throw new NotFoundException( retVal?.Name );
    }

    public RemoteRef<IExternalObjectTypeService> ServiceHandle { get; }
    public ApplicationHost ApplicationHost { get; private set; }

    internal long ObjectTypeId { get; }

    public ExternalObjectTypeDS(ApplicationHost applicationHost, IExternalObjectTypeService eotService, IApplicationContext applicationContextCbn, CancellationToken stopToken)
    {
      ServiceHandle = RemoteRef.Wrap(eotService);
      // A null service leaves Guid.Empty, and later lookups use that value.
      ServiceGuid = Service?.Guid ?? Guid.Empty;

      ApplicationHost = applicationHost;
      ApplicationContext = applicationContextCbn;
      StopToken = stopToken;

      // -1 marks a data source not tied to one object type; the copy constructor supplies a real
      // id.
      ObjectTypeId = -1;
    }

    /// <summary>
    /// The copy holds no service handle, so Service is null and Dispose releases nothing. It
    /// reaches the service only through the copied Guid and application host.
    /// </summary>
    public ExternalObjectTypeDS(ExternalObjectTypeDS dataSource, long objectTypeId)
    {
      if (dataSource == null)
        throw new NotSupportedException();

      ObjectTypeId = objectTypeId;
      ServiceHandle = null;
      ServiceGuid = dataSource.ServiceGuid;
      ApplicationHost = dataSource.ApplicationHost;
      ApplicationContext = dataSource.ApplicationContext;
      StopToken = dataSource.StopToken;
    }

    public ExternalObjectTypeConnection OpenExternalConnection(Guid guid, string connectionString)
    {
      // The connection string is split into an id and authentication properties; only the
      // properties are used, and only on the plain open path.
      Split(connectionString, out var connectionId, out var externalAuthenticationProperties);
      // as assumptions have proven not to hold lately, let's re-ask the service till we have it
      var service = GetBaseService();

      bool requireAuthentication = false;

      // if its a cloud agent (disconnected) service - check whether the remote SERVICE has the required capabilities
      if ( service is GroundLinkObjectTypeService )
      {
        requireAuthentication = (service as GroundLinkObjectTypeService).IsRemoteServiceAuthenticationCapable();
      }
      else if ( service is IAuthenticationDataSupport )
      {
        requireAuthentication = true;
      }

      if ( requireAuthentication )
      {
        // On the authenticated path the instance id replaces ObjectTypeId, and the connection
        // string's authentication properties are not passed.
        var instanceId = GetInstanceId();
        var connection = ( service as IAuthenticationDataSupport )
          .OpenConnection(
            new OperationContext()
            {
              TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault // find the remote vault of this service to re-use it in the remote service call context
            },
            instanceId, 
            null );
        return new ExternalObjectTypeConnection( connection );
      }

      return new ExternalObjectTypeConnection(
        service.OpenConnection(         
          new OperationContext()
          {
            TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault // find the remote vault of this service to re-use it in the remote service call context
          }, ObjectTypeId, externalAuthenticationProperties, false) );
    }

    private string GetInstanceId()
    {
      GetBaseService().GetConfigurationInfo(
        new OperationContext()
        {
          TransactionVault = ApplicationHost.ServerVaultDataAccess.Vault // find the remote vault of this service to re-use it in the remote service call context
        }, ObjectTypeId, out var identifier, out var _ );
      // Keeps the text after the last dot, e.g. "a.b.c" gives "c". With no dot, LastIndexOf
      // returns -1, so the whole identifier is kept.
      return identifier.Substring( identifier.LastIndexOf( '.' ) + 1 );
    }

    bool disposedValue = false; // To detect redundant calls

    void Dispose( bool disposing )
    {
      if ( !disposedValue )
      {
        if ( disposing )
        {
          ServiceHandle?.Release();
        }

        disposedValue = true;
      }
    }            
    
    public void Dispose()
    {
      Dispose( true );
    }
  }
}
