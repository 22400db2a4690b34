/*
 * A master page base whose virtual properties let derived templates supply a layout placeholder,
 * private stylesheets and header and footer navigators; the defaults switch each of these off.
 * During init it loads the user control whose path is stored in Page.Items["CurrentLayOut"] into
 * that placeholder. During pre-render it sets the form action to the site page URL, adds
 * stylesheet links, passes site navigation settings to the navigators, and styles web part zones
 * according to the display mode.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic;

namespace TALRENIX.LMS.WebBase
{
    public class CustomMasterPage : System.Web.UI.MasterPage
    {
        protected virtual PlaceHolder TemplateContentLayout { get { return null; } }
        protected virtual string[] TemplatePrivateCssItems { get { return new string[0]; } }
        public virtual IPersonalizableControlPolicy TemplateHeaderNavigator { get { return null; } }
        public virtual IPersonalizableControlPolicy TemplateFooterNavigator { get { return null; } }

        protected override void OnInit(EventArgs e)
        {
            // Both the stored path and an overriding placeholder are required, and the control is
            // added before base.OnInit runs.
            if (Page.Items["CurrentLayOut"] != null && TemplateContentLayout != null)
                TemplateContentLayout.Controls.Add(this.LoadControl(Page.Items["CurrentLayOut"].ToString()));
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            ((CustomForm)Page.Form).Action = PortalUtility.GetSitePageUrl(Request.RawUrl);

            foreach (string href in TemplatePrivateCssItems)
            {
                Literal literal = new Literal();
                // A leading "~" becomes WebUtility.AppPath, so "~/css/a.css" turns into the
                // application path followed by "/css/a.css"; the href is inserted as given inside
                // single quotes.
                literal.Text = string.Format("<link href='{0}' type='text/css' rel='stylesheet' />", href.Replace("~", WebUtility.AppPath));
                Page.Header.Controls.Add(literal);
            }

            // SiteSetting only exists on CustomPage, so other pages skip navigator setup entirely.
            if (Page is CustomPage)
            {
                CustomPage page = (CustomPage)Page;
                if(!String.IsNullOrEmpty(page.SiteSetting.HeaderNavigates) && TemplateHeaderNavigator != null)
                {
                    // The raw setting string goes in under the "txt_hidden" key before
                    // ApplyPolicy_Browse is called, so the policy sees the value.
                    TemplateHeaderNavigator.ControlParms["txt_hidden"] = page.SiteSetting.HeaderNavigates;
                    TemplateHeaderNavigator.ApplyPolicy_Browse();
                }
                if (!String.IsNullOrEmpty(page.SiteSetting.FooterNavigates) && TemplateFooterNavigator != null)
                {
                    TemplateFooterNavigator.ControlParms["txt_hidden"] = page.SiteSetting.FooterNavigates;
                    TemplateFooterNavigator.ApplyPolicy_Browse();
                }
            }
            // The manager is looked up in Page.Items by its type; if none is stored there, zone
            // styling is skipped.
            if (Page.Items.Contains(typeof(WebPartManager)))
            {
                WebPartManager webPartManager = (WebPartManager)Page.Items[typeof(WebPartManager)];
                // In Browse mode every zone gets the class "none"; any other mode styles only the
                // three named zones.
                if (webPartManager.DisplayMode.Name == "Browse")
                {
                    foreach (WebPartZone zone in webPartManager.Zones)
                    {
                        zone.CssClass = "none";
                    }
                }
                else
                {
                    // One variable is reused for the three lookups, and a zone that is not found
                    // is left unstyled.
                    WebPartZoneBase zone = null;
                    zone = webPartManager.Zones["WebPartLeft"];
                    if (zone != null)
                    {
                        zone.CssClass = "WebPartZoneBodyLeftMain";
                        zone.HeaderStyle.CssClass = "WebPartZoneBodyLeftTitle";
                    }
                    zone = webPartManager.Zones["WebPartMiddle"];
                    if (zone != null)
                    {
                        zone.CssClass = "WebPartZoneBodyMiddleMain";
                        zone.HeaderStyle.CssClass = "WebPartZoneBodyMiddleTitle";
                    }
                    zone = webPartManager.Zones["WebPartRight"];
                    if (zone != null)
                    {
                        zone.CssClass = "WebPartZoneBodyRightMain";
                        zone.HeaderStyle.CssClass = "WebPartZoneBodyRightTitle";
                    }
                }
            }
            base.OnPreRender(e);
        }
    }
}
