/*
 * ConfigurationRoot holds the data-contract settings for an external object type read over OLE DB:
 * the connection, the SQL text used to read, update, insert, fetch a new ID and delete records,
 * optional delta statements, a Unicode flag and a command timeout. Its editor attributes describe
 * how each setting is shown and edited, and every setting may be changed only at admin level.
 * ConfigurationValidator takes the object type and the wrapping ExternalObjectTypeConfiguration
 * and lazily yields findings. Most findings check that each statement's '?' placeholders match the
 * column mappings flagged for that operation.
 */
using CfgAttrData = CyviRel.VAF.Configuration;
using CfgAttr = CyviRel.VAF.Configuration.SecurityAttribute;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CyviRel.VAF.Configuration;
using System.Collections.Generic;
using System.Linq;
using CyviRelAPI;
using System;
using EnumUserLevel = CyviRel.VAF.Configuration.SecurityAttribute.UserLevel;
using CyviRel.Extensibility.Framework.ExternalObjectTypes;
using CyviRel.Extensibility;
using CyviRel.Extensibility.ExternalObjectTypes;
using CyviRel.Common;

namespace CyviRel.EOT.OleDb
{
    /// <summary>
    /// The DataMember names are the stored keys, and EmitDefaultValue = false leaves out any member
    /// holding its type's default, such as null strings or a null ConnectionString.
    /// </summary>
    [DataContract]
    [JsonConfEditorAttribute]
    public class ConfigurationRoot
    {

        /// <summary>
        /// This stays null until configured, and the validator reports a finding in that case; it
        /// also reads Provider, CustomProvider and Driver from this object.
        /// </summary>
        [DataMember(Name = "connectionString", IsRequired = false, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "Connection to External Database", HelpText = "Settings for configuring the connection to the external database.", IsRequired = true, ForceLeafBehavior = true)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public ConnectionString ConnectionString
        {
            get;
            set;
        } = null;

        [DataMember(Name = "select", IsRequired = false, EmitDefaultValue = false)]
        [MultilineTextEditor(Label = "SELECT Statement", HelpText = "The SELECT statement that M-Files Server uses to retrieve records from the external database." +
        "\n\nExamples of SELECT statements:" +
        "\nSELECT CustomerNumber, CustomerName FROM Customers" +
        "\nSELECT ID, Name + ' ' + Department FROM Companies" +
        "\nSELECT ID, Name, CustomerID FROM ContactPersons" +
        "\nSELECT * FROM Customer", IsRequired = true, MaxLength = 3000)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public string SelectStatement
        {
            get;
            set;
        } = null;

        /// <summary>
        /// When this is null, the validator's null-conditional access skips every
        /// optional-statement check.
        /// </summary>
        [DataMember(Name = "optional", IsRequired = false, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "Optional SELECT Statements", HelpText = "Settings for configuring optional SELECT statements.", IsRequired = false, ForceLeafBehavior = true)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public OptionalSelect Optional
        {
            get;
            set;
        } = null;

        /// <summary>
        /// HideWhen hides this editor when a sibling 'declaration' node has a truthy 'valueList'
        /// child. The validator expects one more '?' than there are updatable mapped columns: for
        /// example, two updatable columns need three placeholders, the extra one being the record
        /// ID.
        /// </summary>
        [DataMember(Name = "update", IsRequired = false, EmitDefaultValue = false)]
        [MultilineTextEditor(
            Label = "UPDATE Statement",
            HelpText = "The UPDATE statement. When a user modifies an object in M-Files, M-Files Server uses the UPDATE statement to modify the corresponding record in the external database. Use a question mark (?) to denote the value of each updatable column." +
            "\n\nMake sure that the columns are in the same order as they are in the SELECT statement." +
            "\n\nExamples of UPDATE statements:" +
            "\nUPDATE Customers SET CustomerName = ? WHERE CustomerID = ?" +
            "\nUPDATE ContactPersons SET Name = ?, CustomerID = ? WHERE ContactPersonID = ? ", IsRequired = false,
            HideWhen = ".parent.parent._children{ .key == 'declaration' }._children{ .key == 'valueList' && .value }", MaxLength = 3000)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public string UpdateStatement
        {
            get;
            set;
        } = null;

        /// <summary>
        /// The validator requires exactly as many '?' as there are insert-flagged mappings of the
        /// Mapped, Concat, Script or NameOrTitle types.
        /// </summary>
        [DataMember(Name = "insert", IsRequired = false, EmitDefaultValue = false)]
        [MultilineTextEditor(Label = "INSERT INTO Statement", HelpText = "The INSERT INTO statement. When a user creates a new object in M-Files, M-Files Server uses the INSERT INTO statement to insert a corresponding new record to" +
            " the external database. Use a question mark (?) to denote the value of each column.\n\nMake sure that the columns are in the same order as they are in the SELECT statement." +
            "\n\nExamples of INSERT INTO statements:" +
            "\nINSERT INTO Customers( CustomerName ) VALUES( ? )" +
            "\nINSERT INTO ContactPersons( Name, CustomerID ) VALUES( ?, ? )", IsRequired = false, MaxLength = 3000)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public string InsertStatement
        {
            get;
            set;
        } = null;

        /// <summary>
        /// The validator accepts zero or one '?' here and reports a finding for two or more.
        /// </summary>
        [DataMember(Name = "getId", IsRequired = false, EmitDefaultValue = false)]
        [MultilineTextEditor(Label = "Get ID SELECT Statement", HelpText = "The SELECT statement that M-Files uses to retrieve the ID of the record that was created with the INSERT INTO statement. The SELECT statement is executed in the same" +
            " transaction as the INSERT INTO statement.\nIf the SELECT statement specifies a parameter (?), M-Files Server sets its value to the name of the new object.\n\nExamples of get ID SELECT statements:" +
            "\nSELECT MAX( ID ) FROM Customers" +
            "\nSELECT ID FROM Customers WHERE CustomerName = ?" +
            "\nSELECT MAX( CustomerNumber ) FROM Customers WHERE CustomerName = ? ", IsRequired = false, MaxLength = 3000)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public string GetIdStatement
        {
            get;
            set;
        } = null;

        /// <summary>
        /// This uses the same HideWhen rule as UPDATE, and the validator requires exactly one '?'
        /// in it.
        /// </summary>
        [DataMember(Name = "delete", IsRequired = false, EmitDefaultValue = false)]
        [MultilineTextEditor(Label = "DELETE Statement", HelpText = "The DELETE statement. When a user deletes an object in M-Files, M-Files Server uses the DELETE statement to delete the corresponding record from the external database. " +
            "Use a question mark(?) to denote the ID of the object being removed.\n\nExamples of DELETE statements:" +
            "\nDELETE FROM Customers WHERE CustomerID = ?" +
            "\nDELETE FROM ContactPersons WHERE ContactPersonID = ? ", IsRequired = false,
            HideWhen = ".parent.parent._children{ .key == 'declaration' }._children{ .key == 'valueList' && .value }", MaxLength = 3000)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public string DeleteStatement
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Being nullable, this is null when absent, so it is not emitted. The editor is hidden by
        /// default, and ShowWhen makes it visible only once the stored value is explicitly true or
        /// false.
        /// </summary>
        [DataMember(Name = "forceUnicodeParameters", IsRequired = false, EmitDefaultValue = false)]
        [JsonConfEditor(Label = "Force Unicode Parameters", HelpText = "Forces string parameters to be set as Unicode, regardless of the column type. " +
        "This may be required for varchar values to be set correctly when receiving Unicode strings from M-Files. " +
        "In such cases, the drivers or database handle the encoding conversions. " +
        "When set to No, values may be inserted with additional padding.", Hidden = true, DefaultValue = true,
            ShowWhen = ".parent._children{ .key == 'forceUnicodeParameters' && ( .value === false || .value === true ) }")]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public bool? ForceUnicodeParameters
        {
            get;
            set;
        } = null;

        /// <summary>
        /// The value is in seconds within 1 to 1800. The initializer matches the editor default of
        /// 60, and because 60 is not the int default of 0, it is always emitted.
        /// </summary>
        [DataMember(Name = "commandTimeout", IsRequired = false, EmitDefaultValue = false)]
        [JsonConfIntegerEditorAttribute(Label = "Database Command Timeout", HelpText = "Specifies, in seconds, the default time to wait for the database command to complete.", IsRequired = false, Min = 1, Max = 1800, DefaultValue = 60)]
        [Security(ChangeBy = EnumUserLevel.Admin)]
        public int CommandTimeout
        {
            get;
            set;
        } = 60;
    }

    public static class ConfigurationValidator
    {
        /// <summary>
        /// As an iterator, this does no work until enumerated, and then yields findings in a fixed
        /// order: connection, update, insert, get-ID, delete, then optional statements.
        /// </summary>
        public static IEnumerable<ValidationFinding> ValidateConfiguration(
            ObjType objType,
            ExternalObjectTypeConfiguration<ConfigurationRoot> configuration)
        {
            // This is true only when ColumnMapping is non-null and holds at least one entry.
            var hasMappings = 
                configuration.ColumnMapping?.Any() == true;
            
            // Problems count as errors only for an enabled type that has mappings; otherwise they
            // are downgraded to warnings. Info, Finding and the future-time warning use fixed
            // severities instead.
            var failureType = configuration.Enabled && hasMappings
                ? ValidationFindingType.Error
                : ValidationFindingType.Warning;

            // Without a custom configuration, the iterator yields nothing at all.
            if (configuration?.CustomConfiguration != null)
            {
                var customConf = configuration.CustomConfiguration;

                // The connection checks form an else-if chain, so at most one connection finding
                // is produced, and the first matching condition wins.
                if (customConf.ConnectionString == null)
                {
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        "Connection String",
                        Strings.Configuration,
                        Strings.ErrorCfgEmptyOrNotDefined);
                }
                else if (customConf.ConnectionString.Provider == ConnectionString.CustomProviderTag &&
                    string.IsNullOrWhiteSpace(customConf.ConnectionString.CustomProvider))
                {
                    // The custom-provider tag requires a non-blank CustomProvider name.
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        "Connection String/Custom Provider",
                        Strings.Configuration,
                        Strings.ErrorCfgEmptyOrNotDefined);
                }
                else if (customConf.ConnectionString.Provider == "MSDASQL" &&
                    string.IsNullOrWhiteSpace(customConf.ConnectionString.Driver))
                {
                    // The MSDASQL provider requires an ODBC driver name.
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        "Connection String/ODBC Driver",
                        Strings.Configuration,
                        Strings.ErrorCfgEmptyOrNotDefined);
                }
                else if (customConf.ConnectionString.Provider == "SQLOLEDB")
                {
                    // This starts false, so a missing key, a wrong value kind or any exception
                    // from the registry read leaves SQLOLEDB disallowed.
                    bool allowSqlOleDb = false;
                    try
                    {
                        // The value is read from a fixed path under HKEY_LOCAL_MACHINE, so the
                        // opt-in only takes effect when set at exactly this path.
                        string key = "Software\\Motive\\M-Files\\26.1.15632.6\\Server\\MFServer";
                        var regVal = RegistryHelper.ReadRegValue(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.RegAccessRead, key, "AllowEOTWithSQLOLEDB");

                        // Only a DWORD value is honoured. Any non-zero number allows the provider,
                        // and 0 keeps it blocked.
                        if (regVal?.ValueKind == Microsoft.Win32.RegistryValueKind.DWord)
                        {
                            allowSqlOleDb = 0 != (int)regVal.GetValue();
                        }
                    }
                    catch { }
                    if (!allowSqlOleDb)
                    {
                        yield return new ValidationFinding(
                            failureType,
                            Strings.Configuration,
                            "Connection String/OLE DB Driver",
                            Strings.Configuration,
                            Strings.ErrorCfgSqlOleDbProviderNotAllowed);
                    }
                }

                // Update checks apply only when RealObjectType is true; a null objType skips them.
                if (objType?.RealObjectType == true)
                {
                    // This counts only Mapped entries flagged for update. It is null when
                    // ColumnMapping is null, and then updates > 0 is false, so control falls to
                    // the else branches.
                    var updates = configuration.ColumnMapping?.Count(map =>
                        map?.Update == true &&
                        map.MappingType == ColumnMappingType.Mapped);
                    if (updates > 0)
                    {
                        if (string.IsNullOrWhiteSpace(customConf.UpdateStatement))
                        {
                            yield return new ValidationFinding(
                            failureType,
                            Strings.Configuration,
                            Strings.UpdateStatement,
                            Strings.Configuration,
                            Strings.ErrorCfgUpdateNeeded);
                        }
                        else if (customConf.UpdateStatement.Count(c => c == '?') !=
                            updates + 1)
                        {
                            yield return new ValidationFinding(
                            failureType,
                            Strings.Configuration,
                            Strings.UpdateStatement,
                            Strings.Configuration,
                            Strings.ErrorCfgUpdateArgCount);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(customConf.UpdateStatement))
                    {
                        // An UPDATE statement was given, but no column is mapped for update.
                        yield return new ValidationFinding(
                            failureType,
                            Strings.Configuration,
                            Strings.UpdateStatement,
                            Strings.Configuration,
                            Strings.ErrorUpdateNotNeeded);
                    }
                    else
                    {
                        // Neither updates nor an UPDATE statement exist, which is reported only as
                        // information.
                        yield return new ValidationFinding(
                            ValidationFindingType.Info,
                            Strings.Configuration,
                            Strings.UpdateStatement,
                            Strings.Configuration,
                            Strings.NoUpdateInfo);
                    }
                }

                // Unlike the update count, four mapping types qualify here. The count is null when
                // ColumnMapping is null.
                var inserts = configuration.ColumnMapping?.Count(map =>
                    map?.Insert == true &&
                    (map.MappingType == ColumnMappingType.Mapped ||
                    map.MappingType == ColumnMappingType.Concat ||
                    map.MappingType == ColumnMappingType.Script ||
                    map.MappingType == ColumnMappingType.NameOrTitle));

                if (string.IsNullOrWhiteSpace(customConf.InsertStatement))
                {
                    // This branch is also entered when objType is null, because null != false is
                    // true.
                    if (objType?.AllowAdding != false)
                    {
                        if (inserts > 0)
                        {
                            yield return new ValidationFinding(
                                failureType,
                                Strings.Configuration,
                                Strings.InsertStatement,
                                Strings.Configuration,
                                Strings.ErrorCfgInsertNeeded);
                        }
                        else if ((objType?.AllowAdding ?? false) == true)
                        {
                            // Adding is explicitly allowed but nothing is mapped for insert and no
                            // statement exists. A null objType reaches this point with a false
                            // condition, so no finding is produced.
                            yield return new ValidationFinding(
                                failureType,
                                Strings.Configuration,
                                Strings.InsertStatement,
                                Strings.Configuration,
                                Strings.ErrorCfgInsertNeededAddAllowed);
                        }
                    }
                }
                else if (objType?.AllowAdding == false)
                {
                    // An INSERT statement was given for a type that forbids adding.
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        Strings.InsertStatement,
                        Strings.Configuration,
                        Strings.ErrorCfgInsertNotNeeded);
                }
                else if (inserts == 0)
                {
                    // This matches only a non-null zero count. With no mappings at all, inserts is
                    // null, so the next comparison is int != null and reports an argument-count
                    // error.
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        Strings.InsertStatement,
                        Strings.Configuration,
                        Strings.ErrorInsertNotNeeded);
                }
                else if (customConf.InsertStatement.Count(c => c == '?') !=
                    inserts)
                {
                    // For example, "INSERT INTO T( A, B ) VALUES( ?, ? )" with two qualifying
                    // mappings gives 2 == 2 and passes.
                    yield return new ValidationFinding(
                        failureType,
                        Strings.Configuration,
                        Strings.InsertStatement,
                        Strings.Configuration,
                        Strings.ErrorCfgInsertArgCount);
                }

                if (!string.IsNullOrWhiteSpace(customConf.GetIdStatement))
                {
                    // At most one parameter is allowed, since it receives the new object's name.
                    if (customConf.GetIdStatement.Count(c => c == '?') > 1)
                    {
                        yield return new ValidationFinding(
                            failureType,
                            Strings.Configuration,
                            Strings.GetIdStatement,
                            Strings.Configuration,
                            Strings.ErrorCfgArgCount);
                    }
                }

                // Delete checks, like update checks, run only for real object types.
                if (objType?.RealObjectType == true)
                {
                    if (!string.IsNullOrWhiteSpace(customConf.DeleteStatement))
                    {
                        // Exactly one '?' is required for the ID of the removed record.
                        if (customConf.DeleteStatement.Count(c => c == '?') !=
                            1)
                        {
                            yield return new ValidationFinding(
                                failureType,
                                Strings.Configuration,
                                Strings.DeleteStatement,
                                Strings.Configuration,
                                Strings.ErrorCfgArgCount);
                        }
                    }
                    else
                    {
                        // A missing DELETE statement is informational, not an error.
                        yield return new ValidationFinding(
                            ValidationFindingType.Info,
                            Strings.Configuration,
                            Strings.DeleteStatement,
                            Strings.Configuration,
                            Strings.NoDeleteInfo);
                    }
                }

                // The optional deleted-records, time-zone and undefined-time checks run only when
                // a delta SELECT statement is present.
                if (!string.IsNullOrWhiteSpace(customConf.Optional?.SelectDeltaStatement))
                {
                    if (!string.IsNullOrWhiteSpace(customConf.Optional.SelectDeletedStatement))
                    {
                        // The deleted-records SELECT must carry exactly one parameter.
                        if (customConf.Optional.SelectDeletedStatement.Count(c => c == '?') !=
                            1)
                        {
                            yield return new ValidationFinding(
                                failureType,
                                Strings.Configuration,
                                Strings.SelectDeletedStatement,
                                Strings.Configuration,
                                Strings.ErrorCfgArgCount);
                        }
                    }

                    // The name is looked up as a system time-zone ID. Success yields a neutral
                    // Finding that shows the zone's display name, and failure reports the
                    // exception message at failureType severity.
                    if (!string.IsNullOrWhiteSpace(customConf.Optional.TimeZone))
                    {
                        TimeZoneInfo zoneInfo = null;
                        // This stays empty when the lookup returns without throwing.
                        string zoneException = "";
                        try
                        {
                            zoneInfo = TimeZoneInfo.FindSystemTimeZoneById(customConf.Optional.TimeZone);
                        }
                        catch (Exception ex)
                        {
                            zoneException = ex.Message;
                        }
                        if (zoneInfo != null)
                        {
                            yield return new ValidationFinding(
                                ValidationFindingType.Finding,
                                Strings.Configuration,
                                customConf.Optional.TimeZone,
                                "Time Zone",
                                zoneInfo.DisplayName);
                        }
                        else
                        {
                            yield return new ValidationFinding(
                                failureType,
                                Strings.Configuration,
                                customConf.Optional.TimeZone,
                                "Time Zone",
                                zoneException);
                        }
                    }

                    // This compares against local DateTime.Now, and a future timestamp is always a
                    // warning, whatever the value of failureType.
                    if (customConf.Optional.UndefinedTime > DateTime.Now)
                    {
                        yield return new ValidationFinding(
                            ValidationFindingType.Warning,
                            Strings.Configuration,
                            "Undefined Refresh Time",
                            "Timestamp",
                            Strings.ErrorCfgValueInFuture);
                    }
                }
            }
        }
    }
}
