using CyviRel.VAF;
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;

namespace ElraNor
{
	/// <summary>
	/// Interface that needs to be implemented when an object configuration class wants to handle file uploads.
	/// </summary>
	public interface IFileUploadCapableNode
	{
		/// <summary>
		/// Method to handle file upload.
		/// </summary>
		void HandleFileUpload(IConfigurationRequestContext context, ClientOperations clientOps, FileUpload upload);
	}
}
