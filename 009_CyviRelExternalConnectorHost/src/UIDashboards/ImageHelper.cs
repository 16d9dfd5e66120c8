/*
 * Builds HTML that shows an image embedded in this assembly, inlined as a base64 data URI. The
 * MIME type is looked up in the Windows registry by file extension and falls back to
 * image/unknown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CyviRel.ExternalConnectorHost.UIDashboards
{
	public static class ImageHelper
	{
		/// <summary>
		/// Create an div tag with a background containing an embedded resource
		/// </summary>
		/// <param name="attrs"> other attributes </param>
		public static string ToDiv(string name, int width, int height, string style = "", string attrs = "")
		{
			// The caller's style comes first, so the fixed display, background, width and height
			// declarations that follow override the same properties if the caller sets them.
			return "<div "
				+ attrs
				+ " style=\""
				+ style
				+ ";display:inline-block;"
				+ "background:url('" + GetDataUriForResource(name) + "') no-repeat;"
				+ $"width:{width}px;"
				+ $"height:{height}px;"
				+ "\" ></div>";
		}

		public static string GetDataUriForResource(string name)
		{
			var assembly = typeof(ImageHelper).Assembly;
			string fullName = "CyviRel.ExternalConnectorHost.UIDashboards.Resources." + name;

			var mimeType = "image/unknown";
			var extension = Path.GetExtension(name).ToLower();
			// The extension key under HKEY_CLASSES_ROOT may have a "Content Type" value, which is
			// used as the MIME type when present.
			var key = Registry.ClassesRoot.OpenSubKey(extension);
			if (key != null && key.GetValue("Content Type") != null)
				mimeType = key.GetValue("Content Type").ToString();

			string base64;
			using (var stream = new MemoryStream())
			{
				// The name must match a resource embedded under the UIDashboards.Resources prefix;
				// otherwise the stream is null and this line throws.
				assembly.GetManifestResourceStream(fullName).CopyTo(stream);
				base64 = Convert.ToBase64String(stream.ToArray());
			}

			return string.Format("data:{0};base64,{1}", mimeType, base64);
		}
	}
}
