<%@ Page Language="C#" Inherits="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Error</title></head>
<body>
<form id="form1" runat="server">
    <h3><asp:Label ID="Label2" runat="server" Text="The request could not be completed." /></h3>
    <p><asp:Label ID="lblErrMsg" runat="server" /></p>
    <p><asp:Label ID="lblTechError0" runat="server" /></p>
    <a href="sendmail.aspx">Back</a>
</form>
</body>
</html>
