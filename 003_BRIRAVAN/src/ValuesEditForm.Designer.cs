namespace BRIRAVAN
{
    partial class ValuesEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Line1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Line2");
            gTrackBar.ColorPack colorPack1 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack2 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack3 = new gTrackBar.ColorPack();
            gTrackBar.ColorPack colorPack4 = new gTrackBar.ColorPack();
            gTrackBar.ColorLinearGradient colorLinearGradient1 = new gTrackBar.ColorLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuesEditForm));
            this.pForm = new System.Windows.Forms.Panel();
            this.pFront = new System.Windows.Forms.Panel();
            this.lvValue = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.dtValue = new System.Windows.Forms.DateTimePicker();
            this.pValue = new System.Windows.Forms.Panel();
            this.NumBox = new BRIRAVAN.Box.NumericBox();
            this.gBar = new gTrackBar.gTrackBar();
            this.bMin = new System.Windows.Forms.Button();
            this.bMax = new System.Windows.Forms.Button();
            this.InfoText = new System.Windows.Forms.TextBox();
            this.Minimize = new System.Windows.Forms.Button();
            this.Maximalize = new System.Windows.Forms.Button();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.pButtons = new System.Windows.Forms.Panel();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.b_Send = new System.Windows.Forms.Button();
            this.pForm.SuspendLayout();
            this.pFront.SuspendLayout();
            this.pValue.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pForm
            // 
            this.pForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.pFront);
            this.pForm.Controls.Add(this.Minimize);
            this.pForm.Controls.Add(this.Maximalize);
            this.pForm.Controls.Add(this.Exit);
            this.pForm.Controls.Add(this.l_Name);
            this.pForm.Controls.Add(this.pButtons);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(286, 267);
            this.pForm.TabIndex = 79;
            // 
            // pFront
            // 
            this.pFront.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.pFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFront.Controls.Add(this.lvValue);
            this.pFront.Controls.Add(this.dtValue);
            this.pFront.Controls.Add(this.pValue);
            this.pFront.Controls.Add(this.InfoText);
            this.pFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFront.Location = new System.Drawing.Point(0, 23);
            this.pFront.Name = "pFront";
            this.pFront.Padding = new System.Windows.Forms.Padding(3);
            this.pFront.Size = new System.Drawing.Size(284, 202);
            this.pFront.TabIndex = 89;
            // 
            // lvValue
            // 
            this.lvValue.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvValue.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lvValue.AutoArrange = false;
            this.lvValue.BackColor = System.Drawing.Color.White;
            this.lvValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F);
            this.lvValue.ForeColor = System.Drawing.Color.Black;
            this.lvValue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            this.lvValue.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lvValue.LabelWrap = false;
            this.lvValue.Location = new System.Drawing.Point(3, 146);
            this.lvValue.Name = "lvValue";
            this.lvValue.OwnerDraw = true;
            this.lvValue.ShowGroups = false;
            this.lvValue.Size = new System.Drawing.Size(276, 51);
            this.lvValue.TabIndex = 91;
            this.lvValue.UseCompatibleStateImageBehavior = false;
            this.lvValue.View = System.Windows.Forms.View.Details;
            this.lvValue.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.lvValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvValue_Keys);
            this.lvValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvValue_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 100;
            // 
            // dtValue
            // 
            this.dtValue.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtValue.CalendarForeColor = System.Drawing.Color.Black;
            this.dtValue.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dtValue.CustomFormat = "HH:mm:ss    dd.MM.yyyy   ";
            this.dtValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtValue.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.86792F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtValue.Location = new System.Drawing.Point(3, 120);
            this.dtValue.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dtValue.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dtValue.Name = "dtValue";
            this.dtValue.Size = new System.Drawing.Size(276, 26);
            this.dtValue.TabIndex = 89;
            // 
            // pValue
            // 
            this.pValue.BackColor = System.Drawing.Color.Transparent;
            this.pValue.Controls.Add(this.NumBox);
            this.pValue.Controls.Add(this.gBar);
            this.pValue.Controls.Add(this.bMin);
            this.pValue.Controls.Add(this.bMax);
            this.pValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pValue.Location = new System.Drawing.Point(3, 37);
            this.pValue.Name = "pValue";
            this.pValue.Padding = new System.Windows.Forms.Padding(3);
            this.pValue.Size = new System.Drawing.Size(276, 83);
            this.pValue.TabIndex = 88;
            // 
            // NumBox
            // 
            this.NumBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NumBox.BackColor = System.Drawing.Color.Transparent;
            this.NumBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.22642F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NumBox.Location = new System.Drawing.Point(55, 5);
            this.NumBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.NumBox.Maximum = ((double)(-1));
            this.NumBox.Minimum = ((double)(0));
            this.NumBox.Name = "NumBox";
            this.NumBox.Size = new System.Drawing.Size(164, 29);
            this.NumBox.TabIndex = 90;
            this.NumBox.Value = ((double)(0));
            this.NumBox.Value_Changed += new System.EventHandler(this.NumBox_ValueBox_TextChanged);
            // 
            // gBar
            // 
            colorPack1.Border = System.Drawing.Color.Black;
            colorPack1.Face = System.Drawing.Color.Black;
            colorPack1.Highlight = System.Drawing.Color.White;
            this.gBar.AButColor = colorPack1;
            this.gBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBar.ArrowColorHover = System.Drawing.Color.Red;
            this.gBar.ArrowColorUp = System.Drawing.Color.Red;
            this.gBar.AutoSize = true;
            this.gBar.BackColor = System.Drawing.Color.Black;
            this.gBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gBar.BorderColor = System.Drawing.Color.White;
            this.gBar.BorderShow = true;
            this.gBar.BrushStyle = gTrackBar.gTrackBar.eBrushStyle.Radial;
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
            this.gBar.LabelColor = System.Drawing.Color.White;
            this.gBar.Location = new System.Drawing.Point(3, 39);
            this.gBar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gBar.MaxValue = 100;
            this.gBar.Name = "gBar";
            this.gBar.Size = new System.Drawing.Size(270, 38);
            this.gBar.SliderCapEnd = System.Drawing.Drawing2D.LineCap.Flat;
            this.gBar.SliderCapStart = System.Drawing.Drawing2D.LineCap.Flat;
            colorLinearGradient1.ColorA = System.Drawing.Color.Black;
            colorLinearGradient1.ColorB = System.Drawing.Color.Black;
            this.gBar.SliderColorHigh = colorLinearGradient1;
            this.gBar.SliderFocalPt = ((System.Drawing.PointF)(resources.GetObject("gBar.SliderFocalPt")));
            this.gBar.SliderHighlightPt = ((System.Drawing.PointF)(resources.GetObject("gBar.SliderHighlightPt")));
            this.gBar.SliderShape = gTrackBar.gTrackBar.eShape.Pill;
            this.gBar.SliderSize = new System.Drawing.Size(15, 25);
            this.gBar.SliderWidthHigh = 10F;
            this.gBar.SliderWidthLow = 10F;
            this.gBar.TabIndex = 89;
            this.gBar.TickColor = System.Drawing.Color.White;
            this.gBar.TickOffset = 4;
            this.gBar.TickThickness = 1F;
            this.gBar.TickType = gTrackBar.gTrackBar.eTickType.None;
            this.gBar.TickWidth = 8;
            this.gBar.UpDownShow = false;
            this.gBar.UpDownWidth = 10;
            this.gBar.Value = 50;
            this.gBar.ValueAdjusted = 50F;
            this.gBar.ValueBoxBackColor = System.Drawing.Color.Black;
            this.gBar.ValueBoxBorder = System.Drawing.Color.MidnightBlue;
            this.gBar.ValueBoxFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.gBar.ValueBoxFontColor = System.Drawing.Color.SlateBlue;
            this.gBar.ValueBoxSize = new System.Drawing.Size(35, 25);
            this.gBar.ValueDivisor = gTrackBar.gTrackBar.eValueDivisor.ValueAdjusted;
            this.gBar.ValueStrFormat = null;
            this.gBar.ValueChanged += new gTrackBar.gTrackBar.ValueChangedEventHandler(this.Bar_Scroll);
            // 
            // bMin
            // 
            this.bMin.BackColor = System.Drawing.Color.White;
            this.bMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bMin.ForeColor = System.Drawing.Color.Black;
            this.bMin.Location = new System.Drawing.Point(0, 5);
            this.bMin.Name = "bMin";
            this.bMin.Size = new System.Drawing.Size(51, 28);
            this.bMin.TabIndex = 87;
            this.bMin.Text = "MIN";
            this.bMin.UseVisualStyleBackColor = false;
            this.bMin.Click += new System.EventHandler(this.bMin_Click);
            // 
            // bMax
            // 
            this.bMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bMax.BackColor = System.Drawing.Color.White;
            this.bMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bMax.ForeColor = System.Drawing.Color.Black;
            this.bMax.Location = new System.Drawing.Point(224, 5);
            this.bMax.Name = "bMax";
            this.bMax.Size = new System.Drawing.Size(51, 28);
            this.bMax.TabIndex = 88;
            this.bMax.Text = "MAX";
            this.bMax.UseVisualStyleBackColor = false;
            this.bMax.Click += new System.EventHandler(this.bMax_Click);
            // 
            // InfoText
            // 
            this.InfoText.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.InfoText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfoText.Dock = System.Windows.Forms.DockStyle.Top;
            this.InfoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.InfoText.Location = new System.Drawing.Point(3, 3);
            this.InfoText.Multiline = true;
            this.InfoText.Name = "InfoText";
            this.InfoText.Size = new System.Drawing.Size(276, 34);
            this.InfoText.TabIndex = 90;
            // 
            // Minimize
            // 
            this.Minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Minimize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Minimize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Minimize.Image = global::BRIRAVAN.Properties.Resources.iMinimalize_White;
            this.Minimize.Location = new System.Drawing.Point(217, 0);
            this.Minimize.Name = "Minimize";
            this.Minimize.Size = new System.Drawing.Size(23, 21);
            this.Minimize.TabIndex = 82;
            this.Minimize.UseVisualStyleBackColor = false;
            this.Minimize.Visible = false;
            this.Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // Maximalize
            // 
            this.Maximalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Maximalize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Maximalize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Maximalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Maximalize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Maximalize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Maximalize.Image = global::BRIRAVAN.Properties.Resources.iMaximalize_White;
            this.Maximalize.Location = new System.Drawing.Point(239, 0);
            this.Maximalize.Name = "Maximalize";
            this.Maximalize.Size = new System.Drawing.Size(23, 21);
            this.Maximalize.TabIndex = 81;
            this.Maximalize.UseVisualStyleBackColor = false;
            this.Maximalize.Visible = false;
            this.Maximalize.Click += new System.EventHandler(this.Maximalize_Click);
            // 
            // Exit
            // 
            this.Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.Exit.Image = global::BRIRAVAN.Properties.Resources.iExit_White;
            this.Exit.Location = new System.Drawing.Point(261, 0);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 80;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_Name.ForeColor = System.Drawing.Color.White;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Margin = new System.Windows.Forms.Padding(0);
            this.l_Name.Name = "l_Name";
            this.l_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_Name.Size = new System.Drawing.Size(284, 23);
            this.l_Name.TabIndex = 76;
            this.l_Name.Text = "_Values Edit Form";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.UseMnemonic = false;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pButtons.Controls.Add(this.b_Cancel);
            this.pButtons.Controls.Add(this.b_Send);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(0, 225);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(284, 40);
            this.pButtons.TabIndex = 84;
            // 
            // b_Cancel
            // 
            this.b_Cancel.BackColor = System.Drawing.Color.White;
            this.b_Cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Cancel.ForeColor = System.Drawing.Color.Black;
            this.b_Cancel.Location = new System.Drawing.Point(3, 6);
            this.b_Cancel.Name = "b_Cancel";
            this.b_Cancel.Size = new System.Drawing.Size(77, 28);
            this.b_Cancel.TabIndex = 2;
            this.b_Cancel.Text = "Cancel";
            this.b_Cancel.UseVisualStyleBackColor = false;
            this.b_Cancel.Click += new System.EventHandler(this.b_svCancel_Click);
            // 
            // b_Send
            // 
            this.b_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Send.BackColor = System.Drawing.Color.White;
            this.b_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Send.ForeColor = System.Drawing.Color.Black;
            this.b_Send.Location = new System.Drawing.Point(196, 6);
            this.b_Send.Name = "b_Send";
            this.b_Send.Size = new System.Drawing.Size(85, 28);
            this.b_Send.TabIndex = 1;
            this.b_Send.Text = "Send";
            this.b_Send.UseVisualStyleBackColor = false;
            this.b_Send.Click += new System.EventHandler(this.b_svSend_Click);
            // 
            // ValuesEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(290, 271);
            this.Controls.Add(this.pForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(280, 60);
            this.Name = "ValuesEditForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.pFront.ResumeLayout(false);
            this.pFront.PerformLayout();
            this.pValue.ResumeLayout(false);
            this.pValue.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.Panel pForm;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Button Maximalize;
        private System.Windows.Forms.Button Minimize;
        private System.Windows.Forms.Panel pButtons;
        private System.Windows.Forms.Button b_Cancel;
        private System.Windows.Forms.Button b_Send;
        private System.Windows.Forms.Panel pValue;
        private System.Windows.Forms.Button bMax;
        private System.Windows.Forms.Button bMin;
        private System.Windows.Forms.Panel pFront;
        internal gTrackBar.gTrackBar gBar;
        private System.Windows.Forms.DateTimePicker dtValue;
        private System.Windows.Forms.TextBox InfoText;
        private BRIRAVAN.Box.NumericBox NumBox;
        private System.Windows.Forms.ListView lvValue;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
