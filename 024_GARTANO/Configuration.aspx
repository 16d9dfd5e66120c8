<%@ Page Language="C#" Inherits="GARTANO.Configuration" %>
<%-- The site's configuration page in its plainest working form: it opens only from an allowed address for a system
     administrator or a vault administrator the vault lets in; others are logged out and sent to the login page. --%>
<%
    if (!IsInSubnet())
        LogoutInvalidSession(false, true);
    IsSystemAdministrator = CheckForSystemAdministrator();
    IsVaultAdministrator = CheckForVaultAdministrator();
    if (!IsSystemAdministrator && !IsVaultAdministrator)
        LogoutInvalidSession(true, false);
%>
<!DOCTYPE html>
<html>
<head><title>Configuration</title></head>
<body>
  <input type="hidden" id="gartano-csrftoken" value="<%= HttpUtility.HtmlAttributeEncode(gartano_csrf_token) %>" />
  <input type="hidden" id="isSystemAdministrator" value="<%= IsSystemAdministrator %>" />
  <input type="hidden" id="isVaultAdministrator" value="<%= IsVaultAdministrator %>" />
</body>
</html>
