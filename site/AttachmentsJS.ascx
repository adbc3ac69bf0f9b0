<%@ Control Language="C#" Inherits="wuc_AttachmentsJS" %>
<div id="attachments">
    <div><input type="file" name="attachment1" /></div>
</div>
<a href="#" onclick="addAttachment(); return false;">Attach another file</a>
