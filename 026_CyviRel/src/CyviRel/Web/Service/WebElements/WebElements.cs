using System;

namespace CyviRel.Web.Service.WebElements
{
    /// <summary>The server's RSA public key (base64).</summary>
    [Serializable]
    public class PublicKey
    {
        public string Modulus;
        public string Exponent;
    }

    /// <summary>Whether the vault has what annotations need: their object type, class and the properties that point at the annotated object and file.</summary>
    [Serializable]
    public class AnnotationConfiguration
    {
        public bool AnnotationsEnabled;
        public int AnnotationObjectTypeID = -1;
        public int AnnotationClassID = -1;
        public int TargetObjectPropDefID = -1;
        public int TargetFilePropDefID = -1;
    }

    /// <summary>An authentication plugin the login page offers: its name and configuration.</summary>
    [Serializable]
    public class PluginInfoConfiguration
    {
        public string Name;
        public bool IsDefault;
        public string AssemblyName;
        public System.Collections.Generic.Dictionary<string, string> Configuration = new System.Collections.Generic.Dictionary<string, string>();

        public PluginInfoConfiguration()
        {
        }

        public PluginInfoConfiguration(CyviRelAPI.PluginInfo pluginInfo)
        {
            Name = pluginInfo.Name;
            IsDefault = pluginInfo.IsDefault;
            AssemblyName = pluginInfo.AssemblyName;
            if (pluginInfo.Configuration != null)
                foreach (string name in pluginInfo.Configuration.Names)
                    Configuration[name] = pluginInfo.Configuration[name]?.ToString();
        }
    }
}
