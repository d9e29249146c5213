namespace BRIRAVAN.Panels
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using BRIRAVAN.Box;

	public partial class LogPanelSettingsForm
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

		public System.Windows.Forms.Label l_Name;
		private System.Windows.Forms.Panel pForm;
		private System.Windows.Forms.Button Exit;
		private System.Windows.Forms.Panel pButtons;
		private System.Windows.Forms.Button b_Cancel;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.Label lab2;
		private System.Windows.Forms.Label lab1;
		private NumericBox nbAIOfilter;
		private NumericBox nbDIOfilter;
		private System.Windows.Forms.Label lab3;
		private NumericBox nbMaxfilter;
		private System.Windows.Forms.GroupBox gbSave;
		private NumericBox nbFileSizeLimit;
		private System.Windows.Forms.Label lab4;
		private NumericBox nbFileRowsLimit;
		private System.Windows.Forms.Label lab5;
		private NumericBox nbFileAutoAddPeriod;
		private System.Windows.Forms.Label lab6;
		private System.Windows.Forms.GroupBox gbFilter;
		private Separator separator1;
		private Separator separator2;
		private Button btnLocation;
		private TextBox tbLocation;
		private CheckBox checkBox1;
		private GroupBox gbRAM;
		private NumericBox nbRAM;
		private Label label2;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogPanelSettingsForm));
            this.pForm = new System.Windows.Forms.Panel();
            this.gbSave = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.separator2 = new BRIRAVAN.Box.Separator();
            this.btnLocation = new System.Windows.Forms.Button();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.nbFileAutoAddPeriod = new BRIRAVAN.Box.NumericBox();
            this.lab6 = new System.Windows.Forms.Label();
            this.nbFileRowsLimit = new BRIRAVAN.Box.NumericBox();
            this.lab5 = new System.Windows.Forms.Label();
            this.nbFileSizeLimit = new BRIRAVAN.Box.NumericBox();
            this.lab4 = new System.Windows.Forms.Label();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.separator1 = new BRIRAVAN.Box.Separator();
            this.nbMaxfilter = new BRIRAVAN.Box.NumericBox();
            this.lab3 = new System.Windows.Forms.Label();
            this.nbAIOfilter = new BRIRAVAN.Box.NumericBox();
            this.nbDIOfilter = new BRIRAVAN.Box.NumericBox();
            this.lab1 = new System.Windows.Forms.Label();
            this.lab2 = new System.Windows.Forms.Label();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.pButtons = new System.Windows.Forms.Panel();
            this.b_Cancel = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.gbRAM = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nbRAM = new BRIRAVAN.Box.NumericBox();
            this.pForm.SuspendLayout();
            this.gbSave.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.pButtons.SuspendLayout();
            this.gbRAM.SuspendLayout();
            this.SuspendLayout();
            // 
            // pForm
            // 
            this.pForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.gbRAM);
            this.pForm.Controls.Add(this.gbSave);
            this.pForm.Controls.Add(this.gbFilter);
            this.pForm.Controls.Add(this.Exit);
            this.pForm.Controls.Add(this.l_Name);
            this.pForm.Controls.Add(this.pButtons);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(329, 449);
            this.pForm.TabIndex = 79;
            // 
            // gbSave
            // 
            this.gbSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gbSave.Controls.Add(this.checkBox1);
            this.gbSave.Controls.Add(this.separator2);
            this.gbSave.Controls.Add(this.btnLocation);
            this.gbSave.Controls.Add(this.tbLocation);
            this.gbSave.Controls.Add(this.nbFileAutoAddPeriod);
            this.gbSave.Controls.Add(this.lab6);
            this.gbSave.Controls.Add(this.nbFileRowsLimit);
            this.gbSave.Controls.Add(this.lab5);
            this.gbSave.Controls.Add(this.nbFileSizeLimit);
            this.gbSave.Controls.Add(this.lab4);
            this.gbSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbSave.Location = new System.Drawing.Point(0, 153);
            this.gbSave.Name = "gbSave";
            this.gbSave.Padding = new System.Windows.Forms.Padding(5);
            this.gbSave.Size = new System.Drawing.Size(327, 183);
            this.gbSave.TabIndex = 128;
            this.gbSave.TabStop = false;
            this.gbSave.Text = "Auto save data";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBox1.Location = new System.Drawing.Point(11, 125);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(162, 20);
            this.checkBox1.TabIndex = 131;
            this.checkBox1.Text = "Enable auto save data";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
            // 
            // separator2
            // 
            this.separator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator2.BackColor = System.Drawing.Color.Transparent;
            this.separator2.Location = new System.Drawing.Point(9, 110);
            this.separator2.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator2.Name = "separator2";
            this.separator2.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator2.Padding = new System.Windows.Forms.Padding(1);
            this.separator2.Size = new System.Drawing.Size(309, 10);
            this.separator2.TabIndex = 130;
            // 
            // btnLocation
            // 
            this.btnLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLocation.BackColor = System.Drawing.Color.White;
            this.btnLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocation.BackgroundImage")));
            this.btnLocation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLocation.Enabled = false;
            this.btnLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocation.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLocation.ForeColor = System.Drawing.Color.Black;
            this.btnLocation.Location = new System.Drawing.Point(289, 145);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(28, 28);
            this.btnLocation.TabIndex = 128;
            this.btnLocation.UseVisualStyleBackColor = false;
            this.btnLocation.Click += new System.EventHandler(this.btnLocation_Click);
            // 
            // tbLocation
            // 
            this.tbLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLocation.BackColor = System.Drawing.Color.White;
            this.tbLocation.Enabled = false;
            this.tbLocation.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLocation.Location = new System.Drawing.Point(11, 148);
            this.tbLocation.MaxLength = 1024;
            this.tbLocation.MinimumSize = new System.Drawing.Size(40, 24);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(272, 24);
            this.tbLocation.TabIndex = 127;
            this.tbLocation.WordWrap = false;
            // 
            // nbFileAutoAddPeriod
            // 
            this.nbFileAutoAddPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbFileAutoAddPeriod.BackColor = System.Drawing.Color.Transparent;
            this.nbFileAutoAddPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbFileAutoAddPeriod.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbFileAutoAddPeriod.Format = "00:00:00";
            this.nbFileAutoAddPeriod.InitValue = double.MinValue;
            this.nbFileAutoAddPeriod.Location = new System.Drawing.Point(213, 81);
            this.nbFileAutoAddPeriod.Margin = new System.Windows.Forms.Padding(1);
            this.nbFileAutoAddPeriod.Maximum = 86400;
            this.nbFileAutoAddPeriod.Minimum = 30;
            this.nbFileAutoAddPeriod.Name = "nbFileAutoAddPeriod";
            this.nbFileAutoAddPeriod.Padding = new System.Windows.Forms.Padding(1);
            this.nbFileAutoAddPeriod.ReadOnly = false;
            this.nbFileAutoAddPeriod.Size = new System.Drawing.Size(104, 26);
            this.nbFileAutoAddPeriod.TabIndex = 126;
            this.nbFileAutoAddPeriod.Value = 100;
            // 
            // lab6
            // 
            this.lab6.AutoSize = true;
            this.lab6.BackColor = System.Drawing.Color.Transparent;
            this.lab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab6.Location = new System.Drawing.Point(8, 81);
            this.lab6.MinimumSize = new System.Drawing.Size(20, 26);
            this.lab6.Name = "lab6";
            this.lab6.Size = new System.Drawing.Size(125, 26);
            this.lab6.TabIndex = 125;
            this.lab6.Text = "Auto save interval:";
            this.lab6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbFileRowsLimit
            // 
            this.nbFileRowsLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbFileRowsLimit.BackColor = System.Drawing.Color.Transparent;
            this.nbFileRowsLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbFileRowsLimit.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbFileRowsLimit.Format = "0000000";
            this.nbFileRowsLimit.InitValue = double.MinValue;
            this.nbFileRowsLimit.Location = new System.Drawing.Point(213, 53);
            this.nbFileRowsLimit.Margin = new System.Windows.Forms.Padding(1);
            this.nbFileRowsLimit.Maximum = 9999999;
            this.nbFileRowsLimit.Minimum = 1;
            this.nbFileRowsLimit.Name = "nbFileRowsLimit";
            this.nbFileRowsLimit.Padding = new System.Windows.Forms.Padding(1);
            this.nbFileRowsLimit.ReadOnly = false;
            this.nbFileRowsLimit.Size = new System.Drawing.Size(104, 26);
            this.nbFileRowsLimit.TabIndex = 121;
            this.nbFileRowsLimit.Value = 10000;
            // 
            // lab5
            // 
            this.lab5.AutoSize = true;
            this.lab5.BackColor = System.Drawing.Color.Transparent;
            this.lab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab5.Location = new System.Drawing.Point(8, 55);
            this.lab5.MinimumSize = new System.Drawing.Size(50, 26);
            this.lab5.Name = "lab5";
            this.lab5.Size = new System.Drawing.Size(140, 26);
            this.lab5.TabIndex = 120;
            this.lab5.Text = "Maximum rows in file:";
            this.lab5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbFileSizeLimit
            // 
            this.nbFileSizeLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbFileSizeLimit.BackColor = System.Drawing.Color.Transparent;
            this.nbFileSizeLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbFileSizeLimit.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbFileSizeLimit.Format = "000.0 MB";
            this.nbFileSizeLimit.InitValue = double.MinValue;
            this.nbFileSizeLimit.Location = new System.Drawing.Point(213, 25);
            this.nbFileSizeLimit.Margin = new System.Windows.Forms.Padding(1);
            this.nbFileSizeLimit.Maximum = 100;
            this.nbFileSizeLimit.Minimum = 0.1D;
            this.nbFileSizeLimit.Name = "nbFileSizeLimit";
            this.nbFileSizeLimit.Padding = new System.Windows.Forms.Padding(1);
            this.nbFileSizeLimit.ReadOnly = false;
            this.nbFileSizeLimit.Size = new System.Drawing.Size(104, 26);
            this.nbFileSizeLimit.TabIndex = 119;
            this.nbFileSizeLimit.Value = 123;
            // 
            // lab4
            // 
            this.lab4.AutoSize = true;
            this.lab4.BackColor = System.Drawing.Color.Transparent;
            this.lab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab4.Location = new System.Drawing.Point(5, 27);
            this.lab4.MinimumSize = new System.Drawing.Size(50, 26);
            this.lab4.Name = "lab4";
            this.lab4.Size = new System.Drawing.Size(137, 26);
            this.lab4.TabIndex = 117;
            this.lab4.Text = "Maximum size of file:";
            this.lab4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbFilter
            // 
            this.gbFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gbFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbFilter.Controls.Add(this.separator1);
            this.gbFilter.Controls.Add(this.nbMaxfilter);
            this.gbFilter.Controls.Add(this.lab3);
            this.gbFilter.Controls.Add(this.nbAIOfilter);
            this.gbFilter.Controls.Add(this.nbDIOfilter);
            this.gbFilter.Controls.Add(this.lab1);
            this.gbFilter.Controls.Add(this.lab2);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbFilter.Location = new System.Drawing.Point(0, 23);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Padding = new System.Windows.Forms.Padding(5);
            this.gbFilter.Size = new System.Drawing.Size(327, 130);
            this.gbFilter.TabIndex = 126;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Filters";
            // 
            // separator1
            // 
            this.separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator1.BackColor = System.Drawing.Color.Transparent;
            this.separator1.Location = new System.Drawing.Point(8, 83);
            this.separator1.MinimumSize = new System.Drawing.Size(4, 4);
            this.separator1.Name = "separator1";
            this.separator1.Oriantation = BRIRAVAN.Box.Separator.ORIENTATION.Horizontal;
            this.separator1.Padding = new System.Windows.Forms.Padding(1);
            this.separator1.Size = new System.Drawing.Size(309, 10);
            this.separator1.TabIndex = 128;
            // 
            // nbMaxfilter
            // 
            this.nbMaxfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbMaxfilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbMaxfilter.BackColor = System.Drawing.Color.Transparent;
            this.nbMaxfilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbMaxfilter.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbMaxfilter.Format = "000,00 s";
            this.nbMaxfilter.InitValue = double.MinValue;
            this.nbMaxfilter.Location = new System.Drawing.Point(213, 95);
            this.nbMaxfilter.Margin = new System.Windows.Forms.Padding(1);
            this.nbMaxfilter.Maximum = 999;
            this.nbMaxfilter.Minimum = 0;
            this.nbMaxfilter.MinimumSize = new System.Drawing.Size(80, 0);
            this.nbMaxfilter.Name = "nbMaxfilter";
            this.nbMaxfilter.Padding = new System.Windows.Forms.Padding(1);
            this.nbMaxfilter.ReadOnly = false;
            this.nbMaxfilter.Size = new System.Drawing.Size(104, 26);
            this.nbMaxfilter.TabIndex = 127;
            this.nbMaxfilter.Value = 1000;
            // 
            // lab3
            // 
            this.lab3.AutoSize = true;
            this.lab3.BackColor = System.Drawing.Color.Transparent;
            this.lab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab3.Location = new System.Drawing.Point(8, 95);
            this.lab3.MinimumSize = new System.Drawing.Size(45, 26);
            this.lab3.Name = "lab3";
            this.lab3.Size = new System.Drawing.Size(126, 26);
            this.lab3.TabIndex = 125;
            this.lab3.Text = "Maximum idle time ";
            this.lab3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbAIOfilter
            // 
            this.nbAIOfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbAIOfilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbAIOfilter.BackColor = System.Drawing.Color.Transparent;
            this.nbAIOfilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbAIOfilter.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbAIOfilter.Format = "000,00 s";
            this.nbAIOfilter.InitValue = double.MinValue;
            this.nbAIOfilter.Location = new System.Drawing.Point(213, 53);
            this.nbAIOfilter.Margin = new System.Windows.Forms.Padding(1);
            this.nbAIOfilter.Maximum = 999;
            this.nbAIOfilter.Minimum = 0;
            this.nbAIOfilter.MinimumSize = new System.Drawing.Size(80, 0);
            this.nbAIOfilter.Name = "nbAIOfilter";
            this.nbAIOfilter.Padding = new System.Windows.Forms.Padding(1);
            this.nbAIOfilter.ReadOnly = false;
            this.nbAIOfilter.Size = new System.Drawing.Size(104, 26);
            this.nbAIOfilter.TabIndex = 124;
            this.nbAIOfilter.Value = 1000;
            // 
            // nbDIOfilter
            // 
            this.nbDIOfilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbDIOfilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbDIOfilter.BackColor = System.Drawing.Color.Transparent;
            this.nbDIOfilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbDIOfilter.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbDIOfilter.Format = "000,00 s";
            this.nbDIOfilter.InitValue = double.MinValue;
            this.nbDIOfilter.Location = new System.Drawing.Point(213, 25);
            this.nbDIOfilter.Margin = new System.Windows.Forms.Padding(1);
            this.nbDIOfilter.Maximum = 999;
            this.nbDIOfilter.Minimum = 0;
            this.nbDIOfilter.MinimumSize = new System.Drawing.Size(80, 0);
            this.nbDIOfilter.Name = "nbDIOfilter";
            this.nbDIOfilter.Padding = new System.Windows.Forms.Padding(1);
            this.nbDIOfilter.ReadOnly = false;
            this.nbDIOfilter.Size = new System.Drawing.Size(104, 26);
            this.nbDIOfilter.TabIndex = 123;
            this.nbDIOfilter.Value = 1000;
            // 
            // lab1
            // 
            this.lab1.AutoSize = true;
            this.lab1.BackColor = System.Drawing.Color.Transparent;
            this.lab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab1.Location = new System.Drawing.Point(8, 24);
            this.lab1.MinimumSize = new System.Drawing.Size(45, 26);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(101, 26);
            this.lab1.TabIndex = 122;
            this.lab1.Text = "Digital filtering:";
            this.lab1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab2
            // 
            this.lab2.AutoSize = true;
            this.lab2.BackColor = System.Drawing.Color.Transparent;
            this.lab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab2.Location = new System.Drawing.Point(8, 53);
            this.lab2.MinimumSize = new System.Drawing.Size(45, 26);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(106, 26);
            this.lab2.TabIndex = 121;
            this.lab2.Text = "Analog filtering:";
            this.lab2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.Exit.Location = new System.Drawing.Point(304, 0);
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
            this.l_Name.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.l_Name.Name = "l_Name";
            this.l_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_Name.Size = new System.Drawing.Size(327, 23);
            this.l_Name.TabIndex = 76;
            this.l_Name.Text = "Settings";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.UseMnemonic = false;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.pButtons.Controls.Add(this.b_Cancel);
            this.pButtons.Controls.Add(this.bOk);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(0, 407);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(327, 40);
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
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.BackColor = System.Drawing.Color.White;
            this.bOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bOk.ForeColor = System.Drawing.Color.Black;
            this.bOk.Location = new System.Drawing.Point(239, 6);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(85, 28);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Click += new System.EventHandler(this.b_svSend_Click);
            // 
            // gbRAM
            // 
            this.gbRAM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gbRAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbRAM.Controls.Add(this.nbRAM);
            this.gbRAM.Controls.Add(this.label2);
            this.gbRAM.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gbRAM.Location = new System.Drawing.Point(0, 336);
            this.gbRAM.Name = "gbRAM";
            this.gbRAM.Padding = new System.Windows.Forms.Padding(5);
            this.gbRAM.Size = new System.Drawing.Size(327, 64);
            this.gbRAM.TabIndex = 129;
            this.gbRAM.TabStop = false;
            this.gbRAM.Text = "RAM";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.MinimumSize = new System.Drawing.Size(45, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(174, 26);
            this.label2.TabIndex = 122;
            this.label2.Text = "Memory limit for database:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nbRAM
            // 
            this.nbRAM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nbRAM.BackColor = System.Drawing.Color.Transparent;
            this.nbRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.18868F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nbRAM.ForceState = BRIRAVAN.Box.NumericBox.STATE.OFF;
            this.nbRAM.Format = "000.0 MB";
            this.nbRAM.InitValue = double.MinValue;
            this.nbRAM.Location = new System.Drawing.Point(213, 24);
            this.nbRAM.Margin = new System.Windows.Forms.Padding(1);
            this.nbRAM.Maximum = 1200;
            this.nbRAM.Minimum = 50;
            this.nbRAM.Name = "nbRAM";
            this.nbRAM.Padding = new System.Windows.Forms.Padding(1);
            this.nbRAM.ReadOnly = false;
            this.nbRAM.Size = new System.Drawing.Size(104, 26);
            this.nbRAM.TabIndex = 123;
            this.nbRAM.Value = 100;
            // 
            // LogPanelSettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(333, 453);
            this.Controls.Add(this.pForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(280, 60);
            this.Name = "LogPanelSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.gbSave.ResumeLayout(false);
            this.gbSave.PerformLayout();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.gbRAM.ResumeLayout(false);
            this.gbRAM.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
