/*
 * Describes the SCIM service provider configuration. Of the listed features only patch is marked
 * supported; bulk, filter, changePassword, sort and etag are not. A single OAuth bearer token
 * scheme is advertised and marked primary. Private setters fix all values at construction.
 */
namespace CyviRel.Web.Service.Structs.Scim
{
	public class ServiceConfig
	{
		public string[] schemas { get; private set; }
		public supportStatus patch{get; private set;}
		public supportStatus bulk { get; private set; }
		public supportStatus filter { get; private set; }
		public supportStatus changePassword { get; private set; }
		public supportStatus sort { get; private set; }
		public supportStatus etag { get; private set; }
		public authSchemas[] authenticationSchemes { get; private set; }

		public class supportStatus
		{
			public bool supported;
			/// <summary>
			/// Without an argument a feature is marked unsupported.
			/// </summary>
			public supportStatus(bool supported = false)
			{
				this.supported = supported;
			}
		}

		public struct authSchemas
		{
			public string name;
			public string description;
			public string type;
			public bool primary;
		}

		public ServiceConfig()
		{
			this.schemas = new string[] { "urn:ietf:params:scim:schemas:core:2.0:ServiceProviderConfig" };
			this.patch = new supportStatus(true);
			this.bulk = new supportStatus(false);
			this.filter = new supportStatus(false);
			this.changePassword = new supportStatus(false);
			this.sort = new supportStatus(false);
			this.etag = new supportStatus(false);

			// The only authentication scheme listed, so it is also the primary one.
			this.authenticationSchemes = new authSchemas[] {
				new authSchemas
                {
					name = "OAuth Bearer Token",
					description = "Authentication scheme using the OAuth Bearer Token Standard",
					type = "oauthbearertoken",
					primary = true
                } };
		}
	}
}
