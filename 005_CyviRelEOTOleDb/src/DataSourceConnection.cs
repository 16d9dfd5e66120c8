/*
 * Exposes a database table or query as an external object source over OLE DB or ODBC, driven
 * entirely by SQL statements held in the configuration. The constructor opens one connection,
 * choosing ODBC when the connection string names MSDASQL and OLE DB otherwise, and every later
 * call builds its commands and parameters against that same connection through the private factory
 * helpers. Reads go through GetAvailableColumns, GetItems, GetOneItem and GetDeletedItems.
 * GetItems and GetDeletedItems use a minimum timestamp that SetTimestampRangeToRetrieve must store
 * beforehand. Writes bind positional "?" parameters in column-ordinal order, and inserts run
 * inside a serializable transaction so the new ID can be read back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRel.VAF.Configuration.Logging;
using System.Data.Odbc;
using System.Data.OleDb;

namespace CyviRel.EOT.OleDb
{
    /// <summary>
    ///     Implements a Data source connection
    /// </summary>
    public class DataSourceConnection : ExternalObjectTypeConnectionBase
    {
        /// <summary>
        ///     The configuration.
        /// </summary>
        protected ExternalObjectTypeConfiguration<ConfigurationRoot> Config { get; set; }
        /// <summary>
        ///     The native connection to database.
        /// </summary>
        protected DbConnection DbConnection { get; set; }
        /// <summary>
        ///     The logging context.
        /// </summary>
        protected ILoggingContext LoggingContext { get; }
        /// <summary>
        /// Stores the new connection in DbConnection as a side effect before returning it, so the
        /// command and parameter helpers pick their provider from it. The provider test is a
        /// case-sensitive substring match on the whole connection string.
        /// </summary>
        private DbConnection CreateDbConnection(string constr)
        {
            if (constr.Contains("MSDASQL"))
            {
                LoggingContext.Info($"Creating ODBC connection.");
                DbConnection = new OdbcConnection(constr);
            }
            else
            {
                LoggingContext.Info($"Creating OLE DB connection.");
                DbConnection = new OleDbConnection(constr);
            }
            return DbConnection;
        }
        /// <summary>
        /// Builds a command of the same provider type as the open connection, with the optional
        /// transaction cast to that provider's type. The configured timeout is clamped to 1..1800
        /// seconds: 0 becomes 1, 5000 becomes 1800 and 30 stays 30. After CloseConnectionImpl has
        /// nulled the connection, this throws instead of building a command.
        /// </summary>
        private DbCommand CreateDbCommand(string statement, DbTransaction transaction = null)
        {
            LoggingContext.Debug($"Creating command: {statement}.");
            if (DbConnection is OleDbConnection)
            {
                return new OleDbCommand(statement, (DbConnection as OleDbConnection), (transaction as OleDbTransaction))
                {
                    CommandTimeout = Math.Min(1800, Math.Max(1, Config.CustomConfiguration.CommandTimeout))
                };
            }
            if (DbConnection is OdbcConnection)
            {
                return new OdbcCommand(statement, (DbConnection as OdbcConnection), (transaction as OdbcTransaction))
                {
                    CommandTimeout = Math.Min(1800, Math.Max(1, Config.CustomConfiguration.CommandTimeout))
                };
            }
            if (DbConnection == null) { throw new ArgumentNullException("No connection available."); }
            throw new NotSupportedException("Current connection type is unsupported.");
        }
        private DbParameter CreateDbParameter(string name, ColumnType type, object value)
        {
            // A non-empty string sent as mftUnicodeText is rebound as mftMultiLineText unless
            // ForceUnicodeParameters is explicitly false, so a null setting counts as on. An empty
            // string or a non-string value keeps its original type.
            if (type == ColumnType.mftUnicodeText && !string.IsNullOrEmpty(value as string) && Config.CustomConfiguration.ForceUnicodeParameters != false)
            {
                type = ColumnType.mftMultiLineText;
            }
            if (DbConnection is OleDbConnection)
            {
                return new OleDbParameter(name, ColumnDefinitionHelper.OleDbType(type))
                {
                    Value = value ?? DBNull.Value
                };
            }
            if (DbConnection is OdbcConnection)
            {
                return new OdbcParameter(name, ColumnDefinitionHelper.OleDbType(type))
                {
                    Value = value ?? DBNull.Value
                };
            }
            if (DbConnection == null) { throw new ArgumentNullException("No connection available."); }
            throw new NotSupportedException("Current connection type is unsupported.");
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="config"></param>
        /// <param name="stopToken"></param>
        public DataSourceConnection(
            ExternalObjectTypeConfiguration<ConfigurationRoot> config,
            CancellationToken stopToken)
            : base(config, stopToken)
        {
            // The logging context is created before the try block so the outer catch can log any
            // failure below, including a missing configuration.
            LoggingContext = LogManager.GetLogger<DataSourceConnection>().BeginLoggingContext($"{config.DisplayName}");
            try
            {
                Config = config;
                string constr = Config.CustomConfiguration?.ConnectionString?.ToString();
                // A placeholder instance keeps its configuration but neither validates the
                // connection string nor opens a connection, so DbConnection stays null.
                if (PlaceholderOnly) { return; }

                if (string.IsNullOrWhiteSpace(constr))
                {
                    throw new ArgumentException(Strings.ErrorConnectionFailedUndefinedConStr);
                }
                try
                {
                    CreateDbConnection(constr).Open();
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException(Strings.ErrorConnectionFailedInvalidConStr, ex);
                }
                catch (Exception E)
                {
                    LoggingContext.Error(E);
                    throw new Exception(Strings.ErrorConnectionFailed, E);
                }
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <summary>
        ///     Returns a list of the columns that are available from the Data source connection.
        /// </summary>
        /// <returns></returns>
        public override List<ColumnDefinition> GetAvailableColumns()
        {
            try
            {
                // The result set is opened only to read its schema: no row is read, so the cost
                // depends on how the provider runs the query.
                List<ColumnDefinition> columnList = new List<ColumnDefinition>();
                string selStatement = Config.CustomConfiguration?.SelectStatement;
                if (string.IsNullOrEmpty(selStatement)) { throw new ArgumentException(Strings.ErrorSelectMissing); }

                // To find out what columns we have available, we just execute the user's select statement.
                // Then we can introspect the result set without even reading its rows.

                using (var comm = CreateDbCommand(selStatement))
                using (var dr = comm.ExecuteReader())
                {

                    // Each column's ordinal is its position in the reader. Positional binding and
                    // the values stored by GetItems rely on the same numbering.
                    for (int i = 0; i < dr.FieldCount; i++)
                    {

                        string columnTypeString = dr.GetDataTypeName(i);                        
                        ColumnType type = ColumnDefinitionHelper.GetTypeFromName(columnTypeString);
                        string columnName = dr.GetName(i);

                        // A provider type name that cannot be mapped falls back to the SourceType
                        // of the configured column mapping whose source name matches exactly. With
                        // no such mapping the column keeps mftUnsupportedDatatype.
                        if(type == ColumnType.mftUnsupportedDatatype)
                        {
                            var mapping = Config.ColumnMapping.Find(x => x?.SourceColumnName == columnName);
                            if(mapping != null)
                            {
                                type = (ColumnType)mapping.SourceType;
                            }
                        }    

                        var columnDefinition = new ColumnDefinition
                        {
                            Name = columnName,
                            Ordinal = i,
                            Type = type
                        };

                        columnList.Add(columnDefinition);

                        LoggingContext.Debug($"Column #{columnDefinition.Ordinal}: {columnDefinition.Name} ({type}). \"{columnTypeString}\"");
                    }

                    return columnList;
                }

            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <summary>
        /// Returns a lower time bound only when a minimum was set and delta selects are possible.
        /// That is the same condition IsPartialResultSet checks, so the two always agree. The
        /// stored UTC time is converted into the configured time zone and pulled back by the safety
        /// margin: 12:00:00 UTC in a zone at UTC+2 with a 60-second margin gives 13:59:00. The zone
        /// ID is looked up on every call, and an unknown ID throws.
        /// </summary>
        private DateTime? RangeMinTimeForSelects()
        {
            if (!RangeMinUtc.HasValue || !CanDeltaSelect())
            {
                LoggingContext.Debug($"Range min. time for selects not set.");
                return null;
            }

            var tz = TimeZoneInfo.FindSystemTimeZoneById(Config.CustomConfiguration.Optional.TimeZone);
            DateTime time = TimeZoneInfo.ConvertTimeFromUtc(RangeMinUtc.Value, tz);
            if (Config.CustomConfiguration.Optional.SafetyMargin != 0)
            {
                time -= TimeSpan.FromSeconds(Config.CustomConfiguration.Optional.SafetyMargin);
            }
            LoggingContext.Debug($"Range min. time for selects: {time:u}");
            return time;
        }

        /// <summary>
        ///     Gets all the objects in scope.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<DataItem> GetItems()
        {
            LoggingContext.Info($"Getting items.");
            try
            {
                List<DataItem> result = new List<DataItem>();

                string selectStatement = Config.CustomConfiguration?.SelectStatement;

                // With a lower bound, the delta statement replaces the full select and must
                // contain exactly one "?" for the timestamp. Without one, the full select runs
                // with no parameters.
                var time = RangeMinTimeForSelects();
                if (time.HasValue)
                {
                    selectStatement = Config.CustomConfiguration.Optional.SelectDeltaStatement;
                    LoggingContext.Info($"Using select statement with delta.");
                }
                else
                {
                    selectStatement = Config.CustomConfiguration?.SelectStatement;
                    LoggingContext.Info($"Using default select statement.");
                }
                if (string.IsNullOrEmpty(selectStatement)) { throw new ArgumentException(Strings.ErrorSelectMissing); }

                using (var comm = CreateDbCommand(selectStatement))
                {
                    if (time.HasValue)
                    {
                        comm.Parameters.Add(CreateDbParameter("?", ColumnType.mftTimestamp, time));
                        LoggingContext.Info($"Range min. time set to {time:u}.");
                    }
                    using (var dr = comm.ExecuteReader())
                    {
                        // Every row is buffered into the list before anything is returned.
                        // Cancellation is checked once per row, so a stop request aborts the read
                        // part-way with an exception instead of a partial list.
                        while (dr.Read())
                        {
                            StopToken.ThrowIfCancellationRequested();
                            var current = new DataItemSimple();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                // A value that the item rejects with an ArgumentException is left
                                // out of that item and the row is still kept. GetOneItem has no
                                // such catch and fails on the same value.
                                try { current.Add(i, dr.GetValue(i)); }
                                catch (ArgumentException) { }
                            }
                            result.Add(current);
                        }
                    }
                }
                LoggingContext.Info($"Getting items complete, returned {result.Count} row(s).");
                return result;
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <summary>
        ///     Gets all the deleted objects in scope.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetDeletedItems(out bool moreAvailable)
        {
            LoggingContext.Info($"Getting deleted items.");
            try
            {
                List<string> result = new List<string>();
                // Always false: the whole result of the deleted-items query is returned at once.
                moreAvailable = false;
                string selDeletedStatement = Config.CustomConfiguration?.Optional?.SelectDeletedStatement;
                // With no deleted-items statement, or with delta selects disabled or lacking a
                // delta statement, an empty list is returned and nothing is reported as deleted.
                if (String.IsNullOrEmpty(selDeletedStatement) || !CanDeltaSelect())
                {
                    if (string.IsNullOrEmpty(selDeletedStatement))
                    {
                        LoggingContext.Info($"No select statement for deleted items.");
                    }
                    LoggingContext.Info($"Cannot return deleted items.");
                    return result;
                }

                // Without a stored minimum, the bound falls back to the configured UndefinedTime
                // and then to DateTime.MinValue. The statement therefore always receives exactly
                // one timestamp parameter.
                DateTime time = RangeMinTimeForSelects() ?? Config.CustomConfiguration?.Optional?.UndefinedTime ?? DateTime.MinValue;
                using (var comm = CreateDbCommand(selDeletedStatement))
                {
                    comm.Parameters.Add(CreateDbParameter("?", ColumnType.mftTimestamp, time));
                    LoggingContext.Info($"Range min. time set to {time:u}.");
                    using (var dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            StopToken.ThrowIfCancellationRequested();
                            // The statement must return exactly one column, the external ID.
                            // FieldCount is the same for every row, so a query with more columns
                            // makes every row skipped and the list empty.
                            if (dr.FieldCount == 1)
                            {
                                result.Add(dr.GetValue(0).ToString());
                            }
                        }
                    }
                }
                LoggingContext.Info($"Getting deleted items complete, returned {result.Count} item(s).");
                return result;
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <summary>
        /// Set only by SetTimestampRangeToRetrieve and null until then. RangeMinUtc controls
        /// whether GetItems uses the delta statement and whether IsPartialResultSet reports true.
        /// </summary>
        private DateTime? RangeMinUtc { get; set; } = null;
        private DateTime? RangeMaxUtc { get; set; } = null;
        /// <summary>
        /// Must be called before GetItems and GetDeletedItems for a delta read to take effect. A
        /// false flag clears the stored bound, so a later read falls back to the full select.
        /// </summary>
        public override void SetTimestampRangeToRetrieve(bool rangeMinSpecified, DateTime rangeMinUtc, bool rangeMaxSpecified, DateTime rangeMaxUtc)
        {
            if (rangeMinSpecified)
            {
                RangeMinUtc = rangeMinUtc;
                LoggingContext.Info($"Min. range for selects set to {rangeMinUtc:u}.");
            }
            else
            {
                RangeMinUtc = null;
                LoggingContext.Info($"Min. range for selects removed.");
            }
            if (rangeMaxSpecified)
            {
                RangeMaxUtc = rangeMaxUtc;
                LoggingContext.Info($"Max. range for selects set to {rangeMaxUtc:u}.");
            }
            else
            {
                RangeMaxUtc = null;
                LoggingContext.Info($"Max. range for selects removed.");
            }
        }

        public override bool CanGetOneItem()
        {
            return !string.IsNullOrEmpty(Config.CustomConfiguration?.Optional?.SelectOneStatement);
        }
        /// <summary>
        /// The external ID is always bound as text, whatever the type of its column. Only the first
        /// returned row is used and any further rows are ignored. If no row comes back, the method
        /// returns null instead of throwing.
        /// </summary>
        public override DataItem GetOneItem(int columnOrdinalExtId, string externalId)
        {
            LoggingContext.Info($"Getting one item '{externalId}'");
            try
            {
                string selOneStatement = Config.CustomConfiguration?.Optional?.SelectOneStatement;
                if (string.IsNullOrEmpty(selOneStatement)) { throw new ArgumentException(Strings.ErrorSelectMissing); }

                using (var comm = CreateDbCommand(selOneStatement))
                {
                    comm.Parameters.Add(CreateDbParameter("?", ColumnType.mftMultiLineText, externalId));

                    using (var dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            StopToken.ThrowIfCancellationRequested();
                            var current = new DataItemSimple();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                current.Add(i, dr.GetValue(i));
                            }
                            LoggingContext.Info($"One item found.'");
                            return current;
                        }
                    }
                }
                LoggingContext.Info($"One item not found.'");
                return null;
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <inheritdoc/>
        public override bool IsPartialResultSet()
        {
            // True exactly when GetItems would run the delta statement. Callers can use it to tell
            // that rows missing from the result are not deletions.
            if (RangeMinUtc.HasValue && CanDeltaSelect())
            {
                LoggingContext.Debug($"The result set is partial.");
                return true;
            }
            LoggingContext.Debug($"The result set is complete.");
            return false;
        }

        /// <inheritdoc/>
        public override void CloseConnectionImpl()
        {
            // Nulling the field makes any later command or parameter creation throw, until a new
            // connection is created.
            DbConnection?.Close();
            DbConnection = null;
            LoggingContext.Info($"Connection closed.");
        }



        public override bool CanUpdate()
        {
            return
                    !string.IsNullOrEmpty(Config.CustomConfiguration?.UpdateStatement);
        }

        public override bool CanReturnIdOnInsert()
        {
            return string.IsNullOrEmpty(Config.CustomConfiguration?.GetIdStatement) == false;
        }

        public override bool ValidateUpdateStatement(List<ColumnDefinition> updatedColumns)
        {
            // An empty statement counts as valid because updates are then off and CanUpdate
            // returns false.
            var s = Config.CustomConfiguration?.UpdateStatement;
            if (String.IsNullOrEmpty(s))
            {
                return true; // Updates disabled
            }

            // Should have n + 1 parameters 
            // - one per updated column and one for the external ID.
            if (s.Count(c => c == '?') != updatedColumns.Count + 1)
            {
                return false;
            }
            return true;
        }

        public override void UpdateItem(string extid, List<ColumnValue> values, List<ColumnValue> previousValues)
        {
            LoggingContext.Info($"Updating item '{extid}'.");
            try
            {
                string updStatement = Config.CustomConfiguration?.UpdateStatement;
                if (string.IsNullOrEmpty(updStatement)) { throw new Exception(Strings.ErrorUpdateMissing); }

                // Make sure updates are executed in identical order to column ordinals. This is for providers that don't support 
                // named parameters such as System.Data.Odbc.
                using (var comm = CreateDbCommand(updStatement))
                {
                    // Parameters are bound by position, so the column placeholders must appear in
                    // ascending ordinal order. The external ID placeholder must come last, because
                    // it is added after all column values.
                    foreach (var item in values.OrderBy(v => v.Definition.Ordinal))
                    {
                        comm.Parameters.Add(CreateDbParameter("?", item.Definition.Type, item.Value));
                    }
                    
                    // The external ID is bound as text here, while DeleteItem binds it with the
                    // type of its own column.
                    comm.Parameters.Add(CreateDbParameter("?", ColumnType.mftMultiLineText, extid));
                    // A count of zero affected rows is only logged, not treated as an error.
                    int rows = comm.ExecuteNonQuery();
                    LoggingContext.Info($"Item '{extid}' updated, {rows} row(s) affected.");
                }
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }

        }

        /// <inheritdoc cref="ExternalObjectTypeConnectionBase"/>
        public override bool CanDelete()
        {
            return
                    !string.IsNullOrEmpty(Config.CustomConfiguration?.DeleteStatement);
        }

        /// <summary>
        /// Delta selects need both the feature left enabled, where a missing setting counts as
        /// enabled, and a non-empty delta statement. GetDeletedItems, RangeMinTimeForSelects and
        /// IsPartialResultSet all depend on this check.
        /// </summary>
        private bool CanDeltaSelect()
        {
            if (Config.CustomConfiguration?.Optional?.DisableDeltaSelect ?? false)
            {
                LoggingContext.Debug($"Selecting delta is disabled.");
                return false;
            }
            if (String.IsNullOrEmpty(Config.CustomConfiguration?.Optional?.SelectDeltaStatement))
            {
                LoggingContext.Debug($"Delta-selecting statement is not set.");
                return false;
            }
            return true;
        }
        public override bool ValidateDeleteStatement(ColumnDefinition extidColumn)
        {
            var s = Config.CustomConfiguration?.DeleteStatement;
            if (String.IsNullOrEmpty(s))
            {
                return true; // Deletes disabled
            }

            // should have just 1 parameter - the external id
            if (s.Count(c => c == '?') != 1)
            {
                return false;
            }
            return true;
        }

        public override void DeleteItem(ColumnValue extid)
        {
            LoggingContext.Info($"Deleting item '{extid}'.");
            try
            {
                string delStatement = Config.CustomConfiguration?.DeleteStatement;
                if (string.IsNullOrEmpty(delStatement)) { throw new ArgumentException(Strings.ErrorDeleteMissing); }

                using (var comm = CreateDbCommand(delStatement))
                {
                    // Unlike UpdateItem, the ID parameter takes the type of the external ID
                    // column's definition.
                    comm.Parameters.Add(CreateDbParameter("?", extid.Definition.Type, extid.Value));
                    int rows = comm.ExecuteNonQuery();
                    LoggingContext.Info($"Item '{extid}' deleted, {rows} row(s) affected.");
                }
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }

        }


        /// <inheritdoc />
        public override bool CanInsert()
        {
            return
                   !string.IsNullOrEmpty(Config.CustomConfiguration?.InsertStatement);
        }

        public override bool ValidateInsertStatement(List<ColumnDefinition> insertedColumns)
        {
            var s = Config.CustomConfiguration?.InsertStatement;
            if (String.IsNullOrEmpty(s))
            {
                return true; // Inserts disabled
            }

            // should have n  parameters - one for each inserted column
            if (s.Count(c => c == '?') != insertedColumns.Count)
            {
                return false;
            }
            return true;
        }

        public override string InsertItem(List<ColumnValue> values, string title)
        {
            LoggingContext.Info($"Inserting new item.");
            try
            {
                string id = null;
                string insStatement = Config.CustomConfiguration?.InsertStatement;
                if (string.IsNullOrEmpty(insStatement)) { throw new ArgumentException(Strings.ErrorInsertMissing); }

                // The insert and the ID lookup share one serializable transaction, so the lookup
                // sees the new row and other writers are held off until commit. If anything throws
                // before Commit, disposing the transaction rolls the insert back.
                using (var trans = DbConnection.BeginTransaction(IsolationLevel.Serializable))
                {
                    using (var comm = CreateDbCommand(insStatement, trans))
                    {
                        // Values are bound in ascending ordinal order for positional providers, so
                        // the statement's placeholders must follow that order.
                        foreach (var item in values.OrderBy(v => v.Definition.Ordinal))
                        {
                            comm.Parameters.Add(CreateDbParameter("?", item.Definition.Type, item.Value));
                        }
                        comm.ExecuteNonQuery();

                        // Get the External ID.
                        if (CanReturnIdOnInsert())
                        {
                            // The same command object is reused for the ID lookup. Its old
                            // parameters must be cleared, or they would be sent with the lookup
                            // statement.
                            comm.CommandText = Config.CustomConfiguration.GetIdStatement;
                            comm.Parameters.Clear();

                            // A lookup statement containing any '?' receives the item title as its
                            // only parameter, for example to find the new row by title.
                            if (comm.CommandText.Contains("?"))
                            {
                                comm.Parameters.Add(CreateDbParameter("?", ColumnType.mftMultiLineText, title));
                            }

                            using (var dr = comm.ExecuteReader())
                            {
                                // Only the first column of the first row is taken. With no row,
                                // the method still commits and returns null as the ID.
                                if (dr.Read() && (dr.FieldCount > 0))
                                {
                                    id = dr.GetValue(0).ToString();
                                    LoggingContext.Info($"New item ID: {id}.");
                                }
                            }
                        }
                    }
                    trans.Commit();
                }
                LoggingContext.Info($"Inserting new item '{id}' complete.");
                return id;
            }
            catch (Exception E)
            {
                LoggingContext.Error(E);
                throw;
            }
        }

        /// <summary>
        /// Case-insensitive ordinal comparison against Ignore.
        /// </summary>
        private bool IsIgnore(string str)
        {
            return Ignore.Equals(str, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// The logging context is disposed only on an explicit dispose, then the base class runs
        /// its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LoggingContext.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
