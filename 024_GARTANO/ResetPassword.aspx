<%@ Page Language="C#" Inherits="GARTANO.ResetPassword" %>
<%-- The password reset request page in its plainest working form: the controls its code-behind fills and reads. --%>
<!DOCTYPE html>
<html>
<head><title>Password reset</title></head>
<body>
  <form id="formResetPassword" runat="server">
    <asp:Table ID="tblResetPassword" runat="server">
      <asp:TableRow ID="mfilesLogo" runat="server"><asp:TableCell /></asp:TableRow>
      <asp:TableRow ID="forgotPasswordTitle" runat="server"><asp:TableCell><asp:Literal ID="litTitle" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell><asp:Literal ID="litInstructions" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="rowUsername" runat="server"><asp:TableCell><asp:Label ID="lblUsername" runat="server" AssociatedControlID="txtUsername" />
        <asp:TextBox ID="txtUsername" runat="server" /><asp:Literal ID="litEnteredUsername" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="rowOr" runat="server"><asp:TableCell><asp:Literal ID="litOr" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="rowEmail" runat="server"><asp:TableCell><asp:Label ID="lblEmailAddress" runat="server" AssociatedControlID="txtEmailAddress" />
        <asp:TextBox ID="txtEmailAddress" runat="server" /><asp:Literal ID="litEnteredEmailAddress" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="resetbutton" runat="server"><asp:TableCell><asp:Button ID="btnResetPassword" runat="server" OnClick="ResetPassword_Click" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </form>
</body>
</html>
