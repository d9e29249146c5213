/*
 * Drives one VIO through Start and Stop buttons and shows its run state as an icon, passing any
 * further items to the base panel. The first VIO given to Add is stored in both buttons' Tag, and
 * its change events call UpdateAll, which refreshes the icon and the buttons on the UI thread.
 * Reset unhooks those events so that the next Add binds afresh.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Globalization;
using BRIRAVAN.Misc;

namespace BRIRAVAN.Panels
{
    [System.ComponentModel.DesignerAttribute(typeof(System.Windows.Forms.Design.ParentControlDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    public partial class BaseControlPanel : MainPanel
    {
        /// <summary>
        /// True once a VIO is bound to the buttons; Add checks it to decide whether to bind the VIO
        /// or forward it.
        /// </summary>
        private bool runButtonEnable;
        private ResourceManager res_man;       // declare Resource manager to access to specific cultureinfo
        private CultureInfo cul;               // declare culture info

        public BaseControlPanel()
        {
            InitializeComponent();
            Reset();
            // Shrinking Height and restoring it leaves the size unchanged but still runs the
            // control's resize handling once after construction.
            Height--;
            Height++;
        }


        public override void Reset()
        {
            // Clearing this flag makes the next Add rebind the buttons; the VIO bound before no
            // longer updates them.
            VIO vio = b_Run.Tag as VIO;
            if (vio != null)
            {
                // Unsubscribing here stops the previously bound VIO from calling UpdateAll on this
                // panel.
                vio.ActValue_Changed -= UpdateAll;
                vio.Something_Changed -= UpdateAll;
            }
            runButtonEnable = false;
            base.Reset();
        }


        /// <summary>
        /// The Tag holds the VIO bound in Add. The designer creates the buttons disabled, and only
        /// UpdateAll enables them.
        /// </summary>
        private void b_Stop_Click(object sender, EventArgs e)
        {
            ((VIO)((Button)sender).Tag).SetReqStatus(false);
            BringToFront();
        }


        private void b_Start_Click(object sender, EventArgs e)
        {
           ((VIO)((Button)sender).Tag).SetReqStatus(true);    
           BringToFront();
        }


        #region Mouse Support
        private void Event_MouseDown(object sender, MouseEventArgs e)
        {
            MainPanel_MouseDown(sender, e);
        }


        private void Event_MouseMove(object sender, MouseEventArgs e)
        {
            MainPanel_Move(sender, e);
        }
        #endregion



        /// <summary>
        /// Only the first VIO after a reset binds to the buttons, and that call returns false.
        /// Later items go to base.Add, whose result is returned.
        /// </summary>
        public override bool Add(object sender)
        {
            VIO vio = (VIO)sender;
            if (!runButtonEnable)
            {
                b_Stop.Tag  = vio;
                b_Run.Tag = vio;
                vio.ActValue_Changed += new EventHandler(UpdateAll);
                vio.Something_Changed += new EventHandler(UpdateAll);
                runButtonEnable = true;
                return false;
            }
            return base.Add(sender);
        }


        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool allDone = true;
            res_man = resManager;  // init Resource manager to access to specific cultureinfo
            cul = culInfo;  // init culture info

            // Each caption is looked up separately, so a failed lookup marks only that button with
            // a leading '?' and makes the method return false.
            try
            {
                b_Run.Text = res_man.GetString("Start", cul);
            }
            catch
            {
                b_Run.Text = "?Start";
                allDone = false;
            }
            try
            {
                b_Stop.Text = res_man.GetString("Stop", cul);
            }
            catch
            {
                b_Stop.Text = "?Stop";
                allDone = false;
            }
            return allDone;
        }


        public override void SetColorsPanel(ColorsScheme cs)
        {
             pButtons.BackColor = cs.ColorBackPanel;
             base.SetColorsPanel(cs);
        }



        public void UpdateAll(object sender, EventArgs e)
        {
            // VIO events may arrive off the UI thread, so the call is re-run through Invoke before
            // any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateAllDelegate(UpdateAll), new object[] { sender, e });
                return;
            }
            VIO vio = (VIO)sender;
            // For example, Ready with _ActValue 1 shows iPLAY and Ready with 0 shows iSTOP. When
            // the VIO is not Ready, the icon is cleared and both buttons are disabled.
            if (vio.Ready)
            {
                if (vio._ActValue != 0d)
                {
                    pb_RunStatus.Image = BRIRAVAN.Properties.Resources.iPLAY;
                }
                else
                {
                    pb_RunStatus.Image = BRIRAVAN.Properties.Resources.iSTOP;
                }
            }
            else
            {
                pb_RunStatus.Image = null;
            }
            b_Run.Enabled = vio.Ready;
            b_Stop.Enabled = vio.Ready;
        }

        private delegate void UpdateAllDelegate(object sender, EventArgs e);
    }
}
