<%@ Page Language="C#" Inherits="GARTANO.Report" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<%-- The report page in its plainest working form: the report viewer of the report server's report the query names
     (server, path), and the error of a request that names none. --%>
<!DOCTYPE html>
<html>
<head><title>Report</title></head>
<body>
  <form runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="error" runat="server"></div>
    <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
  </form>
</body>
</html>
