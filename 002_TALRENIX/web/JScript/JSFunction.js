// JSFunction.js: the choice of a chat plan's teachers (Admin/Chat/Controls/ChatPlanEdit.ascx). Its 选择 links call
// AddMasterTeacher and AddOtherTeachers, which open the choice window, Admin/Chat/FindTeacher.aspx (a radio a teacher for
// the master teacher; check boxes for the other teachers, the master teacher left out); its 确定 calls ReturnTeachers,
// which puts the chosen login names into the text box and their IDs into the hidden field that the control reads.
var JSFunctionRoot = document.currentScript ? document.currentScript.src.replace(/\/JScript\/JSFunction\.js.*$/, '') : '';

function OpenTeacherChoice(query, textBox, hiddenID) {
    window.TeachersChosen = function (loginNames, ids) {
        textBox.value = loginNames;
        document.getElementById(hiddenID).value = ids;
    };
    window.open(JSFunctionRoot + '/Admin/Chat/FindTeacher.aspx?' + query, 'FindTeacher', 'width=600,height=450,scrollbars=yes,resizable=yes');
}

function AddMasterTeacher(masterTeacher) {
    OpenTeacherChoice('RadioMode=1', masterTeacher, 'txtMasterTeacherID');
}

function AddOtherTeachers(masterTeacher, otherTeachers) {
    OpenTeacherChoice('filter=' + encodeURIComponent(masterTeacher.value), otherTeachers, 'txtOtherTeacherIDs');
}

function ReturnTeachers() {
    var loginNames = [], ids = [], inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].checked && inputs[i].getAttribute('userid') != null) {
            loginNames.push(inputs[i].getAttribute('loginname'));
            ids.push(inputs[i].getAttribute('userid'));
        }
    }
    window.opener.TeachersChosen(loginNames.join(','), ids.join(','));
    window.close();
}
