<%@ Page Language="C#" Inherits="ErrorPopup" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Error</title></head>
<body>
<form id="form1" runat="server">
    <h3><asp:Label ID="errorTitle" runat="server" Text="System Error" /></h3>
    <p><asp:Label ID="errorMessage" runat="server" /></p>
    <asp:ImageButton ID="OKButton" runat="server" ImageUrl="~/App_Themes/Default/images/ok.gif" AlternateText="OK" OnClientClick="self.parent.tb_remove(''); return false;" />
</form>
</body>
</html>
