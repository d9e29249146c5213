using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BRIRAVAN.Panels
{
    /// <summary>Lets the designer drop controls into a MainPanel's WorkingArea.</summary>
    public class MainPanelDesigner : ParentControlDesigner
    {
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            EnableDesignMode(((MainPanel)component).WorkingArea, "WorkingArea");
        }
    }
}
