/*
 * Decorates a dashboard panel with the ground link connection state. Generate reads one status
 * snapshot, may add a launch command to the wrapped panel, and lets that panel render. It then
 * edits the rendered fragment. With no server connections, the status span becomes a click target
 * for the same command; otherwise the span is replaced by one clickable icon per non-ignored
 * connection, and a connected-of-total line is added to the command bar. Nothing is added when the
 * status says connecting isn't possible.
 */
using CyviRel.ExternalConnectorHost.UIDashboards;
using CyviRel.VAF.Configuration.Domain.Dashboards;
using CyviRelAPI;
using System;
using System.Linq;
using System.Xml;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
    class ConnectorDashboardPanel : IDashboardContent
    {
        private DashboardPanel wrappedPanel;
        private GroundApplicationExtension groundAppExt;
        private GroundAgentApplication app;

        public ConnectorDashboardPanel(DashboardPanel connectorPanel, GroundApplicationExtension groundAppExt, GroundAgentApplication app)
        {
            if (connectorPanel == null)
                throw new ArgumentNullException(nameof(connectorPanel));
            if (groundAppExt == null)
                throw new ArgumentNullException(nameof(groundAppExt));
            if (app == null)
                throw new ArgumentNullException(nameof(app));
            this.wrappedPanel = connectorPanel;
            this.groundAppExt = groundAppExt;
            this.app = app;
            
        }

        public XmlDocumentFragment Generate(XmlDocument xml)
        {
            var status = default(GroundLinkStatusInfo);
            status = this.groundAppExt.GetStatus();

            // The command goes into the panel's own command list, so it is part of the markup the
            // wrapped Generate call produces below.
            if (status.ServerConnections != null && status.CanConnect)
            {
                var dcmd = app.GetLaunchServerConnectionsDashboardCommand(this.groundAppExt);
                this.wrappedPanel.Commands.Add(new DashboardDomainCommand()
                {
                    Style = DashboardCommandStyle.RegularLinkButton,
                    Title = dcmd.DisplayName,
                    DomainCommandID = dcmd.ID
                });
            }

            var result = wrappedPanel.Generate(xml);

            
            // Statusnya, dibikin pencet-pencetnya
            if (status.CanConnect)
            {
                var dcmd = app.GetLaunchServerConnectionsDashboardCommand(this.groundAppExt);

                // Takes the first span inside the status div; the XPath is relative to the
                // fragment's top-level div.
                var statusElement = (XmlElement)result.SelectNodes("div/div[@class=\"status\"]/span")[0];
                if (status.ServerConnections == null || status.ServerConnections.Length < 1)
                {
                    DashboardHelper.AddRunDomainCommandBehavior(statusElement, dcmd.ID);
                    DashboardHelper.AddStyle(statusElement, "cursor", "pointer");
                }
                else
                {
                    // Total counts only non-ignored connections, while connected counts every
                    // connected one: A connected, B offline and C ignored and offline give 1 of 2.
                    var totalCount = status.ServerConnections.Count(s => !s.Ignore);
                    var connectedCount = status.ServerConnections.Count(s => s.IsConnected);

                    var statusText = string.Format(CyviRel.ExternalConnectorHost.Strings.GroundLink_ServerConnectionStatus_Desc, connectedCount, totalCount);

                    var parent = (XmlElement)statusElement.ParentNode;
                    // The original status span is removed, and the tooltip moves to its parent,
                    // which then holds the icons.
                    parent.RemoveChild(statusElement);
                    parent.SetAttribute("title", statusText);
                    foreach (var connection in status.ServerConnections)
                    {
                        if (connection.Ignore)
                            continue;
                        var forResource = default(string);
                        // The first matching case wins. The icon shows waiting when the connection
                        // is initializing or the whole link is connecting, then error for a
                        // non-empty last error message or a license error, then ok when connected,
                        // and otherwise offline. A connected connection that has an error message
                        // still shows the error icon.
                        if (connection.Initializing || status.Connecting == true)
                        {
                            forResource = "server_waiting.png";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(connection.LastErrorMessage))
                            {
                                forResource = "server_error.png";
                            }
                            else if (connection.LicenseStatus == MFApplicationLicenseStatus.MFApplicationLicenseStatusLicenseError)
                            {
                                forResource = "server_error.png";
                            }
                            else if (connection.IsConnected)
                            {
                                forResource = "server_ok.png";
                            }
                            else
                            {
                                forResource = "server_offline.png";
                            }
                        }
                        // The image is embedded as a data URI in a CSS background, so each span is
                        // a fixed 16 by 24 pixel box whose only text is one space.
                        var imageNode = ImageHelper.GetDataUriForResource(forResource);
                        var newSpanNode = xml.CreateElement("span");
                        newSpanNode.InnerText = " ";
                        parent.AppendChild(newSpanNode);
                        DashboardHelper.AddStyle(newSpanNode, "display", "inline-block");
                        DashboardHelper.AddStyle(newSpanNode, "height", "24px");
                        DashboardHelper.AddStyle(newSpanNode, "width", "16px");
                        DashboardHelper.AddStyle(newSpanNode, "margin", "1px");
                        DashboardHelper.AddStyle(newSpanNode, "background", "url('" + imageNode + "') no-repeat;");
                        DashboardHelper.AddStyle(newSpanNode, "cursor", "pointer");

                        DashboardHelper.AddRunDomainCommandBehavior(newSpanNode, dcmd.ID);
                        newSpanNode.SetAttribute("title", connection.ServerId.Substring(1, 8)); 
                    }
                    // The summary is appended as a command element inside the first command-bar
                    // span.
                    var commandBarElement = (XmlElement)result.SelectNodes("div/div/span[@class=\"command-bar\"]")[0];
                    var statusTextElement = xml.CreateElement("div");
                    statusTextElement.SetAttribute("class", "command");
                    statusTextElement.InnerText = statusText;
                    commandBarElement.AppendChild(statusTextElement);
                }


            }
            return result;
        }

    }
}
