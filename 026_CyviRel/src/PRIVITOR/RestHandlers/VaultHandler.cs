using System.Linq;
using CyviRel.Web.Service.Structs;
using CyviRelAPI;

namespace PRIVITOR.RestHandlers
{
    /// <summary>The vault's own data: its named-value storage.</summary>
    public class VaultHandler : RestHandler
    {
        /// <summary>The named values of the storage type (its number) and namespace.</summary>
        public object GetNamedValues(string type, string ns)
        {
            var values = LogicContext.Vault.NamedValueStorageOperations.GetNamedValues((MFNamedValueType)Parser.ParseInteger(type, "type"), ns);
            return values.Names.Select(name => new NamedValue { Name = name, Value = values[name]?.ToString() }).ToArray();
        }

        /// <summary>Stores the named values, keeping the namespace's others.</summary>
        public void SetNamedValues(string type, string ns, NamedValue[] namedValues)
        {
            var values = new NamedValuesClass();
            foreach (var value in namedValues)
                values[value.Name] = value.Value;
            LogicContext.Vault.NamedValueStorageOperations.SetNamedValues((MFNamedValueType)Parser.ParseInteger(type, "type"), ns, values);
        }
    }
}
