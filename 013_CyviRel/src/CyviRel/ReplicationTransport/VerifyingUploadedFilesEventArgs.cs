/*
 * Event data holding the path of the package whose uploaded files are being verified.
 */
using System;
namespace CyviRel.ReplicationTransport
{
	public class VerifyingUploadedFilesEventArgs : EventArgs
	{
		public string PackagePath { get; }
		
		public VerifyingUploadedFilesEventArgs(string packagePath)
		{
			this.PackagePath = packagePath;
		}
	}
}
