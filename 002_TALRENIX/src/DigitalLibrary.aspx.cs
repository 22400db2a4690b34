/*
 * Page code-behind whose load handler is empty, so the page runs no server-side logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class DigitalLibrary : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
