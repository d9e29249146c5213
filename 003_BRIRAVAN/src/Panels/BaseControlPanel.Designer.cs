namespace BRIRAVAN.Panels
{
    partial class BaseControlPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.Windows.Forms.Panel pButtons;
        private System.Windows.Forms.Button b_Run;
        private System.Windows.Forms.Button b_Stop;
        private System.Windows.Forms.PictureBox pb_RunStatus;
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            this.pButtons = new System.Windows.Forms.Panel();
            this.b_Run = new System.Windows.Forms.Button();
            this.b_Stop = new System.Windows.Forms.Button();
            this.pb_RunStatus = new System.Windows.Forms.PictureBox();
            this.pButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_RunStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pWorkArea
            // 
            this.pWorkArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pWorkArea.Size = new System.Drawing.Size(232, 99);
            this.pWorkArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pWorkArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.pButtons.Controls.Add(this.b_Run);
            this.pButtons.Controls.Add(this.b_Stop);
            this.pButtons.Controls.Add(this.pb_RunStatus);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pButtons.Location = new System.Drawing.Point(2, 124);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(232, 54);
            this.pButtons.TabIndex = 75;
            this.pButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // b_Run
            // 
            this.b_Run.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Run.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.b_Run.Enabled = false;
            this.b_Run.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Run.Location = new System.Drawing.Point(96, 8);
            this.b_Run.Name = "b_Run";
            this.b_Run.Size = new System.Drawing.Size(64, 38);
            this.b_Run.TabIndex = 39;
            this.b_Run.Text = "Start";
            this.b_Run.UseVisualStyleBackColor = false;
            this.b_Run.Click += new System.EventHandler(this.b_Start_Click);
            // 
            // b_Stop
            // 
            this.b_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.b_Stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.b_Stop.Enabled = false;
            this.b_Stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_Stop.Location = new System.Drawing.Point(163, 8);
            this.b_Stop.Name = "b_Stop";
            this.b_Stop.Size = new System.Drawing.Size(64, 38);
            this.b_Stop.TabIndex = 40;
            this.b_Stop.Text = "Stop";
            this.b_Stop.UseVisualStyleBackColor = false;
            this.b_Stop.Click += new System.EventHandler(this.b_Stop_Click);
            // 
            // pb_RunStatus
            // 
            this.pb_RunStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pb_RunStatus.Location = new System.Drawing.Point(1, 4);
            this.pb_RunStatus.Name = "pb_RunStatus";
            this.pb_RunStatus.Size = new System.Drawing.Size(48, 48);
            this.pb_RunStatus.TabIndex = 70;
            this.pb_RunStatus.TabStop = false;
            this.pb_RunStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pb_RunStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            // 
            // BaseControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pButtons);
            this.MinimumSize = new System.Drawing.Size(195, 80);
            this.Name = "BaseControlPanel";
            this.Size = new System.Drawing.Size(236, 180);
            this.Controls.SetChildIndex(this.pButtons, 0);
            this.Controls.SetChildIndex(this.pWorkArea, 0);
            this.pButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_RunStatus)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
