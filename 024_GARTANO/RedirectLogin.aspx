<%@ Page Language="C#" Inherits="GARTANO.RedirectLogin" %>
<%-- Where the master page sends a caller who is not logged in, in its plainest working form: on to the login page with
     the address to return to. --%>
<!DOCTYPE html>
<html>
<head><title>Login</title></head>
<body>
  <form id="form1" runat="server">
    <a id="loginLink" href="login.aspx?<%= HttpUtility.HtmlAttributeEncode(redirectURLWithUriEncodedValue) %>">login.aspx</a>
    <script>window.location.replace(document.getElementById('loginLink').href);</script>
  </form>
</body>
</html>
