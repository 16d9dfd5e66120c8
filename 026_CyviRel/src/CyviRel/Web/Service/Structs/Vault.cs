using CyviRel.Web.Service;
using CyviRel.Web.Service.Structs.Input;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{

        [System.SerializableAttribute()]
        public class Vault : System.IComparable
        {
            public string Name;
            public string GUID;
            public string Authentication;

            /// <summary>
            /// List of DNS domain names for this vault server.
            /// </summary>
            public List<string> DNSNames;

            public Vault(CyviRelAPI.Vault vault)
            {
                this.Name = vault.Name;
                this.GUID = vault.GetGUID();

                // Reads HttpContext.Current, so this constructor only works inside a web request;
                // the overload that takes a LogicContext avoids that.
                this.Authentication = GetToken(MivaLia.LogicContext.Acquire(System.Web.HttpContext.Current));

                // Built from an open vault, the DNS list is always empty; only server vault
                // entries supply names.
                this.DNSNames = new List<string>();
            }

            public Vault(CyviRelAPI.VaultOnServer vault)
            {
                this.Name = vault.Name;
                this.GUID = vault.GUID;

                this.Authentication = GetToken(MivaLia.LogicContext.Acquire(System.Web.HttpContext.Current));

                this.DNSNames = new List<string>();

                foreach (string dns in vault.DNSNames)
                {
                    this.DNSNames.Add(dns);
                }
            }

            /// <summary>
            /// Makes a new structure from given vaultdetails
            /// </summary>
            /// <param name="vaultDetails">VaultDetails to be converted</param>
            public Vault(CyviRelAPI.VaultOnServer vaultDetails, MivaLia.LogicContext lc)
            {
                this.Name = vaultDetails.Name;
                this.GUID = vaultDetails.GUID;

				this.Authentication = GetToken(lc);
				

				this.DNSNames = new List<string>();

                foreach (string dns in vaultDetails.DNSNames)
                {
                    this.DNSNames.Add(dns);
                }
            }

            public Vault()
            {
            }


            /// <summary>
            /// Static mass parseAll for given Vaults
            /// </summary>
            /// <param name="vaults">Vaults to be converted</param>
            /// <returns>List of Vaults</returns>
            public static List<Vault> parseCollection(IEnumerable<CyviRelAPI.VaultOnServer> vaults, MivaLia.LogicContext logicContext)
            {
                List<Vault> list = new List<Vault>();

                foreach (CyviRelAPI.VaultOnServer vaultdetails in vaults)
                {
                    list.Add(new Vault(vaultdetails, logicContext));
                }
                return list;
            }

            /// <summary>
            /// Static mass parseAll for given Vaults
            /// </summary>
            /// <param name="vaults">Vaults to be converted</param>
            /// <returns>List of Vaults</returns>
            public static List<Vault> parseCollection(CyviRelAPI.VaultsOnServer vaults)
            {
                List<Vault> list = new List<Vault>();

                foreach (CyviRelAPI.VaultOnServer vaultdetails in vaults)
                {
                    list.Add(new Vault(vaultdetails));
                }
                return list;
            }

            /// <summary>
            /// Vaults sort by name, case-sensitive and culture-aware. Comparing to a non-Vault
            /// gives 0, so mixed lists keep no useful order.
            /// </summary>
            int System.IComparable.CompareTo(object obj)
            {
                Vault c = obj as Vault;
                if (c != null)
                {
                    return string.Compare(this.Name, c.Name);
                }

                return 0;
            }

			/// <summary>
			/// Sticky-session mode builds a token bound to this vault. Otherwise the client's own
			/// token is echoed from the X-Authentication header or the auth parameter, which can be
			/// null.
			/// </summary>
			private string GetToken(MivaLia.LogicContext lc)
			{
				string authentication = null;

				if (lc.Settings.SystemLevel.UseStickySessions)
				{
					// Check for host only cookie based authentication. When new tokens are created, then they are not added here.
					// We just overwrite whatever is in the host only implementation, if we have a sticky session cookie
					if (lc.AuthenticationToken != null && (string.IsNullOrEmpty(lc.AuthenticationToken.VaultGuid) || lc.AuthenticationToken.VaultGuid == this.GUID))
					{
						Authentication stickyAuth = lc.AuthenticationToken.Clone();
						stickyAuth.VaultGuid = this.GUID;
						authentication = stickyAuth.GetStickySessionToken();
					}
				}
				else
				{
					authentication = PRIVITOR.Utils.Helper.GetRequestParameter(System.Web.HttpContext.Current, "X-Authentication", "auth");
				}
				return authentication;
			}
		}
}
