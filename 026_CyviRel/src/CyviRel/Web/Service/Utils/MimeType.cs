using System;
using System.Linq;

namespace CyviRel.Web.Service.Utils
{
    public partial class MimeType
    {
        /// <summary>Types a browser would run as the site's own page or script if shown inline.</summary>
        private static readonly string[] activeTypes =
        {
            "text/html", "application/xhtml+xml", "image/svg+xml", "text/xml", "application/xml", "text/javascript",
            "application/javascript", "application/x-javascript", "application/x-shockwave-flash",
        };

        /// <summary>The disposition asked for, except that content of an active type is always an attachment.</summary>
        public ContentDispositionType GetSafeContentDispositionType(ContentDispositionType requested) =>
            activeTypes.Contains(contentType.Split(';')[0].Trim(), StringComparer.OrdinalIgnoreCase) ? ContentDispositionType.Attachment : requested;
    }
}
