<%@ Page Language="C#" Inherits="GARTANO.WopiHost" %>
<%-- The office web client's host page in its plainest working form: a form that posts the access token to the
     client's action URL into the frame. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title></title><link rel="shortcut icon" href="<%= HttpUtility.HtmlAttributeEncode(FavIcon) %>" /></head>
<body>
  <form id="office_form" name="office_form" target="office_frame" action="<%= HttpUtility.HtmlAttributeEncode(ActionURL()) %>" method="post">
    <input name="access_token" value="<%= HttpUtility.HtmlAttributeEncode(AccessToken()) %>" type="hidden" />
  </form>
  <iframe id="office_frame" name="office_frame" title="Office"></iframe>
  <script>document.getElementById('office_form').submit();</script>
</body>
</html>
