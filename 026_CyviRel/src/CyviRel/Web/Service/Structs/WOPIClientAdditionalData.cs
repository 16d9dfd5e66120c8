/*
 * Serializable copy of the client data sent with a WOPI session: the action URL, culture, main app
 * and return URLs, and the endpoint.
 */
namespace CyviRel.Web.Service.Structs {
	using System;
	using CyviRelAPI;

	[Serializable]
	public class WOPIClientAdditionalData {
		public string ActionUrl;
		public string CultureIdentifier;
		public string MainAppURL;
		public string ReturnURI;
		public string WOPIEndPoint;

		/// <summary>
		/// A null source leaves every field null instead of throwing.
		/// </summary>
		public WOPIClientAdditionalData(CyviRelAPI.WOPIClientAdditionalData wopiClientAdditionalData) {
			if (wopiClientAdditionalData != null) {
				this.ActionUrl = wopiClientAdditionalData.ActionUrl;
				this.CultureIdentifier = wopiClientAdditionalData.CultureIdentifier;
				this.MainAppURL = wopiClientAdditionalData.MainAppURL;
				this.ReturnURI = wopiClientAdditionalData.ReturnURI;
				this.WOPIEndPoint = wopiClientAdditionalData.WOPIEndPoint;
			}
		}

		public WOPIClientAdditionalData() {
		}
	}
}
