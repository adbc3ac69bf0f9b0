<%@ Control Language="C#" Inherits="wuc_EFTEmailTextBox" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:TextBox ID="emailTextBox" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
