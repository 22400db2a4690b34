<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_CataLog_View" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="栏目" %>
<%@ Register Src="~/Admin/CMS/Catalog/ExtendUserControl.ascx" TagName="ExtendUserControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Operator %>栏目</h3>
    <asp:DetailsView ID="dvRole" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceCMS_Catalog" DataKeyNames="NodeID,NodeCode" OnDataBound="dvRole_DataBound">
        <Fields>
            <asp:BoundField DataField="NodeName" HeaderText="栏目名称" />
            <asp:TemplateField HeaderText="栏目编码">
                <ItemTemplate><%# Eval("NodeCode") %></ItemTemplate>
                <EditItemTemplate><asp:Label ID="LabelRoleCode" runat="server" Text='<%# Bind("NodeCode") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:Label ID="LabelRoleCode" runat="server" Text='<%# Bind("NodeCode") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Description" HeaderText="描述" />
            <asp:TemplateField HeaderText="排序号">
                <ItemTemplate><%# Eval("OrderNo") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlOrderNo" runat="server" SelectedValue='<%# Bind("OrderNo") %>'><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList></EditItemTemplate>
                <InsertItemTemplate><asp:DropDownList ID="ddlOrderNo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem></asp:DropDownList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate><%# Convert.ToInt32(Eval("State")) == 1 ? "启用" : "禁用" %></ItemTemplate>
                <EditItemTemplate><asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("State") %>'><asp:ListItem Value="1" Text="启用" /><asp:ListItem Value="0" Text="禁用" /></asp:RadioButtonList></EditItemTemplate>
                <InsertItemTemplate><asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="启用" Selected="True" /><asp:ListItem Value="0" Text="禁用" /></asp:RadioButtonList></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" Text="确定删除该栏目吗？" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" Text="保存" Visible="false" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" Text="添加" Visible="false" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" Text="添加" Visible="false" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" Text="删除" Visible="false" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="添加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" Text="保存" Visible="false" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" Text="删除" Visible="false" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <uc1:ExtendUserControl ID="ExtendUserControl1" runat="server" />
    <asp:ObjectDataSource ID="ObjectDataSourceCMS_Catalog" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.CMS.CatalogLogic"
        DataObjectTypeName="TALRENIX.LMS.BusinessEntities.CMS.Catalog" SelectMethod="GetNodeByID" InsertMethod="Save" UpdateMethod="Save" DeleteMethod="Remove"
        OnInserting="ObjectDataSourceSite_Role_Inserting" OnInserted="ObjectDataSourceCMS_Catalog_Inserted"
        OnUpdating="ObjectDataSourceSite_Role_Updating" OnUpdated="ObjectDataSourceCMS_Catalog_Updated"
        OnDeleting="ObjectDataSourceSite_Role_Deleting" OnDeleted="ObjectDataSourceCMS_Catalog_Deleted">
        <SelectParameters>
            <asp:QueryStringParameter Name="nodeID" QueryStringField="id" Type="Int32" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
