/*
 * Edits which site environments of a chosen type a role is linked to, using a one-level checkable
 * TreeView under a fixed root. ddlEnvironmentType_SelectedIndexChanged builds the list: a role
 * with no parent sees every environment of the type, other roles only those their parent role
 * holds, and entries the current role already has are checked. Each entry's Value is
 * "envid:EnvironmentID:RoleEnvironmentID", with 0 as the second number when no link exists. On
 * save, LoadSelectedRole turns changed check states into add or delete commands that btnSave_Click
 * applies before rebuilding the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.Site;


public class Admin_Role_Environment_Default : TALRENIX.LMS.WebBase.BasePage {
    protected DropDownList ddlEnvironmentType;
    protected Admin_Controls_RoleTree RoleTree1;
    protected TreeView lsMember;
    protected Button btnSave;

    /// <summary>
    /// Created without a manager; Manager is set to the parent role and then the current role
    /// before each GetAllMembers call.
    /// </summary>
    private RoleEnvironmentRelationLogic roleEnvironmentRelationManager = new RoleEnvironmentRelationLogic(null);
    private static RoleLogic roleLogic = new RoleLogic();
    private static Site_EnvironmentLogic environmentLogic = new Site_EnvironmentLogic();
    private List<RoleEnvironmentCommand> selectedRoles = new List<RoleEnvironmentCommand>();

    protected void Page_Load(object sender, EventArgs e) {
        // The type list is bound only on the first request; postbacks keep the selection through
        // view state.
        if (!Page.IsPostBack) {
            ddlEnvironmentType.DataSource = new TALRENIX.LMS.BusinessLogic.Site.Site_EnvironmentTypeLogic().GetAll();
            ddlEnvironmentType.DataTextField = "TypeName";
            ddlEnvironmentType.DataValueField = "TypeCode";
            ddlEnvironmentType.DataBind();
        }
        lsMember.Attributes.Add("onclick", "CheckEvent()");
    }

    private void SelectTreeNode(TreeNode node) {
        node.Checked = true;
        if (node.Parent != null) {
            SelectTreeNode(node.Parent);
        }
    }

    /// <summary>
    /// Reads only the direct children of the first top-level node, since the list is one level
    /// deep. Checked with ID 0 queues add, unchecked with a nonzero ID queues delete, other
    /// combinations queue nothing.
    /// </summary>
    private void LoadSelectedRole() {
        foreach (TreeNode node in lsMember.Nodes[0].ChildNodes) {
            if (node.Value.StartsWith("envid")) {
                string[] values = node.Value.Split(":".ToCharArray());
                RoleEnvironment roleEnvironment = new RoleEnvironment();
                roleEnvironment.EnvironmentID = Convert.ToInt32(values[1]);
                // "envid:7:42" gives EnvironmentID 7 and RoleEnvironmentID 42; "envid:7:0" means
                // not yet linked.
                roleEnvironment.RoleEnvironmentID = Convert.ToInt32(values[2]);
                roleEnvironment.CreateTime = DateTime.Now;
                roleEnvironment.Creator = TALRENIX.LMS.WebBase.WebSession.Administrator.LoginName;
                roleEnvironment.RoleID = RoleTree1.CurrentRoleID;
                RoleEnvironmentCommand roleEnvironmentCommand = new RoleEnvironmentCommand();
                roleEnvironmentCommand.m_RoleEnvironment = roleEnvironment;
                if (node.Checked && roleEnvironment.RoleEnvironmentID == 0) {
                    roleEnvironmentCommand.m_Command = "add";
                } else if (node.Checked == false && roleEnvironment.RoleEnvironmentID > 0) {
                    roleEnvironmentCommand.m_Command = "delete";
                }

                if (!string.IsNullOrEmpty(roleEnvironmentCommand.m_Command)) {
                    this.selectedRoles.Add(roleEnvironmentCommand);
                }
            }
        }
    }

    private class RoleEnvironmentCommand {
        public RoleEnvironment m_RoleEnvironment;

        public string m_Command;
    }

    protected void btnSave_Click(object sender, EventArgs e) {
        TALRENIX.LMS.BusinessEntities.Security.Role role = new Role();
        role.RoleID = RoleTree1.CurrentRoleID;
        roleEnvironmentRelationManager.Manager = role;
        // LoadSelectedRole does not use the manager; it only has to be set before the Associate
        // and ReleaseAssociate calls.
        LoadSelectedRole();
        foreach (RoleEnvironmentCommand roleEnvironmentCommand in this.selectedRoles) {
            if (roleEnvironmentCommand.m_Command == "add") {
                roleEnvironmentRelationManager.Associate(roleEnvironmentCommand.m_RoleEnvironment);
            }
            if (roleEnvironmentCommand.m_Command == "delete") {
                roleEnvironmentRelationManager.ReleaseAssociate(roleEnvironmentCommand.m_RoleEnvironment);
            }
        }
        // Rebuilding refreshes each entry's RoleEnvironmentID so the next save compares against
        // the links just written.
        ddlEnvironmentType_SelectedIndexChanged(sender, e);
        TALRENIX.LMS.WebBase.JsUtility.MessageBox("保存完成！", this);
    }

    protected void lsManager_SelectedNodeChanged(object sender, EventArgs e) {
        ddlEnvironmentType_SelectedIndexChanged(sender, e);
    }

    protected void ddlEnvironmentType_SelectedIndexChanged(object sender, EventArgs e) {
        lsMember.Nodes.Clear();
        // Doubles single quotes because the value goes inside a quoted filter string, e.g. O'X
        // becomes O''X; GetAllEnvironments below receives the unescaped value.
        string environmentType = ddlEnvironmentType.SelectedValue.Replace("'", "''");
        // With no parent, the parent query runs for the current role itself; its result is only
        // used when a parent exists.
        TALRENIX.LMS.BusinessEntities.Security.Role by = new TALRENIX.LMS.BusinessEntities.Security.Role();
        by.RoleID = RoleTree1.ParentRoleID == 0 ? RoleTree1.CurrentRoleID : RoleTree1.ParentRoleID;
        roleEnvironmentRelationManager.Manager = by;
        RoleEnvironment[] parentRoleEnvironments = (RoleEnvironment[])roleEnvironmentRelationManager.GetAllMembers(string.Format(" and Type='{0}'", environmentType));
        by.RoleID = RoleTree1.CurrentRoleID;
        roleEnvironmentRelationManager.Manager = by;
        RoleEnvironment[] roleEnvironments = (RoleEnvironment[])roleEnvironmentRelationManager.GetAllMembers(string.Format(" and Type='{0}'", environmentType));
        TreeNode node = new TreeNode();
        node.Text = "全部";
        node.Expanded = true;
        // Root roles choose from all environments of the type; other roles from their parent's
        // links, each named through its own GetEnvironmentByID call.
        if (RoleTree1.ParentRoleID == 0) {
            TALRENIX.LMS.BusinessEntities.Security.IEnvironment[] lsEnvironments = environmentLogic.GetAllEnvironments(ddlEnvironmentType.SelectedValue);
            foreach (IEnvironment env in lsEnvironments)
            {
                RoleEnvironment roleEnvironment = Array.Find(roleEnvironments, delegate (RoleEnvironment obj) {
                    return (env.ID == obj.EnvironmentID);
                });
                if (roleEnvironment != null) {
                    TreeNode tempNode = new TreeNode(env.Name, string.Format("envid:{0}:{1}", env.ID, roleEnvironment.RoleEnvironmentID));
                    tempNode.Checked = true;
                    node.ChildNodes.Add(tempNode);
                } else {
                    node.ChildNodes.Add(new TreeNode(env.Name,
                    string.Format("envid:{0}:0", env.ID)));
                }
            }
        } else {
            foreach (RoleEnvironment env in parentRoleEnvironments)
            {
                RoleEnvironment roleEnvironment = Array.Find(roleEnvironments, delegate (RoleEnvironment obj) {
                    return (env.EnvironmentID == obj.EnvironmentID);
                });
                if (roleEnvironment != null) {
                    TreeNode tempNode = new TreeNode(environmentLogic.GetEnvironmentByID(env.EnvironmentID).Name,
                        string.Format("envid:{0}:{1}", env.EnvironmentID, roleEnvironment.RoleEnvironmentID));
                    tempNode.Checked = true;
                    node.ChildNodes.Add(tempNode);
                } else {
                    node.ChildNodes.Add(new TreeNode(environmentLogic.GetEnvironmentByID(env.EnvironmentID).Name,
                    string.Format("envid:{0}:0", env.EnvironmentID)));
                }

            }
        }
        // With no entries nothing is shown and saving is turned off.
        if (node.ChildNodes.Count > 0) {
            lsMember.Nodes.Add(node);
            btnSave.Enabled = true;
        } else {
            btnSave.Enabled = false;
        }
        // An administrator cannot save the role mapped to their own account unless it is a system
        // admin role; a tooltip message is set.
        if (RoleTree1.CurrentRoleID == TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.RoleID && !TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.IsSysAdminRole) {
            btnSave.Enabled = false;
            btnSave.ToolTip = "当前角色自身不能修改，须由父角色修改！";
        }
    }
}
