<%@ Page Language="C#" Inherits="AddressBookUsers" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Address book</title></head>
<body>
<form id="form2" runat="server">
    <asp:Label ID="noUsersMsg" runat="server" Visible="false" Text="There are no users in your address book." />
    <asp:DataList ID="AddressBookDataList" runat="server">
        <ItemTemplate>
            <asp:HyperLink ID="emailAddress" runat="server" NavigateUrl="#" Text='<%# Eval("Email") %>' />
        </ItemTemplate>
    </asp:DataList>
    <asp:LinkButton ID="CloseButton" runat="server" Text="Close" OnClientClick="self.parent.tb_remove(''); return false;" />
</form>
</body>
</html>
