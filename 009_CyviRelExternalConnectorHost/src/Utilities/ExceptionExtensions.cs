using System;
using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;

namespace CyviRel.ExternalConnectorHost.Utilities
{
	public static class ExceptionExtensions
	{
		/// <summary>The exception, with a failure to deserialize another domain's exception replaced by that exception (<see cref="CrossDomainException.Clean"/>).</summary>
		public static Exception Clean(this Exception exception) => CrossDomainException.Clean(exception);
	}
}
