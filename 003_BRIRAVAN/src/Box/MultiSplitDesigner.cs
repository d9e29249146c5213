#define MULTI_SPLIT_CONTAINER

#if MULTI_SPLIT_CONTAINER

using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BRIRAVAN.Box
{
    public class MultiSplitDesigner : ParentControlDesigner
    {
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            MultiSplitContainer pContainer = (MultiSplitContainer)component;

            EnableDesignMode(pContainer.WorkingArea1, "WorkingArea1");
            EnableDesignMode(pContainer.WorkingArea2, "WorkingArea2");
            EnableDesignMode(pContainer.WorkingArea3, "WorkingArea3");
            EnableDesignMode(pContainer.WorkingArea4, "WorkingArea4");
            EnableDesignMode(pContainer.WorkingArea5, "WorkingArea5");
            EnableDesignMode(pContainer.WorkingArea6, "WorkingArea6");
            EnableDesignMode(pContainer.WorkingArea7, "WorkingArea7");
            EnableDesignMode(pContainer.WorkingArea8, "WorkingArea8");
        }

        public override bool CanParent(Control control)
        {
            return (control != null);
        }

        public override bool CanParent(ControlDesigner controlDesigner)
        {
            if ((controlDesigner != null) && (controlDesigner.Control != null))
                return true;
            else
                return false;
        }
    }
}

#endif
