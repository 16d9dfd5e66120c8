<%@ Page Language="C#" Inherits="GARTANO.login" %>
<%-- The login page in its plainest working form: the error of a failed login, the values the browser client logs in
     with (target vault, where to go after the login, the CSRF token) and the fields it reads the credentials from. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>Login</title></head>
<body>
  <form id="frmClose" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" EnablePageMethods="true" />
    <div id="loginError" class="<%= showError == "true" ? "error" : "hidden" %>"><%= errorMessageAsHtmlEncoded %></div>
    <input type="text" id="username" name="username" />
    <input type="password" id="password" name="password" />
    <input type="hidden" id="targetVault" value="<%= HttpUtility.HtmlAttributeEncode(targetVault) %>" />
    <input type="hidden" id="vaultFromUrl" value="<%= HttpUtility.HtmlAttributeEncode(VaultFromUrl) %>" />
    <input type="hidden" id="targetSiteAfterLogin" value="<%= HttpUtility.HtmlAttributeEncode(targetSiteAfterLogin) %>" />
    <input type="hidden" id="isRedirectToOpenfile" value="<%= HttpUtility.HtmlAttributeEncode(IsRedirectToOpenfile) %>" />
    <input type="hidden" id="gartano-csrftoken" value="<%= HttpUtility.HtmlAttributeEncode(gartano_csrf_token) %>" />
  </form>
</body>
</html>
