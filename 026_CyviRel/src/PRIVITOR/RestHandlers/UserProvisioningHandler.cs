/*
 * Serves SCIM-style REST endpoints for users and groups on top of the vault in LogicContext, plus
 * discovery endpoints for service configuration, resource types and schemas. Each route reads
 * paging, attribute selection and filter either from the query string (GET) or from a posted
 * ScimSearchAttr (POST .search). It hands them to MfUser, MfGroup, ScimUser or ScimGroup and wraps
 * the outcome in a ResourceList or a single resource. Failures become ScimError bodies, and the
 * handler sets HttpContext.Response.StatusCode itself alongside them. Group PATCH first runs
 * PatchMembers, which applies member adds and removes directly and leaves only the operations it
 * could not handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

using System.Web;
using CyviRel.Web.Service.Structs.Scim;
using System.Net;
using PRIVITOR.RestFilters;
using System.Runtime.InteropServices;
using CyviRel.Web.Resources;

using System.Security.Authentication;
using Newtonsoft.Json.Linq;

namespace PRIVITOR.RestHandlers
{
	/// <summary>
	/// Each public method with a RestMethod attribute is routed by its path template and HTTP verb.
	/// Each of them also carries MethodSecurity with the Vault setting. The class keeps no state of
	/// its own beyond one constant.
	/// </summary>
	public class UserProvisioningHandler : RestHandler
	{
		/// <summary>
		/// Default page size when the client sends no count or an unparsable one; it does not cap a
		/// larger count the client asks for.
		/// </summary>
		private const int PAGE_SIZE = 1000;
		/// <summary>
		/// Holds the 1-based start index and the page size for one listing request, built from
		/// query string values or from the nullable fields of a search body.
		/// </summary>
		private class PagingInfo
		{
			/// <summary>
			/// Missing or non-numeric values fall back to 1 and PAGE_SIZE. Values are not
			/// range-checked, so startIndex=0&amp;count=-5 stays as 0 and -5 and goes to
			/// ResourceList unchanged.
			/// </summary>
			public PagingInfo(HttpRequest request)
			{
				int startIndex = 1;
				int count = PAGE_SIZE;

				string start = request["startIndex"];
				if (!string.IsNullOrEmpty(start))
				{
					// TryParse leaves startIndex at 0 when it fails, so it is reset here;
					// startIndex=abc gives 1, not 0.
					if (!int.TryParse(start, out startIndex))
						startIndex = 1;
				}

				string cnt = request["count"];
				if (!string.IsNullOrEmpty(cnt))
				{
					// Same reset for count: count=ten gives 1000, not 0.
					if (!int.TryParse(cnt, out count))
						count = PAGE_SIZE;
				}

				this.startIndex = startIndex;
				this.count = count;
			}

			/// <summary>
			/// Used by the POST .search routes, where absent body fields arrive as null; a null
			/// startIndex becomes 1 and a null count becomes PAGE_SIZE.
			/// </summary>
			public PagingInfo(int? startIndex, int? count)
			{
				this.startIndex = startIndex.HasValue ? startIndex.Value : 1;

				this.count = count.HasValue ? count.Value : PAGE_SIZE;
			}

			public int startIndex { get; private set; }

			public int count { get; private set; }
		}

		/// <summary>
		/// Every route builds its filter through this one call. The listing routes catch
		/// ArgumentException around it and answer 400 invalidFilter.
		/// </summary>
		private ScimFilter GetFilter(string attr)
		{
			return ScimFilter.GetFilter(attr);
		}

		/// <summary>
		/// The include list wins: the exclude list is read only when the include list is null, and
		/// then include is false. Names are trimmed and lower-cased, and everything up to the last
		/// colon is dropped, so " a:b:Emails" becomes "emails". When both lists are null the result
		/// is Attributes(null, true).
		/// </summary>
		private Attributes GetAttributes(string[] listAttr, string[] listExcludedAttr)
		{
			bool include = true;

			// The null-conditional keeps a missing list as null rather than empty, which is what
			// lets the exclude list be tried next.
			List<string> list = listAttr?.Select(p => p.Trim().ToLower()).ToList();
			if (list == null)
			{
				list = listExcludedAttr?.Select(p => p.Trim().ToLower()).ToList();
				if (list == null)
				{
					// no attributes to include or exclude
					return new Attributes(null, true);
				}
				else
				{
					include = false;
				}
			}

			// A name with no colon is kept whole, because Split then returns a single element.
			for (int i = 0; i < list.Count; i++)
			{
				// remove any schema: URI prefix
				list[i] = (list[i].Split(':')).Last();
			}

			return new Attributes(list, include);
		}

		private Attributes GetAttributes(HttpRequest request)
		{
			// Reads the parameters "attributes" and "excludedattributes", each split on commas. An
			// absent parameter gives null, so GetAttributes falls through to the other list.
			return GetAttributes(request["attributes"]?.Split(','), request["excludedattributes"]?.Split(','));
		}

		/// <summary>
		/// Same selection, taken from the attributes and excludedAttributes arrays of a search
		/// body.
		/// </summary>
		private Attributes GetAttributes(ScimSearchAttr searchAttr)
		{
			return GetAttributes(searchAttr.attributes, searchAttr.excludedAttributes);
		}

		/// <summary>
		/// Loads the user with MfUser.GetUser, converts it to a ScimUser for the current host and
		/// trims it to the requested fields. Any exception in the lookup or the conversion is
		/// answered as 404 with a ScimError, so callers can return the result directly.
		/// </summary>
		private object FindUser(string userID, string host, Attributes fields)
		{
			try
			{
				ScimUser scimUser = new ScimUser(MfUser.GetUser(LogicContext.Vault, userID), host, true);
				return scimUser.SelectFields(fields);
			}
			catch
			{

				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "User " + userID + " not found.", null);
			}
		}

		/// <summary>
		/// Field selection comes from the query string, and the (idstr) segment is passed on as
		/// userID.
		/// </summary>
		[RestMethod("/scim/Users/(idstr)", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetUser(string userID)
		{
			var attributes = GetAttributes(HttpContext.Request);
			return FindUser(userID, PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes);
		}

		/// <summary>
		/// Same as the GET route, but the field selection comes from the posted ScimSearchAttr;
		/// paging and filter in the body are not used here.
		/// </summary>
		[RestMethod("/scim/Users/(idstr)/.search", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetUser(string userID, ScimSearchAttr searchAttr)
		{
			var attributes = GetAttributes(searchAttr);
			return FindUser(userID, PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes);
		}

		/// <summary>
		/// The filter and attribute selection go to MfUser.GetUsers, and ResourceList applies
		/// startIndex and count to what it returns. Only ArgumentException becomes a 400
		/// invalidFilter reply; other exceptions leave this method.
		/// </summary>
		[RestMethod("/scim/Users", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetUsers()
		{
			try
			{
				var pagingInfo = new PagingInfo(HttpContext.Request);
				var attributes = GetAttributes(HttpContext.Request);
				ScimFilter filter = GetFilter(HttpContext.Request["filter"]);
				return new ResourceList<ScimUser>(MfUser.GetUsers(
					LogicContext.Vault,
					PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext),
					attributes,
					filter),
					pagingInfo.startIndex,
					pagingInfo.count);
			}
			catch (System.ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), ex.Message, "invalidFilter");
			}
		}

		/// <summary>
		/// Body-driven twin of the GET listing. Here itemsPerPage plays the part of count, and the
		/// error handling is the same.
		/// </summary>
		[RestMethod("/scim/Users/.search", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetUsers(ScimSearchAttr searchAttr)
		{
			try
			{
				var pagingInfo = new PagingInfo(searchAttr.startIndex, searchAttr.itemsPerPage);
				var attributes = GetAttributes(searchAttr);
				ScimFilter filter = GetFilter(searchAttr.filter);
				return new ResourceList<ScimUser>(MfUser.GetUsers(
					LogicContext.Vault,
					PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext),
					attributes,
					filter),
					pagingInfo.startIndex,
					pagingInfo.count);
			}
			catch (System.ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), ex.Message, "invalidFilter");
			}
		}

		/// <summary>
		/// Two checks run before anything is saved. A null body or an empty userName gives 400, and
		/// an empty DomainName on the built MfUser also gives 400. On success the saved result is
		/// returned with 201 Created.
		/// </summary>
		[RestMethod("/scim/Users", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object AddUser(ScimUser newUser)
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);

			object result = null;
			if (string.IsNullOrEmpty(newUser?.userName))
			{
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), "Username missing.", "invalidValue");
			}

			// The domain is checked on the constructed MfUser, not on newUser, so the check sees
			// whatever this constructor set.
			MfUser mfilesUser = new MfUser(LogicContext.Vault, newUser);

			if (string.IsNullOrEmpty(mfilesUser?.DomainName))
			{
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), "Domain part missing.", "invalidValue");
			}

			try
			{
				// An ArgumentException from SaveUser is reported as a uniqueness conflict carrying
				// the exception message. Any other exception is logged and reported with a generic
				// message.
				result = mfilesUser.SaveUser(host);
			}
			catch (ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.Conflict;
				return new ScimError(((int)HttpStatusCode.Conflict).ToString(), ex.Message, "uniqueness");
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.Conflict;
				return new ScimError(((int)HttpStatusCode.InternalServerError).ToString(), "Internal error.", null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.Created;
			return result;
		}

		/// <summary>
		/// Disables the user through MfUser.DisableUser and answers 204 with no body; any exception
		/// is logged and reported as 404. PatchUsers also returns this method's reply when active
		/// is set to false.
		/// </summary>
		[RestMethod("/scim/Users/(idstr)", Method = "DELETE")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object DeleteUser(string userID)
		{
			try
			{
				MfUser.DisableUser(LogicContext.Vault, userID);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "User " + userID + " not found.", null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.NoContent;
			return null;

		}

		/// <summary>
		/// The old LoginName is read before UpdateUser runs and handed to SaveLoginInformation
		/// afterwards. A false return from UpdateUser becomes 400 mutability with its message. Any
		/// exception, including a failed lookup, becomes 404. This PUT route passes true as
		/// UpdateUser's second argument, whereas PatchUsers passes false.
		/// </summary>
		[RestMethod("/scim/Users/(idstr)", Method = "PUT")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object ModifyUser(string userID, ScimUser newUser)
		{
			ScimUser result = null;

			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);


			try
			{
				MfUser mfilesUser = MfUser.GetUser(LogicContext.Vault, userID);
				// Captured before UpdateUser can change it, because SaveLoginInformation needs the
				// name as it was.
				string oldLoginName = mfilesUser.LoginName;
				string errorMessage;
				if (!mfilesUser.UpdateUser(newUser, true, out errorMessage))
				{
					HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
					return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), errorMessage, "mutability");
				}

				mfilesUser.SaveLoginInformation(oldLoginName);

				result = new ScimUser(mfilesUser, host, true);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "User " + userID + " not found.", null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.OK;
			return result;
		}

		/// <summary>
		/// Applies the operations in request order to one MfUser and saves once after the loop. A
		/// remove needs a path and goes through RemoveField. Add and replace both fall through to
		/// the shared value handling below the switch. Any other op throws, and the outer catch
		/// turns that into 404.
		/// </summary>
		[RestMethod("/scim/Users/(idstr)", Method = "PATCH")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object PatchUsers(string userID, PatchRequest<ScimUser> patchRequest)
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);

			ScimUser result = null;
			MfUser mfilesUser = null;

			try
			{
				mfilesUser = MfUser.GetUser(LogicContext.Vault, userID);
				string oldLoginName = mfilesUser.LoginName;
				// An early return from a later operation skips SaveLoginInformation, so that call
				// never runs for a partly applied request.
				foreach (PatchOperations<ScimUser> op in patchRequest.Operations)
				{
					string path = op?.path?.ToLower();
					ScimUser value1 = null;

					// Matching is case-insensitive, so Replace and REPLACE are treated alike.
					switch (op.op.ToLower())
					{
						case "add":
							break;

						case "replace":
							break;

						case "remove":
							if (string.IsNullOrEmpty(path))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.NotImplemented;
								return new ScimError(((int)HttpStatusCode.BadRequest).ToString() + " ", "Path empty for remove.", "noTarget");
							}

							if (!mfilesUser.RemoveField(path))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.NotImplemented;
								return new ScimError(((int)HttpStatusCode.NotImplemented).ToString() + " ", "Path not supported.", "invalidPath");
							}
							// continue skips the value handling below, since a remove has no value
							// to apply.
							continue;

						default:
							throw new ApplicationException("Unknown operation " + op.op);
					}

					// The value may be plain or an array whose first element holds it under
					// "value". For example, [{"value":false}] is read as "False" and matches after
					// ToLower.
					if (path == "active")
					{
						if (op.value != null)
						{
							if (op.value.GetType() == typeof(JArray))
							{
								op.value = ((JArray)op.value)[0]["value"].ToString();
							}

							if (op.value.ToString().ToLower() == "false")
							{
								// Returns DeleteUser's reply at once, so later operations are not
								// applied and SaveLoginInformation is not called.
								return DeleteUser(userID);
							}
						}
					}

					try
					{
						// GetValue builds a partial ScimUser from the path and value. A null
						// result is skipped, and an ArgumentException is reported as an
						// unsupported path.
						value1 = op.GetValue(path);
						// special case
						if (value1 == null)
						{
							continue;
						}
					}
					catch (System.ArgumentException ex)
					{
						PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
						HttpContext.Response.StatusCode = (int)HttpStatusCode.NotImplemented;
						return new ScimError(((int)HttpStatusCode.NotImplemented).ToString() + " ", "Path not supported.", "invalidPath");
					}

					string errorMessage;
					// Each operation updates the same mfilesUser, so fields set by earlier
					// operations carry into later ones.
					if (!mfilesUser.UpdateUser(value1, false, out errorMessage))
					{
						HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
						return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), errorMessage, "mutability");
					}
				}

				// Saved once after every operation has gone through, using the login name read
				// before the first change.
				mfilesUser.SaveLoginInformation(oldLoginName);

				result = new ScimUser(mfilesUser, host, true);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				// A text match on the exception message chooses between 409 and 404. mfilesUser is
				// still null if GetUser failed, hence the null-conditional.
				if (ex.Message.Contains("Already exists"))
				{
					HttpContext.Response.StatusCode = (int)HttpStatusCode.Conflict;
					return new ScimError(((int)HttpStatusCode.Conflict).ToString(), "User " + mfilesUser?.LoginName + " already exists.", "uniqueness");
				}

				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "User " + userID + " not found.", null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.OK;
			return result;
		}

		/// <summary>
		/// Builds a ScimGroup from the vault and trims it to the requested fields. excludeMembers
		/// is passed to the constructor when the selection excludes members. Any exception becomes
		/// 404.
		/// </summary>
		private object FindGroup(string groupID, string host, Attributes fields)
		{
			try
			{
				bool excludeMembers = Attributes.IsExcluded(fields, "members");

				ScimGroup scimGroup = new ScimGroup(LogicContext.Vault, groupID, host, excludeMembers);
				return scimGroup.SelectFields(fields);
			}
			catch
			{
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "Group " + groupID + " not found.", null);
			}
		}

		/// <summary>
		/// Has no catch of its own: an ArgumentException from GetGroups reaches the calling route,
		/// which answers 400 invalidFilter.
		/// </summary>
		private ResourceList<ScimGroup> FindGroups(string host, Attributes fields, ScimFilter filter, PagingInfo page)
		{
			return new ResourceList<ScimGroup>(
				MfGroup.GetGroups(LogicContext.Vault, host, fields, filter),
				page.startIndex,
				page.count);
		}

		/// <summary>
		/// Field selection comes from the query string.
		/// </summary>
		[RestMethod("/scim/Groups/(idstr)", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetGroup(string groupID)
		{
			var attributes = GetAttributes(HttpContext.Request);
			return FindGroup(groupID, PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes);
		}

		/// <summary>
		/// Field selection comes from the posted ScimSearchAttr; its paging and filter are not
		/// used.
		/// </summary>
		[RestMethod("/scim/Groups/(idstr)/.search", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetGroup(string groupID, ScimSearchAttr searchAttr)
		{
			var attributes = GetAttributes(searchAttr);
			return FindGroup(groupID, PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes);
		}

		/// <summary>
		/// Same flow as GetUsers, with the listing done by FindGroups.
		/// </summary>
		[RestMethod("/scim/Groups", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetGroups()
		{
			try
			{
				var pagingInfo = new PagingInfo(HttpContext.Request);
				var attributes = GetAttributes(HttpContext.Request);
				ScimFilter filter = GetFilter(HttpContext.Request["filter"]);

				return FindGroups(PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes, filter, pagingInfo);
			}
			catch (System.ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), ex.Message, "invalidFilter");
			}
		}

		/// <summary>
		/// Body-driven twin of the GET listing, with itemsPerPage as the page size.
		/// </summary>
		[RestMethod("/scim/Groups/.search", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetGroups(ScimSearchAttr searchAttr)
		{
			try
			{
				var pagingInfo = new PagingInfo(searchAttr.startIndex, searchAttr.itemsPerPage);
				var attributes = GetAttributes(searchAttr);
				ScimFilter filter = GetFilter(searchAttr.filter);

				return FindGroups(PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext), attributes, filter, pagingInfo);
			}
			catch (System.ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), ex.Message, "invalidFilter");
			}
		}

		/// <summary>
		/// displayName is required, or the reply is 400. Members listed in the body are attached
		/// before saving, and a member failure gives 404 with AddMembers' message. A COMException
		/// from SaveGroup is reported as 409, the group already existing; other exceptions are not
		/// caught here.
		/// </summary>
		[RestMethod("/scim/Groups", Method = "POST")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object AddGroup(ScimGroup newGroup)
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);

			object result = null;
			if (string.IsNullOrEmpty(newGroup.displayName))
			{
				HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
				return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), "DisplayName missing.", "invalidValue");
			}

			MfGroup mfilesGroup = new MfGroup(LogicContext.Vault, newGroup);
			string errorMessage;
			if (!mfilesGroup.AddMembers(newGroup.members, out errorMessage))
			{
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), errorMessage, null);
			}


			try
			{
				result = mfilesGroup.SaveGroup(host);
			}
			catch (COMException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.Conflict;
				return new ScimError(((int)HttpStatusCode.Conflict).ToString(), "Group " + newGroup.displayName + " exists already.", "uniqueness");
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.Created;
			return result;
		}

		/// <summary>
		/// Any exception from MfGroup.DeleteGroup gives 404; success gives 204 with no body.
		/// </summary>
		[RestMethod("/scim/Groups/(idstr)", Method = "DELETE")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object DeleteGroup(string groupID)
		{
			try
			{
				MfGroup.DeleteGroup(LogicContext.Vault, groupID);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "Group " + groupID + " not found.", null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.NoContent;
			return null;
		}

		/// <summary>
		/// Attributes are updated first, then the member list is replaced, then the group is saved
		/// once. A failure at either step returns before SaveGroup. The reply is rebuilt from the
		/// saved MfGroup.
		/// </summary>
		[RestMethod("/scim/Groups/(idstr)", Method = "PUT")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object ModifyGroup(string groupID, ScimGroup newGroup)
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);

			try
			{
				MfGroup mfilesGroup = MfGroup.GetGroup(LogicContext.Vault, groupID);
				string errorMessage;

				if (!mfilesGroup.UpdateGroup(newGroup, true, out errorMessage))
				{
					HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
					return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), errorMessage, "mutability");
				}

				if (!mfilesGroup.ReplaceMembers(newGroup.members, out errorMessage))
				{
					HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
					return new ScimError(((int)HttpStatusCode.NotFound).ToString(), errorMessage, null);
				}

				mfilesGroup.SaveGroup();

				HttpContext.Response.StatusCode = (int)HttpStatusCode.OK;
				return new ScimGroup(mfilesGroup, host, LogicContext.Vault);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "Group " + groupID + " not found.", null);
			}
		}

		/// <summary>
		/// Works on the vault by numeric group id without loading the group. An add on path members
		/// adds each listed member with FastAddMember, and a remove is tried with FastRemoveMember;
		/// every other operation is kept. Operations is replaced by the kept list, and true means
		/// nothing is left. Any exception is rethrown as ArgumentException naming the group, the
		/// current operation and, for an add, the member id.
		/// </summary>
		public bool PatchMembers(CyviRelAPI.Vault vault, string groupIdStr, ref PatchRequest<CyviRel.Web.Service.Structs.Scim.ScimGroup> patchRequest)
		{
			// Runs outside the try, so a non-numeric id escapes as FormatException rather than the
			// ArgumentException built below, and PatchGroups' general catch answers 404.
			int groupId = int.Parse(groupIdStr);
			List<PatchOperations<ScimGroup>> newValues = new List<PatchOperations<ScimGroup>>();

			string operation = string.Empty;
			int member = 0;

			try
			{
				foreach (PatchOperations<ScimGroup> op in patchRequest.Operations)
				{
					string path = op?.path?.ToLower();
					operation = op.op.ToLower();
					// Reset for each operation, so the error message names a member only for the
					// add that failed.
					member = 0;
					switch (op.op.ToLower())
					{
						case "add":
							if(path == "members")
                            {
								var newMembers = op.GetValue(path);
								foreach(var newMember in newMembers.members)
                                {
									member = newMember.value;
									MfGroup.FastAddMember(vault, groupId, member);
								}
                            }
                            else
                            {
								// An add on any other path is kept for the slower path in
								// PatchGroups.
								newValues.Add(op);
							}
							break;

						case "remove":
							if (op.value != null)
							{
								if (op.value.GetType() == typeof(JArray))
								{
									op.value = ((JArray)op.value)[0]["value"].ToString();
								}
								// Folds the value into a filter path; path members with value 42
								// becomes members[value eq "42"].
								string filter = "[value eq \"" + op.value?.ToString() + "\"]";
								path += filter;
							}

							// When FastRemoveMember returns false, the op is kept with its value
							// already flattened to a string, and PatchGroups builds the same
							// filter from it again.
							if (!MfGroup.FastRemoveMember(vault, path, groupId))
							{
								newValues.Add(op);
							}
							break;

						default:
							newValues.Add(op);
							break;
							
					}
				}
			}
			catch 
            {
				string message = "Error modifying group " + groupIdStr;
				if (!string.IsNullOrEmpty(operation))
					message += " during " + operation;
				if (member != 0)
					message += " " + member.ToString();
				throw new System.ArgumentException(message);
			}
			// patchRequest is passed by ref, so the caller goes on with only the leftover
			// operations.
			patchRequest.Operations = newValues;
			return (!patchRequest.Operations.Any());
		}

		/// <summary>
		/// When the fast path handles every operation, the reply is 204 without loading the group.
		/// Otherwise the group is loaded and the leftover operations are applied in order, then
		/// saved once. An ArgumentException, including the one PatchMembers throws, gives 404 with
		/// its message; any other exception gives 404 with a generic message.
		/// </summary>
		[RestMethod("/scim/Groups/(idstr)", Method = "PATCH")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object PatchGroups(string groupID, PatchRequest<ScimGroup> patchRequest)
		{
			try
			{
				var vault = LogicContext.Vault;

				// speed up - add or remove members directly
				if (PatchMembers(vault, groupID, ref patchRequest))
				{
					HttpContext.Response.StatusCode = (int)HttpStatusCode.NoContent;
					return null;
				}

				MfGroup mfilesGroup = MfGroup.GetGroup(vault, groupID);

				foreach (PatchOperations<ScimGroup> op in patchRequest.Operations)
				{
					string path = op?.path?.ToLower();
					switch (op.op.ToLower())
					{
						// "replace" handled - which is also used as a add by PING, but not the right way using the standard interface
						case "add":
						case "replace":
							ScimGroup value1 = null;
							try
							{
								value1 = op.GetValue(path);
							}
							catch (System.ArgumentException ex)
							{
								PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
								HttpContext.Response.StatusCode = (int)HttpStatusCode.NotImplemented;
								return new ScimError(((int)HttpStatusCode.NotImplemented).ToString() + " ", "Path not supported.", "invalidPath");
							}

							string errorMessage;
							if (!mfilesGroup.UpdateGroup(value1, false, out errorMessage))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
								return new ScimError(((int)HttpStatusCode.BadRequest).ToString(), errorMessage, "mutability");
							}

							// A value without members only sets attributes, so member handling is
							// skipped.
							if (value1?.members == null)
							{
								break;
							}

							// Replace clears the current members before adding, while add keeps
							// them. With members {1,2} and a value of [3], replace ends as {3} and
							// add ends as {1,2,3}.
							if (op.op.ToLower() == "replace")
							{
								mfilesGroup.DeleteMembers();
							}

							if (!mfilesGroup.AddMembers(value1.members, out errorMessage))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
								return new ScimError(((int)HttpStatusCode.NotFound).ToString(), errorMessage, null);
							}

							break;

						case "remove":
							if (string.IsNullOrEmpty(path))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.BadRequest;
								return new ScimError(((int)HttpStatusCode.BadRequest).ToString() + " ", "Path empty for remove.", "noTarget");
							}

							// Same folding as in PatchMembers, turning the value into a [value eq
							// "..."] filter on the path.
							if (op.value != null)
							{
								if (op.value.GetType() == typeof(JArray))
								{
									op.value = ((JArray)op.value)[0]["value"].ToString();
								}
								string filter = "[value eq \"" + op.value?.ToString() + "\"]";
								path += filter;
							}

							if (!mfilesGroup.RemoveField(path))
							{
								HttpContext.Response.StatusCode = (int)HttpStatusCode.NotImplemented;
								return new ScimError(((int)HttpStatusCode.NotImplemented).ToString() + " ", "Path not supported.", "invalidPath");
							}
							break;

						default:
							throw new ApplicationException("Unknown operation: " + op.op + ".");
					}
				}

				mfilesGroup.SaveGroup();
			}
			catch (System.ArgumentException ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), ex.Message, null);
			}
			catch (Exception ex)
			{
				PRIVITOR.Utils.Helper.WriteToApplicationLog(PRIVITOR.Utils.Helper.FormatExceptionDetailsForEventLog(ex, "", ""), System.Diagnostics.EventLogEntryType.Error, false, "");
				HttpContext.Response.StatusCode = (int)HttpStatusCode.NotFound;
				return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "Could not modify group " + groupID, null);
			}

			HttpContext.Response.StatusCode = (int)HttpStatusCode.NoContent;
			return null;
		}

		/// <summary>
		/// Returns a freshly built ServiceConfig; nothing from the request is read.
		/// </summary>
		[RestMethod("/scim/ServiceProviderConfig", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public CyviRel.Web.Service.Structs.Scim.ServiceConfig GetServiceProviderConfig()
		{
			return new CyviRel.Web.Service.Structs.Scim.ServiceConfig();
		}

		[RestMethod("/scim/ResourceTypes", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public System.Collections.Generic.List
				<CyviRel.Web.Service.Structs.Scim.ResourceTypes.ResourceType> GetResourceTypes()
		{
			// No paging or field selection applies to this list.
			return ResourceTypes.GetResourceTypes();
		}

		/// <summary>
		/// Paged the same way as the listings, from the query string's startIndex and count.
		/// </summary>
		[RestMethod("/scim/Schemas", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public CyviRel.Web.Service.Structs.Scim.ResourceList<CyviRel.Web.Service.Structs.Scim.Schema> GetSchemas()
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);
			var pagingInfo = new PagingInfo(HttpContext.Request);
			return new ResourceList<Schema>(
				CyviRel.Web.Service.Structs.Scim.Schemas.GetSchemas(host),
					pagingInfo.startIndex,
					pagingInfo.count);
		}

		[RestMethod("/scim/Schemas/(idstr)", Method = "GET")]
		[PRIVITOR.RestFilters.MethodSecurity(PRIVITOR.RestFilters.MethodSecurity.Vault)]
		public object GetSchemas(string path)
		{
			var host = PRIVITOR.Utils.Helper.GetCurrentHost(this.HttpContext);
			// The schema id is matched case-insensitively against user and group. Any other id
			// yields a ScimError body.
			switch (path.ToLower())
			{
				case "user":
					return Schema.GetUserSchema(host);

				case "group":
					return Schema.GetGroupSchema(host);

				default:
					return new ScimError(((int)HttpStatusCode.NotFound).ToString(), "Getting schema " + path + " not supported.", null);
			}
		}
	}

}
