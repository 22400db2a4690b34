<%@ Control Language="C#" AutoEventWireup="true" Inherits="Editor_Editor" %>
<script type="text/javascript">
    function initText(text) { document.getElementById('edit').value = text; }
</script>
<textarea id="edit" name="edit" rows="12" cols="80" style="width:100%;height:<%= EditorHeight %>px"></textarea>
<div style="display:<%= IsFileShow %>"><a href="#" onclick="window.open('<%= BasePath %>/upload.aspx?Filetype=FileAttachment', '', 'width=400,height=150'); return false;">上传附件</a></div>
<asp:TextBox ID="txtVal" runat="server" />
<asp:CustomValidator ID="CustomValidator1" runat="server" OnServerValidate="CustomValidator1_ServerValidate" />
