<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Configuration error</title></head>
<body>
    <h3>The application is not configured correctly</h3>
    <ul>
    <% foreach (string error in (System.Collections.Generic.List<string>)Application["Error"]) { %>
        <li><%= Server.HtmlEncode(error) %></li>
    <% } %>
    </ul>
</body>
</html>
