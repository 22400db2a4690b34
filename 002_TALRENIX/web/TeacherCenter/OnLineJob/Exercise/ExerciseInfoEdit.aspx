<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_ExerciseInfoEdit" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/ExerciseInfoEdit.ascx" TagName="ExerciseInfoEdit" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ExerciseInfoEdit ID="ExerciseInfoEdit1" runat="server" />
    </form>
</body>
</html>
