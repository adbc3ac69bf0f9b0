<%@ Page Language="C#" Inherits="AccessDenied" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Access denied</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Image ID="Image2" runat="server" ImageUrl="~/App_Themes/Default/images/info.gif" AlternateText="Access denied" />
            <asp:Label ID="accessDeniedMsg" runat="server" Text="Access denied: you are not a member of a group that may send files." />
        </ContentTemplate>
    </asp:UpdatePanel>
</form>
</body>
</html>
