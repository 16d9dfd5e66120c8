/*
 * Adapts an external object-type connection for cross-domain callers, and bridges authentication
 * data between connectors and the server vault. ExternalObjectTypeConnection holds the connection
 * through a RemoteRef and serves items through a DataItemCache. Retrieval runs in order:
 * PrepareForDataRetrieval, the Set... filters, MoveFirst, then MoveNext and the current-item
 * readers, and finally CompletedDataRetrieval, which clears the cache and the single-item request.
 * Most failures from the connection come back as ApplicationException with the original as inner
 * exception. Capability checks for update, insert and delete throw their own exceptions unwrapped.
 * The refresh callback writes provider data to the server and reads valid cached data back, using
 * AuthenticationHelper to convert the plugin lists.
 */
using System;
using System.Collections.Generic;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
using CyviRel.Extensibility.ExternalObjectTypes;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Extensibility.Authentication;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.ExternalObjectTypeHosting
{
  internal static class AuthenticationHelper
  {
    /// <summary>
    /// Copies one plugin description; ProviderName goes into AssemblyName, and every configuration
    /// entry becomes a text-typed NamedValue with the same key.
    /// </summary>
    internal static PluginInfo ConvertPluginInfo(AuthenticationInfo plugin)
    {
      var info = new PluginInfo()
      {
        IsDefault = plugin.IsDefault,
        Name = plugin.Name,
        AssemblyName = plugin.ProviderName
      };

      foreach (var item in plugin.Configuration)
      {
        info.Configuration.Add(new NamedValue(item.Key, TypedValue.Text(item.Value)));
      }

      return info;
    }

    /// <summary>
    /// A null collection yields an empty collection rather than null, so callers can pass the
    /// result on without a check.
    /// </summary>
    internal static PluginInfoCollection ConvertPluginInfos(AuthenticationInfoCollection plugins)
    {
      var returnValue = new PluginInfoCollection();

      if (plugins != null)
      {
        foreach (var plugin in plugins)
        {
          returnValue.Add(ConvertPluginInfo(plugin));
        }
      }
      return returnValue;
    }

  }

  public class ExternalObjectTypeConnection : MarshalByRefObject
  {
    public IExternalObjectTypeConnection Connection => ConnectionHandle.Target;

    public IExternalObjectTypeConnectionV2 ConnectionV2 => Connection as IExternalObjectTypeConnectionV2;

    RemoteRef<IExternalObjectTypeConnection> ConnectionHandle { get; }
    /// <summary>
    /// Set to null by Dispose and CloseExternalConnection, so any cursor method called afterwards
    /// fails and surfaces as an ApplicationException.
    /// </summary>
    DataItemCache ItemCache { get; set; }

    // special handling to override other criteria and retrieve one item by id
    bool fetchOne = false;
    /// <summary>
    /// Set by SetItemToRetrieve and reset to -1 and an empty string by CompletedDataRetrieval.
    /// </summary>
    int columnOrdinalExtId;
    string externalId;

    public ExternalObjectTypeConnection(IExternalObjectTypeConnection connection)
    {
      if (connection == null)
        throw new ArgumentNullException(nameof(connection));

      ConnectionHandle = RemoteRef.Wrap(connection);
      // The cache reads from the same connection; both are created together and the cache is
      // dropped before the handle is released.
      ItemCache = new DataItemCache(Connection);
    }

    public void Dispose()
    {
      ItemCache = null;
      ConnectionHandle?.Release();
    }

    public void PrepareForDataRetrieval()
    {
      try
      {
        // Clearing first ensures items from an earlier retrieval cannot be read during the new
        // one.
        ItemCache.Clear();
        Connection.PrepareForDataRetrieval();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("PrepareForDataRetrieval failed.", ex);
      }
    }

    public List<ColumnDefinition> GetAvailableColumnsList()
    {
      try
      {
        return Connection.GetAvailableColumns();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("GetAvailableColumns failed.", ex);
      }
    }

    public void SetColumnsToRetrieve(int[] columnOrdinals)
    {
      try
      {
        Connection.SetColumnsToRetrieve(columnOrdinals);
      }
      catch (Exception ex)
      {
        throw new ApplicationException("SetColumnsToRetrieve failed.", ex);
      }
    }

    /// <summary>
    /// Only records the request; nothing reaches the connection until MoveFirst. The request stays
    /// in force for every MoveFirst until CompletedDataRetrieval resets it.
    /// </summary>
    public void SetItemToRetrieve(int columnOrdinalExtId, string externalId)
    {
      fetchOne = true;
      this.columnOrdinalExtId = columnOrdinalExtId;
      this.externalId = externalId;
    }

    public void SetMaxItemsToRetrieve(int maxItemsToRetrieve)
    {
      try
      {
        Connection.SetMaxItemsToRetrieve(maxItemsToRetrieve);
      }
      catch (Exception ex)
      {
        throw new ApplicationException("SetMaxItemsToRetrieve failed.", ex);
      }
    }

    public void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc)
    {
      try
      {
        Connection.SetTimestampRangeToRetrieve(rangeMinSpecified, rangeMinUtc, rangeMaxSpecified, rangeMaxUtc);
      }
      catch (Exception ex)
      {
        throw new ApplicationException("SetTimestampRangeToRetrieve failed.", ex);
      }
    }

    public bool MoveFirst()
    {
      try
      {
        // special handling to retrieve one item
        if (fetchOne && Connection.CanGetOneItem())
        {
          // The single fetched item becomes the whole cached result. If the connection cannot get
          // one item, the code below enumerates normally and the request has no effect here.
          return ItemCache.SetOneItem(Connection.GetOneItem(columnOrdinalExtId, externalId));
        }

        return ItemCache.MoveFirst();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("MoveFirst failed.", ex);
      }
    }

    public bool MoveNext()
    {
      try
      {
        return ItemCache.MoveNext();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("MoveNext failed.", ex);
      }
    }

    /// <summary>
    /// Both outputs default to an empty string, so a null column value gives "" rather than null.
    /// An exception from the cache still leaves the defaults assigned before it is wrapped.
    /// </summary>
    public void GetCurrentItemExtIdAndName(int columnOrdinalExtId, int columnOrdinalName, out string externalId, out string externalName)
    {
      externalId = string.Empty;
      externalName = string.Empty;
      try
      {
        var value = ItemCache.Current.GetValue(columnOrdinalExtId);
        if (value != null)
        {
          externalId = value.ToString();
        }

        var name = ItemCache.Current.GetValue(columnOrdinalName);
        if (name != null)
        {
          externalName = name.ToString();
        }
      }
      catch (Exception ex)
      {
        throw new ApplicationException("GetCurrentItemExtIdAndName failed.", ex);
      }
    }

    public object[] GetCurrentItemValues(int[] columnOrdinals)
    {
      try
      {
        return ItemCache.Current.GetValues(columnOrdinals);
      }
      catch (Exception ex)
      {
        throw new ApplicationException("GetCurrentItemValues failed.", ex);
      }
    }

    public bool IsPartialResultSet()
    {
      try
      {
        return Connection.IsPartialResultSet();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("IsPartialResultSet failed.", ex);
      }
    }

    public List<string> GetDeletedItems(out bool moreAvailable)
    {
      try
      {
        moreAvailable = false;
        return Connection.GetDeletedItems(out moreAvailable);
      }
      catch (Exception ex)
      {
        throw new ApplicationException("GetDeletedItems failed.", ex);
      }
    }

    public void CompletedDataRetrieval()
    {
      try
      {
        // The cache is cleared before the connection is told, and the single-item fields are reset
        // only if both calls succeed.
        ItemCache.Clear();
        Connection.CompletedDataRetrieval();
        fetchOne = false;
        columnOrdinalExtId = -1;
        externalId = "";
      }
      catch (Exception ex)
      {
        throw new ApplicationException("CompletedDataRetrieval failed.", ex);
      }
    }

    /// <summary>
    /// Waits at most 5 seconds for Connection.Interrupt, then returns whether or not it has
    /// finished.
    /// </summary>
    public void Interrupt()
    {
      const int timeout = 5000; // 5 seconds

      Action a = Connection.Interrupt;
      var sync = new object();

      // The lock is held while starting the call, so the completion callback blocks on it until
      // Monitor.Wait releases it. Without this, a fast Interrupt could pulse before the wait
      // began, and the wait would run the full timeout.
      lock (sync)
      {
        a.BeginInvoke(
          r =>
          {
            lock (sync)
              System.Threading.Monitor.PulseAll(sync);
          },
          null);

        System.Threading.Monitor.Wait(sync, timeout);
      }
    }

    public void UpdateItem(string extid, List<ColumnDefinition> updatedColumns, List<ColumnValue> values, List<ColumnValue> previousValues, bool test)
    {
      //first see if we are testing the connection or doing a real update

      if (!test)
      {
        // The capability check is outside the try, so callers get NotSupportedException itself
        // rather than an ApplicationException.
        if (Connection.CanUpdate() == false) throw new NotSupportedException(ErrorStrings.Eot_DatasourceNotSupportUpdates);
        try
        {
          Connection.UpdateItem(extid, values, previousValues);
        }
        catch (Exception ex)
        {
          throw new ApplicationException("UpdateItem failed.", ex);
        }
      }
      else
      {
        //If we just test the connection, see if we allow updates and if the columns are valid for updates.
        if (Connection.CanUpdate() == true)
        {
          bool valid = false;
          try
          {
            valid = Connection.ValidateUpdateStatement(updatedColumns);
          }
          catch (Exception ex)
          {
            throw new ApplicationException("UpdateItem failed.", ex);
          }
          if (valid == false) throw new ArgumentException(ErrorStrings.Eot_UpdateStatementNotValid);
        }
      }
    }

    public bool CanReturnIdOnInsert()
    {
      // Asking about returned ids is itself refused with NotSupportedException when the source
      // cannot insert.
      if (Connection.CanInsert() == false) throw new NotSupportedException(ErrorStrings.Eot_DatasourceNotSupportInsert);

      try
      {
        return Connection.CanReturnIdOnInsert();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("CanReturnIdOnInsert failed.", ex);
      }
    }

    public string InsertItem(List<ColumnDefinition> insertedColumns, List<ColumnValue> values, string title, bool test)
    {
      string returnExtId = null;
      if (!test)
      {
        if (Connection.CanInsert() == false) throw new NotSupportedException(ErrorStrings.Eot_DatasourceNotSupportInsert);

        // A connection implementing the V2 interface also receives the title; otherwise only the
        // values are sent.
        if ((object)ConnectionV2 != null)
        {
          try
          {
            returnExtId = ConnectionV2.InsertItem(values, title);
          }
          catch (Exception ex)
          {
            throw new ApplicationException("InsertItem failed.", ex);
          }
        }
        else
        {
          try
          {
            returnExtId = Connection.InsertItem(values);
          }
          catch (Exception ex)
          {
            throw new ApplicationException("InsertItem failed.", ex);
          }
        }

        // An empty id is an error only when the source claims it can return one. Otherwise null or
        // "" is returned to the caller.
        if (string.IsNullOrEmpty(returnExtId) && CanReturnIdOnInsert())
          throw new System.InvalidOperationException(ErrorStrings.Eot_DatasourceInsertNotReturnId);
      }
      else
      {
        // As with updates, test mode with a non-inserting source returns null without error.
        if (Connection.CanInsert() == true)
        {
          bool valid = false;
          try
          {
            valid = Connection.ValidateInsertStatement(insertedColumns);
          }
          catch (Exception ex)
          {
            throw new ApplicationException("InsertItem failed.", ex);
          }
          if (valid == false) throw new ArgumentException(ErrorStrings.Eot_InsertStatementNotValid);
        }
      }
      return returnExtId;
    }

    public void DeleteItem(ColumnValue extid, bool testOnly)
    {
      if (!testOnly)
      {
        if (Connection.CanDelete() == false) throw new NotSupportedException(ErrorStrings.Eot_DatasourceNotSupportDelete);
        try
        {
          Connection.DeleteItem(extid);
        }
        catch (Exception ex)
        {
          throw new ApplicationException("DeleteItem failed.", ex);
        }
      }
      else
      {
        // Test mode validates only the column definition of the id value; the id value itself is
        // not used.
        if (Connection.CanDelete() == true)
        {
          bool valid = false;
          try
          {
            valid = Connection.ValidateDeleteStatement(extid.Definition);
          }
          catch (Exception ex)
          {
            throw new ApplicationException("DeleteItem failed.", ex);
          }
          if (valid == false) throw new ArgumentException(ErrorStrings.Eot_DeleteStatementNotValid);
        }
      }
    }

    #region Open Connection-dependent methods

    private ICollection<ColumnDefinition> GetAvailableColumns()
    {
      return GetAvailableColumnsList();
    }

    #endregion // Open Connection-dependent methods

    public void CloseExternalConnection()
    {
      // The cache is dropped before the remote close. The finally releases the handle even if
      // CloseConnection throws.
      ItemCache?.Clear();
      ItemCache = null;

      try
      {
        Connection?.CloseConnection();
      }
      catch (Exception ex)
      {
        throw new ApplicationException("CloseExternalConnection failed.", ex);
      }
      finally
      {
        ConnectionHandle?.Release();
      }
    }
  }

  /// <summary>
  /// Persists and retrieves a connector's authentication data on the server, keyed by extension
  /// user id, special user type and extension name. AuthenticationDataUpdated lets the owner see
  /// whether a refresh stored anything.
  /// </summary>
  internal class ExternalObjectTypeConnectorAuthenticationRefreshCallback : MarshalByRefObject, IAuthenticationDataStore
  {
    public ExternalObjectTypeConnectorAuthenticationRefreshCallback(string system, IServerVaultDataAccess dataAccess, ExtensionAuthenticationSpecialUserType easut, int userId)
    {
      ExtensionName = system;
      ServerAccess = dataAccess;
      ExtensionUserType = easut;
      ExtensionUserId = userId;
      AuthenticationDataUpdated = false;
    }

    string ExtensionName { get; }
    ExtensionAuthenticationSpecialUserType ExtensionUserType { get; }
    int ExtensionUserId { get; }
    IServerVaultDataAccess ServerAccess { get; }
    public bool AuthenticationDataUpdated { get; set; }

    public void UpdateAuthenticationData(AuthenticationData data, string loginAccount)
    {
      var returnValue = new ExtensionAuthenticationResponse
      {
        ConfigurationName = data.AuthenticationProvider
      };
      // Each provider data entry is stored as a text output under the same key.
      foreach (var item in data.Data)
      {
        returnValue.Output.Add(new NamedValue(item.Key, TypedValue.Text(item.Value)));
      }

      ServerAccess.AddOrUpdateExtensionAuthentication(ExtensionUserId, ExtensionUserType, ExtensionName, loginAccount, returnValue);
      AuthenticationDataUpdated = true;
    }

    public AuthenticationData RetrieveAuthenticationData(AuthenticationInfoCollection plugins)
    {
      var pluginInfos = AuthenticationHelper.ConvertPluginInfos(plugins);
      var cacheFound = false;
      AuthenticationData returnValue = null;
      var data = ServerAccess.GetExtensionAuthenticationFromCache(ExtensionUserId, ExtensionUserType, ExtensionName, pluginInfos, true, out cacheFound);
      // Returns null when the server has no data or the data is not valid. Only string-typed
      // outputs are copied, and a repeated name keeps its last value.
      if (data != null && data.HasValidAuthenticationData())
      {
        var authData = new Dictionary<string, string>();
        foreach (var item in data.Output.Where(nv => nv.Value.DataType == DataType.String))
          authData[item.Name] = item.Value.Value.Text;

        returnValue = new AuthenticationData(data.ConfigurationName, new AuthenticationProperties(authData));
      }

      return returnValue;
    }
  }
}
