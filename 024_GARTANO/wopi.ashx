<%@ WebHandler Language="C#" Class="GARTANO.wopi" %>
