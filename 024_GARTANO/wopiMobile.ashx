<%@ WebHandler Language="C#" Class="GARTANO.wopiMobile" %>
