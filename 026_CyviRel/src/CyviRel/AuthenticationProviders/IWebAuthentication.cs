using System.Collections.Generic;

namespace CyviRel.AuthenticationProviders
{
    /// <summary>An authentication plugin of the web app (loaded from its assembly), as far as the app asks it.</summary>
    public interface IWebAuthentication
    {
        /// <summary>Where the browser signs out of the plugin's identity provider; null or empty where it has no such place.</summary>
        string GetLogoutEndpoint(StringDictionary configuration, string endpoint);
    }

    /// <summary>A plugin's configuration: text values by name, its names in the order they were added.</summary>
    public class StringDictionary
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public List<string> Keys { get; } = new List<string>();

        /// <summary>The value; a name with none gives null.</summary>
        public string this[string key]
        {
            get => values.TryGetValue(key, out var value) ? value : null;
            set
            {
                if (!values.ContainsKey(key))
                    Keys.Add(key);
                values[key] = value;
            }
        }

        public void Add(string key, string value) => this[key] = value;

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public string GetValueOrDefault(string key, string defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;
    }
}
