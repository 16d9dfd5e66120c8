<%@ Page Language="C#" Inherits="GARTANO.WopiEnded" %>
<%-- The page shown when an office web client's session ends, in its plainest working form. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body><p><%= HttpUtility.HtmlEncode(WopiTitle()) %></p></body>
</html>
