// Stand-in for the shared-locations library's OneDrive (SkyDrive) client (see README): OneDrive's link-shortening
// service can't be reached here, so a link is its own shortest form.
using System;

namespace SharedLocations
{
	public class SkyDriveAPI
	{
		/// <summary>The short form of a shared link: the link itself, once checked to be an absolute URL.</summary>
		public string ShortLink(string link)
		{
			if (!Uri.TryCreate(link, UriKind.Absolute, out var uri))
				throw new ArgumentException("The link is not an absolute URL.");
			return uri.AbsoluteUri;
		}
	}
}
