/*
 * Serializable copy of a WOPI user session taken from the API type: action, tokens, user identity,
 * file and object versions, sharing and coauthoring flags, edit permission and client data. The
 * copy constructor fills it field by field, and the empty constructor leaves every field at its
 * default.
 */
namespace CyviRel.Web.Service.Structs {
	using System;
	using CyviRelAPI;

	[Serializable]
	public class WOPIUserSession {
		public MFWOPIActionType ActionType;
		public string CsrfToken;
		public string ExternalUsername;
		public FileVer FileVer;
		public bool IsCoauthor;
		public bool IsSharedFile;
		public ObjVer ObjVer;
		public string Onetimetoken;
		public uint UserID;
		public string WOPIAccesskey;
		public WOPIClientAdditionalData WOPIClientAdditionalData;
		public string WOPIUserSessionKey;
		public string UserAccountName;
		public bool IsEditAllowed;

		public WOPIUserSession(CyviRelAPI.WOPIUserSession wopiUserSession) {
			if (wopiUserSession != null) {
				this.ActionType = wopiUserSession.ActionType;
				this.CsrfToken = wopiUserSession.CsrfToken;
				this.ExternalUsername = wopiUserSession.ExternalUsername;
				// Nested versions are wrapped in this namespace's own types, built from the source
				// values.
				this.FileVer = new FileVer(wopiUserSession.FileVer);
				this.IsCoauthor = wopiUserSession.IsCoauthor;
				this.IsSharedFile = wopiUserSession.IsSharedFile;
				this.ObjVer = new ObjVer(wopiUserSession.ObjVer);
				this.Onetimetoken = wopiUserSession.Onetimetoken;
				this.UserID = wopiUserSession.UserID;
				this.WOPIAccesskey = wopiUserSession.WOPIAccesskey;
				// This field is never null after a session is copied, because a null source yields
				// an object with null fields.
				this.WOPIClientAdditionalData = new WOPIClientAdditionalData(wopiUserSession.WOPIClientAdditionalData);
				this.WOPIUserSessionKey = wopiUserSession.WOPIUserSessionKey;
				this.UserAccountName = wopiUserSession.UserAccountName;
				this.IsEditAllowed = wopiUserSession.IsEditAllowed;
			}
		}

		public WOPIUserSession() {
		}
	}
}
