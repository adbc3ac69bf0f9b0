<%@ Page Language="C#" Inherits="AjaxPage" %>
<%@ Register TagPrefix="uc" TagName="ToggleButton" Src="~/ToggleButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="EmailTextBox" Src="~/EFTEmailTextBox.ascx" %>
<%@ Register TagPrefix="uc" TagName="Attachments" Src="~/AttachmentsJS.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Send files</title>
    <script type="text/javascript" src="js/webmail.js"></script>
    <script type="text/javascript">
        var pathImage = '<asp:Literal ID="pathImage" runat="server" />';
        var modalValidationCode = '<asp:Literal ID="modalValidationCode" runat="server" Text="0" />';
    </script>
</head>
<body onload="checkValidationCode(modalValidationCode);">
<form id="form1" runat="server" enctype="multipart/form-data">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:Panel ID="TrialPanel" runat="server" Visible="false" CssClass="trial">
                <asp:Image ID="ImageInfo" runat="server" ImageUrl="~/App_Themes/Default/images/info.gif" AlternateText="Trial" />
                <asp:Label ID="TrialLabel" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <table>
        <tr>
            <td><asp:Label ID="Label1" runat="server" Text="From..." AssociatedControlID="FromTextBox" /></td>
            <td><asp:TextBox ID="FromTextBox" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:LinkButton ID="ToButton" runat="server" Text="To..." OnClientClick="tb_show('addressbookusers.aspx?insertInto=ToTextBox_emailTextBox'); return false;" /></td>
            <td><uc:EmailTextBox ID="ToTextBox" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
                <asp:LinkButton ID="CcButton" runat="server" Text="Cc..." Visible="false" OnClientClick="tb_show('addressbookusers.aspx?insertInto=CcTextBox_emailTextBox'); return false;" />
            </ContentTemplate></asp:UpdatePanel></td>
            <td><asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
                <uc:EmailTextBox ID="CcTextBox" runat="server" Visible="false" />
            </ContentTemplate></asp:UpdatePanel></td>
        </tr>
        <tr>
            <td><asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                <asp:LinkButton ID="BccButton" runat="server" Text="Bcc..." Visible="false" OnClientClick="tb_show('addressbookusers.aspx?insertInto=BccTextBox_emailTextBox'); return false;" />
            </ContentTemplate></asp:UpdatePanel></td>
            <td><asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
                <uc:EmailTextBox ID="BccTextBox" runat="server" Visible="false" />
            </ContentTemplate></asp:UpdatePanel></td>
        </tr>
        <tr>
            <td><asp:Label ID="Subject" runat="server" Text="Subject:" AssociatedControlID="SubjectTextBox" /></td>
            <td><asp:TextBox ID="SubjectTextBox" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label2" runat="server" Text="Attachments:" /></td>
            <td><uc:Attachments ID="AttachmentsJS1" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="Label3" runat="server" Text="Notes:" AssociatedControlID="NotesTextBox" /></td>
            <td><asp:TextBox ID="NotesTextBox" runat="server" TextMode="MultiLine" /></td>
        </tr>
    </table>
    <uc:ToggleButton ID="ShowCcandBccToggleButton" runat="server" Text1="Show Cc/Bcc" Text2="Hide Cc/Bcc" OnClick="ShowCcandBccToggleButton_Click" />
    <uc:ToggleButton ID="AllowUploadsToggleButton" runat="server" Text1="Allow Uploads: off" Text2="Allow Uploads: on" />
    <uc:ToggleButton ID="SendmeCopyToggleButton" runat="server" Text1="Send me copy: off" Text2="Send me copy: on" />
    <asp:LinkButton ID="SendButton" runat="server" Text="Send" OnClick="SendButton_Click" />
    <asp:LinkButton ID="HelpButton" runat="server" Text="Help" OnClientClick="tb_show('help.aspx'); return false;" />
    <div id="progressBar" style="display:none"></div>
</form>
</body>
</html>
