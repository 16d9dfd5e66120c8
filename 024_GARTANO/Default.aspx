<%@ Page Language="C#" MasterPageFile="~/GARTANOMaster.Master" Inherits="GARTANO.Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server" />
