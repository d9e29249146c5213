namespace GalraTra
{
    partial class BRIRAVAN_ControlInit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRAVAN_ControlInit));
            this.pForm = new System.Windows.Forms.Panel();
            this.l_Device = new System.Windows.Forms.Label();
            this.cb_CPU = new System.Windows.Forms.ComboBox();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.cb_Language = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pForm.SuspendLayout();
            this.pBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pForm
            // 
            this.pForm.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.l_Device);
            this.pForm.Controls.Add(this.cb_CPU);
            this.pForm.Controls.Add(this.pBottom);
            this.pForm.Controls.Add(this.pictureBox1);
            this.pForm.Controls.Add(this.Exit);
            this.pForm.Controls.Add(this.l_Name);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(425, 166);
            this.pForm.TabIndex = 79;
            // 
            // l_Device
            // 
            this.l_Device.AutoSize = true;
            this.l_Device.Location = new System.Drawing.Point(10, 89);
            this.l_Device.Name = "l_Device";
            this.l_Device.Size = new System.Drawing.Size(110, 13);
            this.l_Device.TabIndex = 87;
            this.l_Device.Text = "Typ riadiacej jednotky";
            // 
            // cb_CPU
            // 
            this.cb_CPU.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cb_CPU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_CPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cb_CPU.FormattingEnabled = true;
            this.cb_CPU.Items.AddRange(new object[] {
            "AUTO",
            "M53 (OPS987D); STM32F103",
            "M2Ux (OPS987D); STM32F103",
            "DD05 (OPS1015); STM32L151",
            "DD05 (OPS1015A); STM32F373",
            "DPM03 (OPS1074); STM32F373",
            "MEM: BOOT, MAIN, ACT, BKP; STM32F373",
            "MEM: BOOT, MAIN, ACT, BKP; STM32F103",
            "MEM: BOOT; STM32F070x6",
            "MEM: BOOT; STM32F070xB"});
            this.cb_CPU.Location = new System.Drawing.Point(167, 84);
            this.cb_CPU.Name = "cb_CPU";
            this.cb_CPU.Size = new System.Drawing.Size(249, 21);
            this.cb_CPU.TabIndex = 86;
            this.cb_CPU.Text = "...";
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btnNext);
            this.pBottom.Controls.Add(this.cb_Language);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 120);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(423, 44);
            this.pBottom.TabIndex = 85;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Location = new System.Drawing.Point(326, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(89, 28);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Ďalej >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // cb_Language
            // 
            this.cb_Language.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cb_Language.FormattingEnabled = true;
            this.cb_Language.Items.AddRange(new object[] {
            "English",
            "Slovensky"});
            this.cb_Language.Location = new System.Drawing.Point(11, 8);
            this.cb_Language.Name = "cb_Language";
            this.cb_Language.Size = new System.Drawing.Size(110, 23);
            this.cb_Language.TabIndex = 55;
            this.cb_Language.SelectedIndexChanged += new System.EventHandler(this.cb_Language_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(423, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 83;
            this.pictureBox1.TabStop = false;
            // 
            // Exit
            // 
            this.Exit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Exit.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.Image = global::GalraTra.Properties.Resources.iExit_White;
            this.Exit.Location = new System.Drawing.Point(400, 0);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 80;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_Name.ForeColor = System.Drawing.Color.White;
            this.l_Name.Image = global::GalraTra.Properties.Resources.LogoBRIRAVAN_Top;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Margin = new System.Windows.Forms.Padding(0);
            this.l_Name.Name = "l_Name";
            this.l_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_Name.Size = new System.Drawing.Size(423, 23);
            this.l_Name.TabIndex = 76;
            this.l_Name.Text = "Flasher STM32 v.4.0";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_Name.UseMnemonic = false;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            // 
            // BRIRAVAN_ControlInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.ClientSize = new System.Drawing.Size(429, 170);
            this.Controls.Add(this.pForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 170);
            this.Name = "BRIRAVAN_ControlInit";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRIRAVAN Flasher";
            this.Load += new System.EventHandler(this.BRIRAVAN_ControlInit_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.pForm.PerformLayout();
            this.pBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.Panel pForm;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cb_Language;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ComboBox cb_CPU;
        private System.Windows.Forms.Label l_Device;
    }
}
