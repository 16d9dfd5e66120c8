using CyviRel.Common.Types;
using CyviRel.Common.Types.Acl;

namespace CyviRel.ExternalConnectorHost
{
	/// <summary>Conversions the server does for the host (it hands its converter to <see cref="ApplicationHosting.ApplicationHost.Start"/>).</summary>
	public interface INativeConverter
	{
		/// <summary>The server's access control list of the entries.</summary>
		AccessControlList ToAccessControlList(AccessControlEntryCollection entries);
	}
}
