<%@ Control Language="C#" Inherits="wuc_ToggleButton" %>
<asp:LinkButton ID="Button1" runat="server" OnClick="Button1_Click" />
