<%@ Page Language="C#" Inherits="help" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Help</title></head>
<body>
<form id="form1" runat="server">
    <h3>Help</h3>
    <p>Enter your address in From, the recipients in To (and Cc/Bcc), attach files and press Send.
    The recipients get an email with the name and password of a temporary account that holds the files.
    Allow Uploads lets them send files back; Send me copy sends you a copy of the email.</p>
</form>
</body>
</html>
