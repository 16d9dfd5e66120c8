using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Data;
using System.Text.RegularExpressions;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Common;

namespace CyviRel.EOT.OleDb
{
    /// <summary>
    /// A class that presents the connection string of the EOT configuration.
    /// </summary>
    /// <remarks>
    /// In the VAF configuration, this has a custom editor to enable building the
    /// connection string with an OLE DB wizard dialog.
    /// </remarks>
    [DataContract]
    [ConfigurationDescriptor(typeof(ConnectionStringDescriptor))]
    public class ConnectionString
    {
        /// <summary>
        /// Resets the stored string to empty.
        /// </summary>
        /// <remarks>
        /// Note that you can may to call this method after loading the configuration
        /// to get rid of the serialized and cached string.
        /// </remarks>
        public void ResetString()
        {
            // Clears only the raw string; ImlAuthentication and AuthenticationData keep their
            // values, so ToString can still append the "/IML/" suffix afterwards.
            InternalString = "";
        }

        /// <summary>
        /// Sets the string from external input.
        /// </summary>
        public void SetString(string connectionString)
        {
            this.InternalString = connectionString;
        }

        /// <summary>
        /// If this is true, this connection uses the IML authentication mechanism instead of username and password
        /// contained in the connection string.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool ImlAuthentication { get; set; } = false;

        /// <summary>
        /// These are the username and password of the user to be used if ImlAuthentication is enabled.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Extensibility.Authentication.AuthenticationData AuthenticationData { get; set; } = null;

        /// <summary>
        /// Raw representation of the string
        /// </summary>
        [DataMember]
        public string InternalString { get; private set; } = "";


        /// <summary>
        /// Derived from InternalString on every read and excluded from serialization, so it never
        /// goes stale against the raw string. Returns "-" rather than null when the key is absent.
        /// </summary>
        [IgnoreDataMember]
        internal string DataSource
        {
            get
            {
                Dictionary<string, string> info = GetConnectionInfo();
                if (info.TryGetValue(DataSourceKey, out var provider))
                    return provider;
                else
                    return "-";
            }
        }

        [IgnoreDataMember]
        internal string Database
        {
            get
            {
                Dictionary<string, string> info = GetConnectionInfo();
                if (info.TryGetValue(CatalogKey, out var provider))
                    return provider;
                else
                    return "-";
            }
        }


        /// <summary>
        /// A stored value of CustomProviderTag is swapped for CustomProvider. Because a missing key
        /// gives "-", callers never get null from this getter.
        /// </summary>
        [IgnoreDataMember]
        internal string Provider
        {
            get
            {
                Dictionary<string, string> info = GetConnectionInfo();
                if (info.TryGetValue(ProviderKey, out var provider))
                {
                    if (provider == CustomProviderTag)
                        return CustomProvider;
                    else
                        return provider;
                }
                else
                    return "-";
            }
        }


        internal Dictionary<string, string> GetConnectionInfo()
        {
            return ConnectionString.ParseString(this.InternalString);
        }

        /// <summary>
        /// Takes the string verbatim with no "/IML/" handling. Use the overload with a logger when
        /// the input may carry IML authentication data.
        /// </summary>
        internal static ConnectionString FromString(string configurationConnectionString)
        {
            var configurationConnectionString1 = new ConnectionString();
            configurationConnectionString1.SetString(configurationConnectionString);
            return configurationConnectionString1;
        }

        public static Dictionary<string, string> GetInstalledOleProvidersList(bool forceRefresh)
        {
            // If the COM class is not registered, this returns an empty dictionary instead of
            // throwing, so callers see zero providers.
            var oleDbSourceEnumeratorType = Type.GetTypeFromCLSID(new Guid("{ 612E7DC3-C451-48BF-A6F5-FA63256925B8 }"));
            if (oleDbSourceEnumeratorType == null)
            {
                return new Dictionary<string, string>();
            }
            var constructor = oleDbSourceEnumeratorType.GetConstructor(new Type[] { typeof(bool), typeof(bool) });
            try
            {
                // The first argument passes forceRefresh through to the enumerator; the second is
                // always true.
                object oleDbSourceEnumeratorInstance = constructor.Invoke(new object[] { forceRefresh, true });
                object dataTableObj = oleDbSourceEnumeratorType.InvokeMember("GetElements", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, oleDbSourceEnumeratorInstance, new object[] { });
                DataTable dataTable = (DataTable) dataTableObj;

                Dictionary<string, string> retVal = new Dictionary<string, string>();

                // sorted copy of the providers insert the custom provider as last
                var EnumerableRows = dataTable.Rows.Cast<DataRow>().ToList();
                // Rows are sorted by description so the list is ordered, and the custom entry is
                // appended after the loop so it always comes last.
                foreach (DataRow row in EnumerableRows.OrderBy(row => row["SOURCES_DESCRIPTION"].ToString()))
                {
                    // Keys are descriptions, so two providers sharing one description make Add
                    // throw, and the catch below rethrows that as an enumerator failure.
                    retVal.Add(row["SOURCES_DESCRIPTION"].ToString(), row["SOURCES_NAME"].ToString());
                }
                
                // The custom entry maps to CustomProviderTag, which the Provider getter later
                // replaces with CustomProvider.
                retVal.Add(Strings.SelectCustomProvider + "..." , ConnectionString.CustomProviderTag);

                return retVal;
            }
            catch (Exception ex)
            {
                // Every failure in the block, including duplicate keys and cast errors, is wrapped
                // in a plain Exception. The inner exception text is kept only as a string.
                throw new Exception("OLE source enumerator failed.\n\nPlease ensure that M-Files API is installed as Administrator.\n\n" + ex.ToString());
            }
        }

        internal static Dictionary<string,string> ParseString(string ConnectionString)
        {
            // This code parses the connection string. The string is of the format:
            // ATTRIBUTE1=VALUE1;ATTRIBUTE2=VALUE2. But the VALUE may contains
            // the delimiters of its own, so we need to use regex to figure out the variable
            // mapping.
            Dictionary<string, string> retVal = new Dictionary<string, string>();
            // Keys may contain only letters and spaces, and a value stops at ';' or ':'. For
            // example, "Provider=X;Data Source=srv:1433" gives Provider="X" and Data Source="srv";
            // the ":1433" part never starts a new match because it has no '='.
            Regex ConnectionStringRegex = new Regex("([A-Za-z ]+)=([^:;]*)", RegexOptions.Singleline);
            for (Match keyvaluepair = ConnectionStringRegex.Match(ConnectionString);
                keyvaluepair.Success; keyvaluepair = keyvaluepair.NextMatch())
            {
                // A key that appears twice in the string makes Add throw, so a malformed
                // connection string fails here instead of keeping the last value.
                retVal.Add(keyvaluepair.Groups[1].Value, keyvaluepair.Groups[2].Value);
            }

            return retVal;
        }

        internal const string ProviderKey = "Provider";
        internal const string CatalogKey = "Data Source Catalog";
        internal const string DataSourceKey = "Data Source";
        internal static string CustomProviderTag = "<<CUSTOM>>";
        internal string CustomProvider = "";

        /// <summary>
        /// Returns true if the connection string contains a username entry
        /// and it's not equal to the dummy user.
        /// </summary>
        internal bool HasRealUser()
        {
            Dictionary<string, string> info = GetConnectionInfo();
            // A missing "User ID" counts as no real user, the same as a user equal to the IML
            // placeholder name.
            return info.TryGetValue("User ID", out string user) && user != ImlAuthenticationManager.IMLUsername;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(InternalString);
            if (ImlAuthentication)
            {
                // This is the exact format FromString(string, ILogger) splits on: everything
                // before "/IML/" is the connection string, and the Base64 of the serialized
                // AuthenticationData follows it.
                sb.Append("/IML/");
                sb.Append(Base64.Encode(JSONSerializer.SerializeJson(AuthenticationData)));
            }
            return sb.ToString();
        }

        public static ConnectionString FromString(string val, ILogger logger)
        {
            var retVal = new ConnectionString();
            // Only the first "/IML/" counts. The suffix starts 5 characters later, which is the
            // length of the marker.
            int imlSplit = val.IndexOf("/IML/");
            if (-1 != imlSplit)
            {
                // IML-authenticated provider configuration.
                var config = val.Substring(imlSplit + 5);
                // Password is Base64 encoded to avoid security issues on the service configuration.
                // We don't want the ImlPassword to be visible in plaintext within the VaultConfig folder.
                try
                 {
                    // New version of the configuration format
                    retVal.AuthenticationData = JSONSerializer.DeserializeObject<Extensibility.Authentication.AuthenticationData>(
                        Base64.Decode(config));
                }
                catch (Exception)
                {
                    // Old version of the configuration format
                    retVal.AuthenticationData = new Extensibility.Authentication.AuthenticationData()
                    {
                        AuthProviderID = ImlAuthenticationManager.Guid,
                        Mode = Extensibility.Authentication.AuthenticationProtocolMode.Internal,
                        ProtocolID = -1,
                        Data = new MFInternalAuthenticationData()
                        {
                            {"username", ConnectionString.ParseString(val)["User ID"]},
                            {"password", Base64.Decode(config)}
                        }
                    };
                }
                // The IML suffix is cut off so InternalString holds only the connection string
                // itself.
                retVal.ImlAuthentication = true;
                retVal.InternalString = val.Substring(0, imlSplit);
            }
            else
            {
                // Standard configuration string. Operates as it did in the previous versions.
                retVal.InternalString = val;
            }
            
            return retVal;
        }
    }
}
