using CyviRel.Web.Service.Structs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Web.Configuration;
using System.Web.UI.WebControls;

namespace MivaLia
{
    /// <summary>
    /// Global values that cannot be stored in any logical settings repository, but need to be global.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// DefaultValue is only metadata; the field starts at zero because of its initializer.
        /// </summary>
        [DefaultValue(0)]
        public static int UseSessionBasedTokenCachedValue = 0;
    }
}
