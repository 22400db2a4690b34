/*
 * Code-behind page whose constructor and load handler are both empty.
 */
using System;
using System.Web.UI;

public partial class Address_AddIndex : System.Web.UI.Page
{
    public Address_AddIndex()
    {

    }
    protected void Page_Load(object sender, EventArgs e)
    {
         
    }

}
