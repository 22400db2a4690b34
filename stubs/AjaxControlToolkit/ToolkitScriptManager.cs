// Small stand-in for the AjaxControlToolkit package, which no registry serves. The toolkit's script
// manager is the page's ScriptManager (the UpdatePanels of the pages need one); the plain controls
// of this stand-in bring no scripts of their own for it to combine.
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// The script manager of a page that uses the toolkit's controls.
    /// </summary>
    public class ToolkitScriptManager : ScriptManager
    {
    }
}
