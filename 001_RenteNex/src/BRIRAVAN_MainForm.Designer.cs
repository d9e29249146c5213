using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using BRIRAVAN.Misc;

namespace RenteNex
{
    public partial class BRIRAVAN_MainForm : Form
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRAVAN_MainForm));
            this.l_COM = new System.Windows.Forms.Label();
            this.t100ms = new System.Windows.Forms.Timer(this.components);
            this.pWorkSpace = new System.Windows.Forms.Panel();
            this.WorkingArea = new System.Windows.Forms.Panel();
            this.pbRxD = new System.Windows.Forms.PictureBox();
            this.pbTxD = new System.Windows.Forms.PictureBox();
            this.Minimize = new System.Windows.Forms.Button();
            this.Maximalize = new System.Windows.Forms.Button();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.pTop = new System.Windows.Forms.Panel();
            this.myMenuStrip1 = new BRIRAVAN.Panels.MyMenuStrip();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.connectionSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.dEVICEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDeviceSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDeviceSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.reloadActualDataFromDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel1 = new BRIRAVAN.Panels.MainPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbRxD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTxD)).BeginInit();
            this.pTop.SuspendLayout();
            this.myMenuStrip1.SuspendLayout();
            this.mainPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_COM
            // 
            this.l_COM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_COM.BackColor = System.Drawing.Color.Transparent;
            this.l_COM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l_COM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_COM.Location = new System.Drawing.Point(383, 3);
            this.l_COM.MinimumSize = new System.Drawing.Size(200, 20);
            this.l_COM.Name = "l_COM";
            this.l_COM.Size = new System.Drawing.Size(230, 22);
            this.l_COM.TabIndex = 55;
            this.l_COM.Text = "- - -";
            this.l_COM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t100ms
            // 
            this.t100ms.Enabled = true;
            this.t100ms.Tick += new System.EventHandler(this.t100ms_Tick);
            // 
            // pWorkSpace
            // 
            this.pWorkSpace.BackColor = System.Drawing.Color.FromArgb(40, 60, 80);
            this.pWorkSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWorkSpace.Location = new System.Drawing.Point(2, 51);
            this.pWorkSpace.Name = "pWorkSpace";
            this.pWorkSpace.Size = new System.Drawing.Size(616, 427);
            this.pWorkSpace.TabIndex = 0;
            this.pWorkSpace.SizeChanged += new System.EventHandler(this.BRIRAVAN_MainForm_SizeChanged);
            // 
            // WorkingArea
            // 
            this.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkingArea.Location = new System.Drawing.Point(3, 23);
            this.WorkingArea.Name = "WorkingArea";
            this.WorkingArea.Size = new System.Drawing.Size(183, 426);
            this.WorkingArea.TabIndex = 73;
            // 
            // pbRxD
            // 
            this.pbRxD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRxD.BackColor = System.Drawing.Color.Transparent;
            this.pbRxD.Image = global::RenteNex.Properties.Resources.iRXD_off;
            this.pbRxD.Location = new System.Drawing.Point(527, 6);
            this.pbRxD.Name = "pbRxD";
            this.pbRxD.Size = new System.Drawing.Size(13, 18);
            this.pbRxD.TabIndex = 87;
            this.pbRxD.TabStop = false;
            // 
            // pbTxD
            // 
            this.pbTxD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTxD.BackColor = System.Drawing.Color.Transparent;
            this.pbTxD.Image = global::RenteNex.Properties.Resources.iTXD_off;
            this.pbTxD.Location = new System.Drawing.Point(516, 6);
            this.pbTxD.Name = "pbTxD";
            this.pbTxD.Size = new System.Drawing.Size(13, 18);
            this.pbTxD.TabIndex = 86;
            this.pbTxD.TabStop = false;
            // 
            // Minimize
            // 
            this.Minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Minimize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Minimize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.Image = ((System.Drawing.Image)(resources.GetObject("Minimize.Image")));
            this.Minimize.Location = new System.Drawing.Point(548, 3);
            this.Minimize.Name = "Minimize";
            this.Minimize.Size = new System.Drawing.Size(23, 21);
            this.Minimize.TabIndex = 85;
            this.Minimize.UseVisualStyleBackColor = false;
            this.Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // Maximalize
            // 
            this.Maximalize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Maximalize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Maximalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Maximalize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Maximalize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.Image = ((System.Drawing.Image)(resources.GetObject("Maximalize.Image")));
            this.Maximalize.Location = new System.Drawing.Point(570, 3);
            this.Maximalize.Name = "Maximalize";
            this.Maximalize.Size = new System.Drawing.Size(23, 21);
            this.Maximalize.TabIndex = 84;
            this.Maximalize.UseVisualStyleBackColor = false;
            this.Maximalize.Click += new System.EventHandler(this.Maximalize_Click);
            // 
            // Exit
            // 
            this.Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Exit.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.Image = ((System.Drawing.Image)(resources.GetObject("Exit.Image")));
            this.Exit.Location = new System.Drawing.Point(592, 3);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 83;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.l_Name.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.l_Name.Image = global::RenteNex.Properties.Resources.LogoBRIRAVAN_Top;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(2, 2);
            this.l_Name.Name = "l_Name";
            this.l_Name.Size = new System.Drawing.Size(616, 23);
            this.l_Name.TabIndex = 52;
            this.l_Name.Text = "BRIRAVAN Control One v.1.0.0";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_Name.DoubleClick += new System.EventHandler(this.Maximalize_Click);
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            this.l_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lName_MouseMove);
            // 
            // pTop
            // 
            this.pTop.AutoSize = true;
            this.pTop.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pTop.Controls.Add(this.l_COM);
            this.pTop.Controls.Add(this.myMenuStrip1);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pTop.Location = new System.Drawing.Point(2, 25);
            this.pTop.Name = "pTop";
            this.pTop.Padding = new System.Windows.Forms.Padding(1);
            this.pTop.Size = new System.Drawing.Size(616, 26);
            this.pTop.TabIndex = 88;
            // 
            // myMenuStrip1
            // 
            this.myMenuStrip1.ForeColor = System.Drawing.Color.Black;
            this.myMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripMenuItem,
            this.dEVICEToolStripMenuItem,
            this.panelsToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.myMenuStrip1.Location = new System.Drawing.Point(1, 1);
            this.myMenuStrip1.Name = "myMenuStrip1";
            this.myMenuStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.myMenuStrip1.Size = new System.Drawing.Size(614, 24);
            this.myMenuStrip1.TabIndex = 89;
            this.myMenuStrip1.Text = "myMenuStrip1";
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.toolStripMenuItem3,
            this.connectionSettingsToolStripMenuItem,
            this.addressToolStripMenuItem});
            this.connectionToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(114, 24);
            this.connectionToolStripMenuItem.Text = "&CONNECTION";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(200, 24);
            this.connectToolStripMenuItem.Text = "&Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Enabled = false;
            this.disconnectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(200, 24);
            this.disconnectToolStripMenuItem.Text = "&Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(197, 6);
            // 
            // connectionSettingsToolStripMenuItem
            // 
            this.connectionSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.connectionSettingsToolStripMenuItem.Name = "connectionSettingsToolStripMenuItem";
            this.connectionSettingsToolStripMenuItem.Size = new System.Drawing.Size(200, 24);
            this.connectionSettingsToolStripMenuItem.Text = "&Setting";
            this.connectionSettingsToolStripMenuItem.Click += new System.EventHandler(this.connectionSettingsToolStripMenuItem_Click);
            // 
            // addressToolStripMenuItem
            // 
            this.addressToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1});
            this.addressToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.addressToolStripMenuItem.Name = "addressToolStripMenuItem";
            this.addressToolStripMenuItem.Size = new System.Drawing.Size(200, 24);
            this.addressToolStripMenuItem.Text = "&Address";
            this.addressToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.ForeColor = System.Drawing.Color.Black;
            this.toolStripTextBox1.MaxLength = 3;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(50, 27);
            this.toolStripTextBox1.TextChanged += new System.EventHandler(this.toolStripTextBox1_TextChanged);
            // 
            // dEVICEToolStripMenuItem
            // 
            this.dEVICEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDeviceSettingsToolStripMenuItem,
            this.loadDeviceSettingsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.reloadActualDataFromDeviceToolStripMenuItem});
            this.dEVICEToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.dEVICEToolStripMenuItem.Name = "dEVICEToolStripMenuItem";
            this.dEVICEToolStripMenuItem.Size = new System.Drawing.Size(70, 24);
            this.dEVICEToolStripMenuItem.Text = "DEVICE";
            // 
            // saveDeviceSettingsToolStripMenuItem
            // 
            this.saveDeviceSettingsToolStripMenuItem.Enabled = false;
            this.saveDeviceSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.saveDeviceSettingsToolStripMenuItem.Name = "saveDeviceSettingsToolStripMenuItem";
            this.saveDeviceSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.saveDeviceSettingsToolStripMenuItem.Size = new System.Drawing.Size(322, 24);
            this.saveDeviceSettingsToolStripMenuItem.Text = "Save device settings";
            this.saveDeviceSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadDeviceSettingsToolStripMenuItem
            // 
            this.loadDeviceSettingsToolStripMenuItem.Enabled = false;
            this.loadDeviceSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.loadDeviceSettingsToolStripMenuItem.Name = "loadDeviceSettingsToolStripMenuItem";
            this.loadDeviceSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.L)));
            this.loadDeviceSettingsToolStripMenuItem.Size = new System.Drawing.Size(322, 24);
            this.loadDeviceSettingsToolStripMenuItem.Text = "Load device settings";
            this.loadDeviceSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadDeviceSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.Red;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(319, 6);
            // 
            // reloadActualDataFromDeviceToolStripMenuItem
            // 
            this.reloadActualDataFromDeviceToolStripMenuItem.Enabled = false;
            this.reloadActualDataFromDeviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.reloadActualDataFromDeviceToolStripMenuItem.Name = "reloadActualDataFromDeviceToolStripMenuItem";
            this.reloadActualDataFromDeviceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.R)));
            this.reloadActualDataFromDeviceToolStripMenuItem.Size = new System.Drawing.Size(322, 24);
            this.reloadActualDataFromDeviceToolStripMenuItem.Text = "Reload data from device";
            this.reloadActualDataFromDeviceToolStripMenuItem.Click += new System.EventHandler(this.reloadActualDataFromDeviceToolStripMenuItem_Click);
            // 
            // panelsToolStripMenuItem
            // 
            this.panelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideAllToolStripMenuItem,
            this.showAllToolStripMenuItem,
            this.toolStripMenuItem1});
            this.panelsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.panelsToolStripMenuItem.Name = "panelsToolStripMenuItem";
            this.panelsToolStripMenuItem.Size = new System.Drawing.Size(72, 24);
            this.panelsToolStripMenuItem.Text = "&PANELS";
            // 
            // hideAllToolStripMenuItem
            // 
            this.hideAllToolStripMenuItem.Enabled = false;
            this.hideAllToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.hideAllToolStripMenuItem.Name = "hideAllToolStripMenuItem";
            this.hideAllToolStripMenuItem.Size = new System.Drawing.Size(136, 24);
            this.hideAllToolStripMenuItem.Text = "Hide All";
            this.hideAllToolStripMenuItem.Click += new System.EventHandler(this.hideAllToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Enabled = false;
            this.showAllToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(136, 24);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.ShowAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Red;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.saveSettingsToolStripMenuItem,
            this.saveScreenToolStripMenuItem});
            this.toolsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(65, 24);
            this.toolsToolStripMenuItem.Text = "&TOOLS";
            // 
            // colorsToolStripMenuItem
            // 
            this.colorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customThemeToolStripMenuItem,
            this.toolStripMenuItem2});
            this.colorsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.colorsToolStripMenuItem.Text = "Color themes";
            // 
            // customThemeToolStripMenuItem
            // 
            this.customThemeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.customThemeToolStripMenuItem.Name = "customThemeToolStripMenuItem";
            this.customThemeToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.customThemeToolStripMenuItem.Text = "Custom theme";
            this.customThemeToolStripMenuItem.Click += new System.EventHandler(this.customThemeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(171, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(211, 6);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.saveSettingsToolStripMenuItem.Text = "Save settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // saveScreenToolStripMenuItem
            // 
            this.saveScreenToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.saveScreenToolStripMenuItem.Name = "saveScreenToolStripMenuItem";
            this.saveScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.saveScreenToolStripMenuItem.Size = new System.Drawing.Size(214, 24);
            this.saveScreenToolStripMenuItem.Text = "Save screen";
            this.saveScreenToolStripMenuItem.Click += new System.EventHandler(this.saveScreenToolStripMenuItem_Click);
            // 
            // mainPanel1
            // 
            this.mainPanel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mainPanel1.Border = 10;
            this.mainPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel1.ButtonType = BRIRAVAN.Panels.MainPanel.BUTTONTYPE.EXIT;
            this.mainPanel1.Caption = "Caption";
            this.mainPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mainPanel1.Location = new System.Drawing.Point(546, 104);
            this.mainPanel1.MinimumSize = new System.Drawing.Size(60, 2);
            this.mainPanel1.MoveAndResize = true;
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.mainPanel1.Size = new System.Drawing.Size(239, 169);
            this.mainPanel1.TabIndex = 0;
            this.mainPanel1.WorkingArea.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mainPanel1.WorkingArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.WorkingArea.Location = new System.Drawing.Point(10, 40);
            this.mainPanel1.WorkingArea.Name = "WorkingArea";
            this.mainPanel1.WorkingArea.Size = new System.Drawing.Size(217, 117);
            this.mainPanel1.WorkingArea.TabIndex = 73;
            // 
            // BRIRAVAN_MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(620, 480);
            this.Controls.Add(this.pWorkSpace);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pbRxD);
            this.Controls.Add(this.pbTxD);
            this.Controls.Add(this.Minimize);
            this.Controls.Add(this.Maximalize);
            this.Controls.Add(this.Exit);
            this.Controls.Add(this.l_Name);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(620, 240);
            this.Name = "BRIRAVAN_MainForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BRIRAVAN Control One";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BRIRAVAN_MainForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbRxD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTxD)).EndInit();
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.myMenuStrip1.ResumeLayout(false);
            this.myMenuStrip1.PerformLayout();
            this.mainPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.Label l_COM;
        private System.Windows.Forms.Timer t100ms;
        private System.Windows.Forms.Panel pWorkSpace;
        private BRIRAVAN.Panels.MainPanel mainPanel1;
        private System.Windows.Forms.Button Minimize;
        private System.Windows.Forms.Button Maximalize;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Panel WorkingArea;
        private System.Windows.Forms.PictureBox pbTxD;
        private System.Windows.Forms.PictureBox pbRxD;
        private System.Windows.Forms.Panel pTop;
        private BRIRAVAN.Panels.MyMenuStrip myMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem connectionSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addressToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEVICEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDeviceSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadDeviceSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem reloadActualDataFromDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveScreenToolStripMenuItem;
    }

}
