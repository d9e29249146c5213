/*
 * Draws a sunken 3D strip 4 pixels thick, centered along the control's middle. Horizontal
 * orientation centers the strip vertically across the full width, and vertical orientation centers
 * it horizontally across the full height. Changing the orientation or resizing invalidates the
 * control, so the strip is redrawn in the right place.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRAVAN.Box
{
    /// <summary>
    /// Strip displayd on SplitContainer
    /// </summary>
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public  class Separator : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// enum for visual use inside SplitContainer
        /// </summary>
        public enum ORIENTATION { Horizontal,Vertical};

        /// <summary>
        /// Defaults to Horizontal, the first enum member.
        /// </summary>
        private Separator.ORIENTATION _orientation;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Orientation of separator
        /// </summary>
        public Separator.ORIENTATION Oriantation
        {
            get { return _orientation; }
            set
            {
                _orientation = value;
                // Invalidate so the strip is repainted in the new direction.
                this.Invalidate();
            }
        }

       /// <summary>
       /// Standard constructor
       /// </summary>
        public Separator()
        {
            this.InitializeComponent();
            BRIRAVAN.Misc.ExtensionMethods.DoubleBuffered(this, true);
        }

        private void Separator_Paint(object sender, PaintEventArgs e)
        {

            Rectangle rect = this.ClientRectangle;
            if (_orientation == ORIENTATION.Horizontal)
            {
                // Example: a control 26 pixels high gives Y = 11, so the strip covers rows 11 to
                // 14.
                rect.Y = rect.Height / 2 - 2;
                rect.Height = 4;
            }
            else
            {
                rect.X = rect.Width / 2 - 2;
                rect.Width = 4;
            }

            ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Sunken);
        }

        private void Separator_Resize(object sender, EventArgs e)
        {
            // The strip's position depends on the client size, so every resize needs a repaint.
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Transparent;
            this.MinimumSize = new System.Drawing.Size(4, 4);
            this.Name = "Separator";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(41, 26);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Separator_Paint);
            this.Resize += new System.EventHandler(this.Separator_Resize);
            this.ResumeLayout(false);
        }
    }
}
