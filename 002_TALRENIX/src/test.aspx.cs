/*
 * Page code-behind whose load handler is empty, so it runs no server-side logic.
 */
using System;

public partial class test : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
