using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Applications;
using CyviRel.Extensibility.Authentication;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.Extensibility.ExternalObjectTypes
{
	/// <summary>The user level an action of an external object type service needs.</summary>
	public enum UserLevel
	{
		AllUsers = 0,
		AdministratorOnly = 1,
		/// <summary>An administrator, with a login of their own to the source.</summary>
		AdministratorOwnLogin = 2,
		SystemAdministrator = 3,
	}

	/// <summary>An external object type service whose connections authenticate users to the source.</summary>
	public interface IAuthenticationDataSupport
	{
		IExternalObjectTypeConnection OpenConnection(IOperationContext operationContext, string instanceId, AuthenticationData authenticationData = null);

		AuthenticationInfoCollection GetSupportedAuthentications(IOperationContext operationContext, string instanceId, AuthenticationReason reason);

		void SetAuthenticationData(string instanceId, AuthenticationData authenticationData);

		void SetAuthenticationDataStore(string instanceId, IAuthenticationDataStore authenticationDataStore);
	}

	/// <summary>
	/// An external object type's connection string: the service's GUID, then ';' and the options, each "name=value"
	/// and separated by ';'.
	/// </summary>
	public static class ConnectionStringHelper
	{
		/// <summary>Splits the service's GUID from the options.</summary>
		public static void Split(string connectionString, out string serviceGuid, out string options)
		{
			var separator = (connectionString ?? "").IndexOf(';');
			serviceGuid = separator < 0 ? connectionString ?? "" : connectionString.Substring(0, separator);
			options = separator < 0 ? "" : connectionString.Substring(separator + 1);
		}

		/// <summary>The values of the named options (null where missing), and the other options.</summary>
		public static void Split(string options, string[] names, out string[] values, out string rest)
		{
			var pairs = (options ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => p.Split(new[] { '=' }, 2)).ToList();
			values = names.Select(n => pairs.FirstOrDefault(p => p[0].Trim() == n)?.ElementAtOrDefault(1)).ToArray();
			rest = string.Join(";", pairs.Where(p => !names.Contains(p[0].Trim())).Select(p => string.Join("=", p)));
		}
	}
}
