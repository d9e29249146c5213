namespace BRIRAVAN.Panels
{
    partial class SupplyPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            gTrackBar.ColorPack colorPack1 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack2 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack3 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack4 = new gTrackBar.ColorPack();
            gTrackBar.ColorLinearGradient colorLinearGradient1 = new gTrackBar.ColorLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplyPanel));
            this.p_main = new System.Windows.Forms.Panel();
            this.gb_Value = new System.Windows.Forms.GroupBox();
            this.nbBarMin = new BRIRAVAN.Box.NumericBox();
            this.nbBarMax = new BRIRAVAN.Box.NumericBox();
            this.b_ReqValueMin = new System.Windows.Forms.Button();
            this.nbReqValue = new BRIRAVAN.Box.NumericBox();
            this.gBar = new gTrackBar.gTrackBar();
            this.b_ReqValueMax = new System.Windows.Forms.Button();
            this.b_BarMin = new System.Windows.Forms.Button();
            this.b_BarMax = new System.Windows.Forms.Button();
            this.l_BarMin = new System.Windows.Forms.Label();
            this.l_BarMax = new System.Windows.Forms.Label();
            this.l_ActValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.b_Send = new System.Windows.Forms.Button();
            this.cb_AutoSend = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.l_MeasValue = new System.Windows.Forms.Label();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.t300ms = new System.Windows.Forms.Timer(this.components);
            this.pWorkArea.SuspendLayout();
            this.p_main.SuspendLayout();
            this.gb_Value.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pWorkArea
            // 
            this.pWorkArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pWorkArea.Controls.Add(this.p_main);
            this.pWorkArea.Size = new System.Drawing.Size(172, 359);
            // 
            // p_main
            // 
            this.p_main.AutoScroll = true;
            this.p_main.AutoSize = true;
            this.p_main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.p_main.Controls.Add(this.gb_Value);
            this.p_main.Controls.Add(this.panel1);
            this.p_main.Controls.Add(this.panel2);
            this.p_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_main.Location = new System.Drawing.Point(0, 0);
            this.p_main.Name = "p_main";
            this.p_main.Size = new System.Drawing.Size(172, 359);
            this.p_main.TabIndex = 59;
            // 
            // gb_Value
            // 
            this.gb_Value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_Value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gb_Value.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gb_Value.Controls.Add(this.nbBarMin);
            this.gb_Value.Controls.Add(this.nbBarMax);
            this.gb_Value.Controls.Add(this.b_ReqValueMin);
            this.gb_Value.Controls.Add(this.nbReqValue);
            this.gb_Value.Controls.Add(this.gBar);
            this.gb_Value.Controls.Add(this.b_ReqValueMax);
            this.gb_Value.Controls.Add(this.b_BarMin);
            this.gb_Value.Controls.Add(this.b_BarMax);
            this.gb_Value.Controls.Add(this.l_BarMin);
            this.gb_Value.Controls.Add(this.l_BarMax);
            this.gb_Value.Controls.Add(this.l_ActValue);
            this.gb_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gb_Value.Location = new System.Drawing.Point(0, 71);
            this.gb_Value.Name = "gb_Value";
            this.gb_Value.Size = new System.Drawing.Size(172, 229);
            this.gb_Value.TabIndex = 67;
            this.gb_Value.TabStop = false;
            this.gb_Value.Text = "Value [V]";
            this.gb_Value.UseCompatibleTextRendering = true;
            // 
            // nbBarMin
            // 
            this.nbBarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nbBarMin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBarMin.BackColor = System.Drawing.Color.Transparent;
            this.nbBarMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.86792F, System.Drawing.FontStyle.Bold);
            this.nbBarMin.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbBarMin.Format = " : ";
            this.nbBarMin.InitValue = double.MinValue;
            this.nbBarMin.Location = new System.Drawing.Point(42, 196);
            this.nbBarMin.Margin = new System.Windows.Forms.Padding(0);
            this.nbBarMin.Maximum = -1D;
            this.nbBarMin.Minimum = 0D;
            this.nbBarMin.Name = "nbBarMin";
            this.nbBarMin.ReadOnly = false;
            this.nbBarMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nbBarMin.Size = new System.Drawing.Size(80, 24);
            this.nbBarMin.TabIndex = 95;
            this.nbBarMin.Value = double.MinValue;
            this.nbBarMin.Enter_Press += new System.EventHandler(this.nbBar_Enter_Press);
            // 
            // nbBarMax
            // 
            this.nbBarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbBarMax.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbBarMax.BackColor = System.Drawing.Color.Transparent;
            this.nbBarMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.86792F, System.Drawing.FontStyle.Bold);
            this.nbBarMax.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbBarMax.Format = " : ";
            this.nbBarMax.InitValue = double.MinValue;
            this.nbBarMax.Location = new System.Drawing.Point(44, 17);
            this.nbBarMax.Margin = new System.Windows.Forms.Padding(0);
            this.nbBarMax.Maximum = -1D;
            this.nbBarMax.Minimum = 0D;
            this.nbBarMax.Name = "nbBarMax";
            this.nbBarMax.ReadOnly = false;
            this.nbBarMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nbBarMax.Size = new System.Drawing.Size(80, 24);
            this.nbBarMax.TabIndex = 94;
            this.nbBarMax.Value = double.MinValue;
            this.nbBarMax.Enter_Press += new System.EventHandler(this.nbBar_Enter_Press);
            // 
            // b_ReqValueMin
            // 
            this.b_ReqValueMin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.b_ReqValueMin.BackColor = System.Drawing.Color.White;
            this.b_ReqValueMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_ReqValueMin.ForeColor = System.Drawing.Color.Black;
            this.b_ReqValueMin.Location = new System.Drawing.Point(9, 138);
            this.b_ReqValueMin.Name = "b_ReqValueMin";
            this.b_ReqValueMin.Size = new System.Drawing.Size(56, 30);
            this.b_ReqValueMin.TabIndex = 93;
            this.b_ReqValueMin.Text = "Min";
            this.b_ReqValueMin.UseVisualStyleBackColor = false;
            this.b_ReqValueMin.Click += new System.EventHandler(this.b_ReqValueToMin_Click);
            // 
            // nbReqValue
            // 
            this.nbReqValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nbReqValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbReqValue.BackColor = System.Drawing.Color.Transparent;
            this.nbReqValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.86792F, System.Drawing.FontStyle.Bold);
            this.nbReqValue.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbReqValue.Format = " : ";
            this.nbReqValue.InitValue = double.MinValue;
            this.nbReqValue.Location = new System.Drawing.Point(9, 102);
            this.nbReqValue.Margin = new System.Windows.Forms.Padding(0);
            this.nbReqValue.Maximum = -1D;
            this.nbReqValue.Minimum = 0D;
            this.nbReqValue.Name = "nbReqValue";
            this.nbReqValue.ReadOnly = false;
            this.nbReqValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nbReqValue.Size = new System.Drawing.Size(112, 24);
            this.nbReqValue.TabIndex = 92;
            this.nbReqValue.Value = double.MinValue;
            this.nbReqValue.Value_Changed += new System.EventHandler(this.nbReqValue_Value_Changed);
            this.nbReqValue.Enter_Press += new System.EventHandler(this.nbReqValue_Enter_Press);
            // 
            // gBar
            // 
            colorPack1.Border = System.Drawing.Color.Black;
            colorPack1.Face = System.Drawing.Color.Black;
            colorPack1.Highlight = System.Drawing.Color.White;
            this.gBar.AButColor = colorPack1;
            this.gBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBar.ArrowColorHover = System.Drawing.Color.Red;
            this.gBar.ArrowColorUp = System.Drawing.Color.Red;
            this.gBar.BackColor = System.Drawing.Color.Black;
            this.gBar.BorderColor = System.Drawing.Color.White;
            this.gBar.BorderShow = true;
            this.gBar.BrushDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gBar.BrushStyle = gTrackBar.gTrackBar.eBrushStyle.Path;
            colorPack2.Border = System.Drawing.Color.WhiteSmoke;
            colorPack2.Face = System.Drawing.Color.Black;
            colorPack2.Highlight = System.Drawing.Color.White;
            this.gBar.ColorDown = colorPack2;
            colorPack3.Border = System.Drawing.Color.WhiteSmoke;
            colorPack3.Face = System.Drawing.Color.Black;
            colorPack3.Highlight = System.Drawing.Color.Red;
            this.gBar.ColorHover = colorPack3;
            colorPack4.Border = System.Drawing.Color.Gray;
            colorPack4.Face = System.Drawing.Color.Black;
            colorPack4.Highlight = System.Drawing.Color.OrangeRed;
            this.gBar.ColorUp = colorPack4;
            this.gBar.FloatValue = false;
            this.gBar.FloatValueFont = new System.Drawing.Font("Arial", 12.22642F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gBar.FloatValueFontColor = System.Drawing.Color.White;
            this.gBar.Label = "";
            this.gBar.LabelAlighnment = System.Drawing.StringAlignment.Center;
            this.gBar.LabelColor = System.Drawing.Color.White;
            this.gBar.Location = new System.Drawing.Point(128, 16);
            this.gBar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gBar.MaxValue = 100;
            this.gBar.Name = "gBar";
            this.gBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.gBar.ShowFocus = false;
            this.gBar.Size = new System.Drawing.Size(36, 209);
            this.gBar.SliderCapEnd = System.Drawing.Drawing2D.LineCap.Flat;
            this.gBar.SliderCapStart = System.Drawing.Drawing2D.LineCap.Flat;
            colorLinearGradient1.ColorA = System.Drawing.Color.Black;
            colorLinearGradient1.ColorB = System.Drawing.Color.Black;
            this.gBar.SliderColorHigh = colorLinearGradient1;
            this.gBar.SliderFocalPt = ((System.Drawing.PointF)(resources.GetObject("gBar.SliderFocalPt")));
            this.gBar.SliderHighlightPt = ((System.Drawing.PointF)(resources.GetObject("gBar.SliderHighlightPt")));
            this.gBar.SliderShape = gTrackBar.gTrackBar.eShape.Rectangle;
            this.gBar.SliderSize = new System.Drawing.Size(25, 15);
            this.gBar.SliderWidthHigh = 10F;
            this.gBar.SliderWidthLow = 10F;
            this.gBar.TabIndex = 90;
            this.gBar.TickColor = System.Drawing.Color.White;
            this.gBar.TickInterval = 100;
            this.gBar.TickOffset = 4;
            this.gBar.TickThickness = 1F;
            this.gBar.TickType = gTrackBar.gTrackBar.eTickType.Both;
            this.gBar.TickWidth = 8;
            this.gBar.UpDownShow = false;
            this.gBar.UpDownWidth = 10;
            this.gBar.Value = 0;
            this.gBar.ValueAdjusted = 0F;
            this.gBar.ValueBoxBackColor = System.Drawing.Color.Black;
            this.gBar.ValueBoxBorder = System.Drawing.Color.MidnightBlue;
            this.gBar.ValueBoxFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.gBar.ValueBoxFontColor = System.Drawing.Color.SlateBlue;
            this.gBar.ValueBoxSize = new System.Drawing.Size(35, 25);
            this.gBar.ValueDivisor = gTrackBar.gTrackBar.eValueDivisor.e1;
            this.gBar.ValueStrFormat = "";
            this.gBar.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.Bar_Scroll);
            this.gBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gBar_KeyDown);
            this.gBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gBar_MouseDown);
            this.gBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gBar_MouseMove);
            // 
            // b_ReqValueMax
            // 
            this.b_ReqValueMax.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.b_ReqValueMax.BackColor = System.Drawing.Color.White;
            this.b_ReqValueMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_ReqValueMax.ForeColor = System.Drawing.Color.Black;
            this.b_ReqValueMax.Location = new System.Drawing.Point(65, 138);
            this.b_ReqValueMax.Name = "b_ReqValueMax";
            this.b_ReqValueMax.Size = new System.Drawing.Size(56, 30);
            this.b_ReqValueMax.TabIndex = 76;
            this.b_ReqValueMax.Text = "Max";
            this.b_ReqValueMax.UseVisualStyleBackColor = false;
            this.b_ReqValueMax.Click += new System.EventHandler(this.b_ReqValueToMax_Click);
            // 
            // b_BarMin
            // 
            this.b_BarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_BarMin.BackColor = System.Drawing.Color.White;
            this.b_BarMin.BackgroundImage = global::BRIRAVAN.Properties.Resources.Refresh;
            this.b_BarMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_BarMin.ForeColor = System.Drawing.Color.Black;
            this.b_BarMin.Location = new System.Drawing.Point(12, 196);
            this.b_BarMin.Name = "b_BarMin";
            this.b_BarMin.Size = new System.Drawing.Size(26, 26);
            this.b_BarMin.TabIndex = 74;
            this.b_BarMin.UseVisualStyleBackColor = false;
            this.b_BarMin.Click += new System.EventHandler(this.b_BarMin_Click);
            // 
            // b_BarMax
            // 
            this.b_BarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_BarMax.BackColor = System.Drawing.Color.White;
            this.b_BarMax.BackgroundImage = global::BRIRAVAN.Properties.Resources.Refresh;
            this.b_BarMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.b_BarMax.ForeColor = System.Drawing.Color.Black;
            this.b_BarMax.Location = new System.Drawing.Point(12, 16);
            this.b_BarMax.Name = "b_BarMax";
            this.b_BarMax.Size = new System.Drawing.Size(26, 26);
            this.b_BarMax.TabIndex = 67;
            this.b_BarMax.UseVisualStyleBackColor = false;
            this.b_BarMax.Click += new System.EventHandler(this.b_BarMax_Click);
            // 
            // l_BarMin
            // 
            this.l_BarMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.l_BarMin.AutoSize = true;
            this.l_BarMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_BarMin.ForeColor = System.Drawing.Color.Black;
            this.l_BarMin.Location = new System.Drawing.Point(45, 179);
            this.l_BarMin.Name = "l_BarMin";
            this.l_BarMin.Size = new System.Drawing.Size(63, 17);
            this.l_BarMin.TabIndex = 73;
            this.l_BarMin.Text = "Minimum";
            this.l_BarMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_BarMax
            // 
            this.l_BarMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_BarMax.AutoSize = true;
            this.l_BarMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_BarMax.ForeColor = System.Drawing.Color.Black;
            this.l_BarMax.Location = new System.Drawing.Point(45, 44);
            this.l_BarMax.Name = "l_BarMax";
            this.l_BarMax.Size = new System.Drawing.Size(66, 17);
            this.l_BarMax.TabIndex = 67;
            this.l_BarMax.Text = "Maximum";
            this.l_BarMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_ActValue
            // 
            this.l_ActValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.l_ActValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.l_ActValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l_ActValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_ActValue.ForeColor = System.Drawing.Color.Black;
            this.l_ActValue.Location = new System.Drawing.Point(9, 75);
            this.l_ActValue.Name = "l_ActValue";
            this.l_ActValue.Size = new System.Drawing.Size(111, 24);
            this.l_ActValue.TabIndex = 56;
            this.l_ActValue.Text = "000000";
            this.l_ActValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.panel1.Controls.Add(this.b_Send);
            this.panel1.Controls.Add(this.cb_AutoSend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(172, 59);
            this.panel1.TabIndex = 69;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // b_Send
            // 
            this.b_Send.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.b_Send.BackColor = System.Drawing.Color.White;
            this.b_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Send.ForeColor = System.Drawing.Color.Black;
            this.b_Send.Location = new System.Drawing.Point(35, 29);
            this.b_Send.Name = "b_Send";
            this.b_Send.Size = new System.Drawing.Size(102, 28);
            this.b_Send.TabIndex = 61;
            this.b_Send.Text = "Send";
            this.b_Send.UseVisualStyleBackColor = false;
            this.b_Send.Click += new System.EventHandler(this.b_Send_Click);
            // 
            // cb_AutoSend
            // 
            this.cb_AutoSend.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb_AutoSend.ForeColor = System.Drawing.Color.Black;
            this.cb_AutoSend.Location = new System.Drawing.Point(0, 0);
            this.cb_AutoSend.Name = "cb_AutoSend";
            this.cb_AutoSend.Padding = new System.Windows.Forms.Padding(1);
            this.cb_AutoSend.Size = new System.Drawing.Size(172, 29);
            this.cb_AutoSend.TabIndex = 60;
            this.cb_AutoSend.Text = "Auto sending";
            this.cb_AutoSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_AutoSend.UseVisualStyleBackColor = true;
            this.cb_AutoSend.CheckStateChanged += new System.EventHandler(this.cb_AutoSend_CheckStateChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.l_MeasValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(172, 71);
            this.panel2.TabIndex = 62;
            // 
            // l_MeasValue
            // 
            this.l_MeasValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_MeasValue.BackColor = System.Drawing.Color.Black;
            this.l_MeasValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l_MeasValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.l_MeasValue.Font = new System.Drawing.Font("Agency FB", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_MeasValue.ForeColor = System.Drawing.Color.Red;
            this.l_MeasValue.Location = new System.Drawing.Point(0, 0);
            this.l_MeasValue.MinimumSize = new System.Drawing.Size(80, 24);
            this.l_MeasValue.Name = "l_MeasValue";
            this.l_MeasValue.Size = new System.Drawing.Size(172, 71);
            this.l_MeasValue.TabIndex = 60;
            this.l_MeasValue.Text = "sdsds";
            this.l_MeasValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t300ms
            // 
            this.t300ms.Enabled = true;
            this.t300ms.Interval = 300;
            this.t300ms.Tick += new System.EventHandler(this.t300ms_Tick);
            // 
            // SupplyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(170, 100);
            this.Name = "SupplyPanel";
            this.Size = new System.Drawing.Size(176, 386);
            this.Resize += new System.EventHandler(this.SupplyPanel_Resize);
            this.pWorkArea.ResumeLayout(false);
            this.pWorkArea.PerformLayout();
            this.p_main.ResumeLayout(false);
            this.gb_Value.ResumeLayout(false);
            this.gb_Value.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel p_main;
        private System.Windows.Forms.GroupBox gb_Value;
        private System.Windows.Forms.Button b_ReqValueMax;
        private System.Windows.Forms.Button b_BarMin;
        private System.Windows.Forms.Button b_BarMax;
        private System.Windows.Forms.Label l_BarMin;
        private System.Windows.Forms.Label l_BarMax;
        private System.Windows.Forms.Label l_ActValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button b_Send;
        private System.Windows.Forms.CheckBox cb_AutoSend;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        internal gTrackBar.gTrackBar gBar;
        private BRIRAVAN.Box.NumericBox nbReqValue;
        private System.Windows.Forms.Button b_ReqValueMin;
        private BRIRAVAN.Box.NumericBox nbBarMax;
        private BRIRAVAN.Box.NumericBox nbBarMin;
        private System.Windows.Forms.Timer t300ms;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label l_MeasValue;
    }
}
