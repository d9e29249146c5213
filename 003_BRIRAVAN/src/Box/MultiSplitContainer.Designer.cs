using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace BRIRAVAN.Box
{
    /// <summary>
    /// Implementation of a splitcontainer that supports up to 8 panels with a vertical split
    /// </summary>
    [System.ComponentModel.Designer(typeof (BRIRAVAN.Box.MultiSplitDesigner))]
    public class MultiSplitContainer : UserControl
    {
        public MultiSplitContainer()
        {
            InitializeComponent();
            _SeparatorHeight = (_panelCount - 1) * 4;
            
            _panels[0] = panel1;
            _panels[1] = panel2;
            _panels[2] = panel3;
            _panels[3] = panel4;
            _panels[4] = panel5;
            _panels[5] = panel6;
            _panels[6] = panel7;
            _panels[7] = panel8;

            _separators[0] = separator1;
            _separators[1] = separator2;
            _separators[2] = separator3;
            _separators[3] = separator4;
            _separators[4] = separator5;
            _separators[5] = separator6;
            _separators[6] = separator7;

            for (int i = 0; i < MultiSplitContainer._MaxPanels; i++)
            {
                this._panels[i].Tag = i;
                this._panels[i].Height = (this.Height - _SeparatorHeight) / _panelCount;
                _panels[i].VisibleChanged += delegate(object s, EventArgs ea)
                {
                    Panel p = (Panel)s;
                    int k = (int)p.Tag;
                    if (k < MultiSplitContainer._MaxPanels - 1)
                        this._separators[k].Visible = p.Visible;
                };
            }

            for (int i = 0; i < MultiSplitContainer._MaxPanels - 1; i++)
            {
                this._separators[i].Tag = i;
                this._separators[i].Height = 4;
                
                this._separators[i].MouseDown += delegate(object s, MouseEventArgs ae)
                {
                    if (ae.Button == MouseButtons.Left)
                    {
                        this._MouseDownXY = this.PointToClient(Control.MousePosition);
                        this._panelHeight = this._panels[(int)((Separator)s).Tag].Height;
                        this._panelHeightNext = this._panels[(int)((Separator)s).Tag + 1].Height;
                        this._MouseDown = true;
                    }
            };
                this._separators[i].MouseMove += delegate(object s, MouseEventArgs ae)
                {
                    if (this._MouseDown)
                    {
                        int k = (int)((Separator)s).Tag;
                        int dif = this._MouseDownXY.Y - this.PointToClient(Control.MousePosition).Y;
                        if (this._panelHeight - dif < this.MinimalHeight)
                        {
                            this._panels[k].Height = this.MinimalHeight;
                        }
                        else
                        {
                            this._panels[k].Height = this._panelHeight - dif;
                            if (this._panelHeightNext + dif < this.MinimalHeight)
                            {
                                this._panels[k + 1].Height = this.MinimalHeight;
                            }
                            else
                                this._panels[k + 1].Height = this._panelHeightNext + dif;
                        }
                    }
                };
                this._separators[i].MouseUp += delegate(object s, MouseEventArgs ae)
                {
                    this._MouseDown = false;
                };
            }
        }

        #region Fields and properties
        static private int _MaxPanels = 8;

        private int _SeparatorHeight;
        private System.Drawing.Point _MouseDownXY;
        private bool _MouseDown;
        private int _panelCount = 4;
        private int _minimalHeight = 20;
        private int _panelHeight = 20;
        private int _panelHeightNext = 20;

        private Panel[] _panels = new Panel[MultiSplitContainer._MaxPanels]; 
        private Separator[] _separators = new Separator[_MaxPanels - 1];

        public int MinimalHeight
        {
            get { return _minimalHeight; }
            set { if (value >= 0) _minimalHeight = value; }
        }

        public int PanelsCount
        {
            get { return _panelCount; }
            set
            {
                if (value > 0 && value <= _MaxPanels)
                {
                    _panelCount = value;
                    _SeparatorHeight = (value - 1) * 4;
                    int i = 0;
                    for (; i < value; i++)
                    {
                        if (i > 0)
                            this._separators[i - 1].Visible = true;
                        this._panels[i].Visible = true;
                        this._panels[i].Dock = DockStyle.Top;
                    }
                    this._panels[i - 1].Dock = DockStyle.Fill;
                    for (; i < _MaxPanels; i++)
                    {
                        if (i > 0)
                            this._separators[i - 1].Visible = false;
                        this._panels[i].Visible = false;
                    }
                    MultiSplitContainer_Resize(this, EventArgs.Empty);
                }
            }
        } 
        
        #endregion

        private void MultiSplitContainer_Resize(object sender, EventArgs e)
        {
            foreach (Control c in this.Controls)
            {
                if (c is Panel)
                {
                    ((Panel)c).Height = (this.Height - _SeparatorHeight) / _panelCount;
                }
            }
        }

        #region Controls exposed for desinger purposes
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea1
        {
          get { return this.panel1; }
        } 
        
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea2
        {
            get { return this.panel2; }
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea3
        {
            get { return this.panel3; }
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea4
        {
            get { return this.panel4; }
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea5
        {
            get { return this.panel5; }
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea6
        {
            get { return this.panel6; }
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea7
        {
            get {return this.panel7;}
        } 
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea8
        {
            get { return this.panel8; }
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Separator separator1;
        private Separator separator2;
        private System.Windows.Forms.Panel panel2;
        private Separator separator3;
        private System.Windows.Forms.Panel panel3;
        private Separator separator4;
        private System.Windows.Forms.Panel panel4;
        private Separator separator5;
        private System.Windows.Forms.Panel panel5;
        private Separator separator6;
        private System.Windows.Forms.Panel panel6;
        private Separator separator7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.separator7 = new BRIRAVAN.Box.Separator();
            this.separator6 = new BRIRAVAN.Box.Separator();
            this.separator5 = new BRIRAVAN.Box.Separator();
            this.separator4 = new BRIRAVAN.Box.Separator();
            this.separator3 = new BRIRAVAN.Box.Separator();
            this.separator2 = new BRIRAVAN.Box.Separator();
            this.separator1 = new BRIRAVAN.Box.Separator();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 57);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 61);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 57);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(337, 57);
            this.panel3.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 183);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(337, 57);
            this.panel4.TabIndex = 6;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 244);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(337, 57);
            this.panel5.TabIndex = 8;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 305);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(337, 57);
            this.panel6.TabIndex = 10;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 366);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(337, 57);
            this.panel7.TabIndex = 12;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 427);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(337, 57);
            this.panel8.TabIndex = 14;
            // 
            // separator7
            // 
            this.separator7.BackColor = System.Drawing.Color.Transparent;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Location = new System.Drawing.Point(0, 423);
            this.separator7.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator7.Name = "separator7";
            this.separator7.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator7.Padding = new System.Windows.Forms.Padding(1);
            this.separator7.Size = new System.Drawing.Size(337, 4);
            this.separator7.TabIndex = 13;
            // 
            // separator6
            // 
            this.separator6.BackColor = System.Drawing.Color.Transparent;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Location = new System.Drawing.Point(0, 362);
            this.separator6.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator6.Name = "separator6";
            this.separator6.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator6.Padding = new System.Windows.Forms.Padding(1);
            this.separator6.Size = new System.Drawing.Size(337, 4);
            this.separator6.TabIndex = 11;
            // 
            // separator5
            // 
            this.separator5.BackColor = System.Drawing.Color.Transparent;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Location = new System.Drawing.Point(0, 301);
            this.separator5.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator5.Name = "separator5";
            this.separator5.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator5.Padding = new System.Windows.Forms.Padding(1);
            this.separator5.Size = new System.Drawing.Size(337, 4);
            this.separator5.TabIndex = 9;
            // 
            // separator4
            // 
            this.separator4.BackColor = System.Drawing.Color.Transparent;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Location = new System.Drawing.Point(0, 240);
            this.separator4.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator4.Name = "separator4";
            this.separator4.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator4.Padding = new System.Windows.Forms.Padding(1);
            this.separator4.Size = new System.Drawing.Size(337, 4);
            this.separator4.TabIndex = 7;
            // 
            // separator3
            // 
            this.separator3.BackColor = System.Drawing.Color.Transparent;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Location = new System.Drawing.Point(0, 179);
            this.separator3.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator3.Name = "separator3";
            this.separator3.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator3.Padding = new System.Windows.Forms.Padding(1);
            this.separator3.Size = new System.Drawing.Size(337, 4);
            this.separator3.TabIndex = 5;
            // 
            // separator2
            // 
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Location = new System.Drawing.Point(0, 118);
            this.separator2.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator2.Name = "separator2";
            this.separator2.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator2.Padding = new System.Windows.Forms.Padding(1);
            this.separator2.Size = new System.Drawing.Size(337, 4);
            this.separator2.TabIndex = 3;
            // 
            // separator1
            // 
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Location = new System.Drawing.Point(0, 57);
            this.separator1.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator1.Name = "separator1";
            this.separator1.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator1.Padding = new System.Windows.Forms.Padding(1);
            this.separator1.Size = new System.Drawing.Size(337, 4);
            this.separator1.TabIndex = 1;
            // 
            // MultiSplitContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.separator7);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.separator6);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.separator5);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.separator4);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.separator3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.panel1);
            this.Name = "MultiSplitContainer";
            this.Size = new System.Drawing.Size(337, 485);
            this.Resize += new System.EventHandler(this.MultiSplitContainer_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
