<%@ Control Language="C#" Inherits="wuc_AttachmentsJS" %>
<%-- File inputs are added on the client, one per file, so a send without files posts none. --%>
<div id="attachments"></div>
<a id="attachFile" href="#" onclick="addAttachment(); return false;">Attach a file</a>
