/*
 * A design-time string converter that lists, in the property grid, the sorted IDs of every Button,
 * LinkButton and ImageButton on the design surface while still accepting any typed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

namespace TALRENIX.LMS.Controls.Public
{
	public class SubmitableControlConvertor : System.ComponentModel.StringConverter
	{
        //List the controls to listbox in the properties panel   
        private object[] GetControls(IContainer container)
        {
            ComponentCollection comArray = container.Components;
            ArrayList sWebControlListBox = new ArrayList();
            foreach (IComponent com in comArray)
            {
                // LinkButton and ImageButton do not derive from Button, so each type is tested
                // separately. Components without an ID are skipped.
                if (com is Button || com is LinkButton || com is ImageButton)
                {
                    Control control = (Control)com;
                    if (control.ID != null && control.ID.Length > 0)
                    { 
                        sWebControlListBox.Add(string.Copy(control.ID)); 
                    }
                }
            }
            sWebControlListBox.Sort(Comparer.Default);  //Sort the item  

            return sWebControlListBox.ToArray();
        }
        //Can passing the parameter must be one of the items  

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Without a designer context or container there is nothing to list, so null is
            // returned.
            if (context != null && context.Container != null)
            {
                object[] s = GetControls(context.Container);
                if (s != null)
                {
                    return new StandardValuesCollection(s);
                }
            }
            return null;
        }
        // Can't passing the parameter must be one of the items  
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning false makes the list a suggestion only, so a typed ID that is not in the
            // list is still accepted.
            return false;
        }
        //Have it choice  
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
	}
}
