/*
 * Builds the agent's status dashboard: a header with a refresh link, a proxy connection panel, a
 * panel listing each ground application extension with its connection state, and, when needed, a
 * panel of incompatible extensions. GetDashboard reads the settings and the validity flag given at
 * construction and asks the app for its update command and its extensions. It derives the overall
 * proxy status from counts of connected and offline extensions. Resource text and status data are
 * XML-escaped before they go into custom HTML, and dates show as "time ago" text with the absolute
 * time as a tooltip.
 */
using System;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using System.Security;
using CyviRel.ExternalConnectorHost.UIDashboards;
using System.Linq;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.Common;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	public class ProxyDashboard
	{
		private GroundAgentApplication app;
		private GroundAgentSettings settings;
		private bool confIsValid;

		/// <summary>
		/// Null app or settings throw. When the settings are enabled, confIsValid chooses between
		/// the connected text and the invalid-configuration error.
		/// </summary>
		public ProxyDashboard(GroundAgentApplication app, GroundAgentSettings settings, bool confIsValid)
		{
			if (app == null) throw new ArgumentNullException(nameof(app));
			if (settings == null) throw new ArgumentNullException(nameof(settings));

			this.app = app;
			this.settings = settings;
			this.confIsValid = confIsValid;
		}

		public StatusDashboard GetDashboard()
		{
			var dash = new StatusDashboard();

			dash.UpdateCommand = app.GetUpdateUiCommand().ID;
			dash.RefreshInterval = 10;

			dash.Contents.Add(new DashboardCustomContent("<div style=\"margin-top:1em;\">"
				+ "<div style=\"float:right; position: relative;background: url( './img/conf_groundlink.png') no-repeat;width: 128px; height:128px;\"></div>"
				+ Escape(Strings.GroundLinkDashboardTopText)
				+ "</div>"));

			// The same command attribute goes on both the text span and the icon, so clicking
			// either one runs the update command.
			string refreshCommand = DashboardHelper.CustomAttributes.DomainCommand + "=\"" + dash.UpdateCommand + "\"";
			dash.Contents.Add(new DashboardCustomContent("<div style=\"margin-top:1em;\">"
			+ "<a style=\"font-size:12px; color: #333;\">"
				+ "<span " + refreshCommand + ">" + Escape(Strings.ProxyDashboard_Refresh) + "</span>"
				+ ImageHelper.ToDiv("refresh.png", 16, 16, "margin-left:4px; vertical-align: sub;", refreshCommand)
			+ "</a>"
			+ "</div>"));

			var connText = new DashboardText();
			var proxyStatus = new DomainStatusSummary();

			// Disabled settings give Neutral whatever confIsValid says. This status can still be
			// overridden further down by the offline counts.
			if (!settings.Enabled)
			{
				connText.Text = Strings.GroundLink_ProxyDisabled;
				proxyStatus.Status = DomainStatus.Neutral;
			}
			else if (confIsValid)
			{
				connText.Text = string.Format(Strings.GroundLink_ProxyConnected, settings.Channel.VaultGuid, settings.Channel.NetworkAddress);
				proxyStatus.Status = DomainStatus.Ok;
			}
			else
			{
				connText.Text = Strings.CloudAgent_Error_InvalidConfiguration;
				proxyStatus.Status = DomainStatus.Error;
			}

			{
				var contentCollection = new DashboardContentCollection();
				dash.Contents.Add(new DashboardPanel()
				{
					InnerContent = contentCollection
				});

				contentCollection.Add(new DashboardPanel()
				{
					Title = Strings.GroundLink_ProxyConnectionHeader,
					InnerContent = connText,
					StatusSummary = proxyStatus
				});
			}

			var connList = new DashboardContentCollection();
			dash.Contents.Add(new DashboardPanel()
			{
				Title = Strings.GroundLink_ProxyConnectorAppsHeader,
				InnerContent = connList
			});
			var incompatList = new DashboardContentCollection();
			var incompatReposPanel = new DashboardPanel()
			{
				Title = Strings.GroundLink_ProxyIncompatibleAppsHeader,
				InnerContent = incompatList
			};
			// The list starts with an intro text, so a Count above one later means at least one
			// incompatible extension was added.
			incompatList.Add(new DashboardText(Strings.GroundLinkDashboardErrorIntro));

			int conns = 0;
			int offlines = 0;
			// The loop variable hides the app field: inside the loop, app is the extension and
			// this.app is the agent. Null extensions and null statuses are skipped.
			foreach (var app in app.GetGroundApplicationExtensions())
			{
				var status = app?.GetStatus();
				if (status != null)
				{
					// Each extension that reports a vault name rewrites the connection text, so
					// the last such extension decides what is shown.
					if (!string.IsNullOrEmpty(status.VaultName))
					{
						connText.Text = string.Format(Strings.GroundLink_ProxyConnected2, 
							status.VaultName, status.VaultGuid, settings.Channel.NetworkAddress);
					}

					// Incompatible extensions go only to the separate list and are never counted
					// as connected or offline. A license error is shown in place of the error
					// list.
					if (status.HasFlag(GroundLinkStatusFlags.Incompatible))
					{
						var statusText = string.Format(Strings.GroundLink_ConnectorGuid, status.Guid.ToString()) + "\n";

						if (status.LicenseError != null)
						{
							statusText += string.Format(Strings.GroundLink_LicenceError, status.LicenseError) + "\n";
						}
						else
						{
							statusText += string.Join("\n", status.Errors) + "\n";
						}
						incompatList.Add(new DashboardPanel()
						{
							Title = status.Name,
							InnerContent = new DashboardText(statusText),
							StatusSummary = new DomainStatusSummary()
							{
								Status = DomainStatus.Error
							}
						});

						continue;
					}

					var statusPanel = new DashboardPanel()
					{
						Title = status.Name
					};


#pragma warning disable CS0618 // Type or member is obsolete: F25539_GroundLinkForServiceFabricAndMultiServer
					if (FlaggedFeatures.Server.F25539_GroundLinkForServiceFabricAndMultiServer) {
						var statusFragment = new ConnectorDashboardPanel(statusPanel, app, this.app);
						connList.Add(statusFragment);
					}
					else {
						// just a flat list
						connList.Add(statusPanel);
					}
#pragma warning restore CS0618
					
					bool anyOverflow = false;
					var panel = new DashboardFragment();
					statusPanel.InnerContent = panel;

					// Only extensions that can connect are counted. For connected ones, the time
					// of the last connect try is shown as the connection time.
					if (status.CanConnect)
					{
						if (!status.IsConnected)
						{
							offlines++;

							var discList = new DashboardContentCollection();
							panel.Add(discList);
							discList.Add(GetLabeledFuzzyDateContent(Strings.ProxyDashboard_DisconnectedAt, status.TimeOfDisconnect));
							// The last-attempt line is left out when that time is
							// DateTime.MinValue.
							if (status.TimeOfConnectTry != DateTime.MinValue)
							{
								discList.Add(GetLabeledFuzzyDateContent(Strings.ProxyDashboard_LastConnectAttempt, status.TimeOfConnectTry));
							}
							if (!string.IsNullOrEmpty(status.LastConnectionError))
							{
								discList.Add(new DashboardText(string.Format(Strings.GroundLink_LastError, status.LastConnectionError)));
							}
						}
						else
						{
							conns++;

							panel.Add(GetLabeledFuzzyDateContent(Strings.ProxyDashboard_ConnectedAt, 
								status.TimeOfConnectTry));
						}
					}

					if (status.IsConnected && status.Connections != null && status.Connections.Any())
					{
						// Per-connection details appear only if at least one server connection is
						// Initialized. Connections are sorted by name, and the wait icon takes
						// precedence over the offline icon, although both messages can show.
						if (status.ServerConnections.Any(s => s.State == ServerConnectionState.Initialized))
						{
							var customContent = "<div style=\"margin-top:4px;padding:6px 12px;border:1px solid #ccc;\" >";
							foreach (var conn in status.Connections.OrderBy(c => c.Value.Name))
							{
								string imgStyle = "vertical-align:baseline; margin-left:6px;";
								string img = "tiny_status_ok.png";
								if (conn.Value.HasStagedConfig)
								{
									img = "tiny_status_wait.png";
								}
								else if (!conn.Value.CanConnect)
								{
									img = "tiny_status_offline.png";
								}

								string more = "";
								string paddingStyle = "style=\"padding: 2px 0px;\"";
								if (conn.Value.HasStagedConfig)
								{
									more += "<div " + paddingStyle + ">" + Escape(Strings.GroundLink_StagedConfProxyMsg) + "</div>";
								}
								if (!conn.Value.CanConnect)
								{
									more += "<div " + paddingStyle + ">" + Escape(Strings.GroundLink_ConnectionDisabled) + "</div>";
								}

								customContent += "<div style=\"padding: 6px 6px;\"><div style=\"color: #000;\">"
									+ Escape(conn.Value.Name) + ImageHelper.ToDiv(img, 12, 12, imgStyle) + "</div>"
									+ more + "</div>";
							}
							customContent += "</div>";
							


							panel.Add(new DashboardCustomContent(customContent));
						}

					}

					// Checks run in order: overflow gives Warning, connected gives Ok, unable to
					// connect gives Neutral, and able to connect but disconnected gives Error.
					statusPanel.StatusSummary = new DomainStatusSummary();

					if (anyOverflow)
					{
						statusPanel.StatusSummary.Status = DomainStatus.Warning;
					}
					else if (status.IsConnected)
					{
						statusPanel.StatusSummary.Status = DomainStatus.Ok;
					}
					else if (!status.CanConnect)
					{
						statusPanel.StatusSummary.Status = DomainStatus.Neutral;
					}
					else
					{
						statusPanel.StatusSummary.Status = DomainStatus.Error;
					}
				}
			}

			// A warning placeholder keeps the section from being empty when no compatible
			// extension was listed.
			if (!connList.Any())
			{
				connList.Add(new DashboardPanel()
				{
					Title = Strings.GroundLink_NoRepoServices,
					StatusSummary = new DomainStatusSummary()
					{
						Status = DomainStatus.Warning
					}
				});
			}

			// With two connected and one offline extension the proxy shows Warning; with none
			// connected and one offline it shows Error plus the offline label. With no offline
			// extensions the earlier status stays.
			if (offlines > 0)
			{
				if (conns > 0)
				{
					proxyStatus.Status = DomainStatus.Warning;
				}
				else
				{
					proxyStatus.Status = DomainStatus.Error;

					proxyStatus.Label = Strings.GroundLink_OfflineStatus;
				}
			}

			if (incompatList.Count > 1)
			{
				dash.Contents.Add(incompatReposPanel);
			}

			return dash;
		}

		private string Escape(string content)
		{
			return SecurityElement.Escape(content);
		}


		private IDashboardContent GetLabeledFuzzyDateContent(string label, DateTime dateTime)
		{
			// Label and colon are escaped together; the date part is escaped inside
			// GetFuzzyDateContent and inserted as its XML string.
			return new DashboardCustomContent("<div>"
				+ "<span>" + Escape(label + ": ") + "</span>"
				+ GetFuzzyDateContent(dateTime).ToXmlString()
				+ "</div>");

		}

		private IDashboardContent GetFuzzyDateContent(DateTime dateTime)
		{
			// The time is converted to UTC before formatting, because the "R" format produces RFC
			// 1123 text labelled GMT without converting it.
			string absoluteTime = dateTime.ToUniversalTime().ToString("R");
			string fuzzyTime = FuzzyTime.GetFuzzyTimeAgo(dateTime);

			return new DashboardCustomContent($"<span title=\"{absoluteTime}\">{Escape(fuzzyTime)}</span>");
		}
	}
}
