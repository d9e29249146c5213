// Message box in the colours of the programs (replaces MessageBox.Show).
// Texts looked up by SetLanguage (each program's LangRes): OK, Cancel, Yes, No.
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using BRIRAVAN.Misc;

namespace BRIRAVAN
{
    /// <summary>
    /// A single instance is reused. Every Show rebuilds the buttons and recomputes the size.
    /// </summary>
    public class MessageBoxForm : Form
    {
        /// <summary>
        /// Used to marshal calls to the owner's thread and to find the parent form. It may be null.
        /// </summary>
        private Control owner;
        private ResourceManager res_man;
        private CultureInfo cul;

        public MessageBoxForm(Control owner)
        {
            this.owner = owner;
            InitializeComponent();
        }

        public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Index 0 gives the focus to the first button.
            return Show(0, text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows the box modal and returns the result of the button pressed. defaultButton is the
        /// index of the button that has the focus. From another thread the call goes through the
        /// owner's thread. Once the owner's window has gone, nothing is shown and None returned.
        /// </summary>
        public DialogResult Show(int defaultButton, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Once the owner is disposed, nothing is shown.
            if (owner != null && (owner.IsDisposed || owner.Disposing)) return DialogResult.None;
            if (owner != null && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => Show(defaultButton, text, caption, buttons, icon)));

            l_Name.Text = caption;
            Text = caption;
            l_Text.Text = text;
            pbIcon.Image = IconImage(icon);
            bool hasIcon = pbIcon.Image != null;
            pbIcon.Visible = hasIcon;

            // Because the form is reused, the previous call's buttons and accept/cancel settings
            // are removed first.
            pButtons.Controls.Clear();
            AcceptButton = null;
            CancelButton = null;
            DialogResult[] results = Results(buttons);
            // Buttons are placed from right to left in 83-pixel steps. With a 300-pixel-wide panel
            // and YesNo, No sits at x 214 and Yes at x 131.
            int x = pButtons.Width - 3;
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button b = new Button();
                b.BackColor = Color.White;
                b.ForeColor = Color.Black;
                b.Font = l_Text.Font;
                b.Size = new Size(80, 28);
                x -= b.Width + 3;
                b.Location = new Point(x, 6);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                b.DialogResult = results[i];
                b.Text = ButtonText(results[i]);
                b.UseVisualStyleBackColor = false;
                pButtons.Controls.Add(b);
                // Escape maps to the Cancel button or, when there is only one button, to that
                // button.
                if (results[i] == DialogResult.Cancel || results.Length == 1) CancelButton = b;
                // defaultButton counts in Results order. An index outside that range leaves no
                // accept button.
                if (i == defaultButton) { AcceptButton = b; ActiveControl = b; }
            }

            // Width from the text (at most 500), never narrower than the buttons.
            Size ts = TextRenderer.MeasureText(text ?? "", l_Text.Font, new Size(500, 0), TextFormatFlags.WordBreak);
            int left = hasIcon ? 70 : 12;
            // For a text measuring 200x30 with an icon: left is 70 and w = max(290, 2*83+10) =
            // 290, which is above 220. h = max(54, 72) = 72. ClientSize becomes 296 x 141, which
            // is 23 header + 72 + 40 buttons + 6 padding.
            int w = Math.Max(left + ts.Width + 20, results.Length * 83 + 10);
            w = Math.Max(w, 220);
            int h = Math.Max(ts.Height + 24, hasIcon ? 72 : 0);
            l_Text.Location = new Point(left, 12);
            l_Text.Size = new Size(ts.Width + 8, ts.Height + 4);
            ClientSize = new Size(w + 6, 23 + h + 40 + 6);

            Form f = owner == null ? null : owner.FindForm();
            // Uses the owner's form as parent only when it is visible and is not this box.
            // Otherwise the box is shown without a parent.
            if (f != null && f.Visible && f != this) return ShowDialog(f);
            return ShowDialog();
        }

        /// <summary>
        /// The array order is the left-to-right button order. Any other value gives a single OK
        /// button.
        /// </summary>
        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private string ButtonText(DialogResult r)
        {
            string key = r.ToString();
            // Only OK, Cancel, Yes and No are translated. The others show their enum names.
            if (r != DialogResult.OK && r != DialogResult.Cancel && r != DialogResult.Yes && r != DialogResult.No) return key;
            // With no manager set, the exception is caught and the key itself is shown.
            try { return res_man.GetString(key, cul) ?? key; }
            catch { return key; }
        }

        private static Image IconImage(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return Properties.Resources.iError108x108;
                case MessageBoxIcon.Question: return Properties.Resources.iQuestion108x108;
                case MessageBoxIcon.Warning: return Properties.Resources.iWarninf108x108;
                case MessageBoxIcon.Information: return Properties.Resources.iInfo108x108;
                default: return null;
            }
        }

        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            res_man = resManager;
            cul = culInfo;
            // True whenever a manager was given.
            return res_man != null;
        }

        public void SetColorsForm(object sender, EventArgs e)
        {
            // sender must be a ColorsScheme, otherwise the cast throws.
            ColorsScheme cs = (ColorsScheme)sender;
            l_Name.BackColor = cs.ColorTopPanel;
            l_Name.ForeColor = cs.ColorTopText;
            pForm.BackColor = cs.ColorBackPanel;
            pButtons.BackColor = cs.ColorBackPanel;
            pFront.BackColor = cs.ColorFrontPanel;
            l_Text.ForeColor = cs.ColorFrontText;
        }

        private Panel pForm, pFront, pButtons;
        private Label l_Name, l_Text;
        private PictureBox pbIcon;

        private void InitializeComponent()
        {
            pForm = new Panel(); pFront = new Panel(); pButtons = new Panel();
            l_Name = new Label(); l_Text = new Label(); pbIcon = new PictureBox();
            pForm.SuspendLayout(); SuspendLayout();

            l_Name.BackColor = Color.FromArgb(100, 120, 140);
            l_Name.Dock = DockStyle.Top;
            l_Name.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Bold, GraphicsUnit.Point, 238);
            l_Name.ForeColor = Color.White;
            l_Name.Size = new Size(300, 23);
            l_Name.TextAlign = ContentAlignment.MiddleLeft;
            l_Name.UseMnemonic = false;

            pbIcon.Location = new Point(12, 12);
            pbIcon.Size = new Size(48, 48);
            pbIcon.SizeMode = PictureBoxSizeMode.Zoom;

            l_Text.Font = new Font("Microsoft Sans Serif", 8.830189F, FontStyle.Regular, GraphicsUnit.Point, 238);
            l_Text.UseMnemonic = false;

            pFront.BackColor = Color.FromArgb(210, 220, 230);
            pFront.Dock = DockStyle.Fill;
            pFront.Controls.Add(pbIcon);
            pFront.Controls.Add(l_Text);

            pButtons.BackColor = Color.FromArgb(224, 224, 224);
            pButtons.Dock = DockStyle.Bottom;
            pButtons.Size = new Size(300, 40);

            pForm.BorderStyle = BorderStyle.FixedSingle;
            pForm.Dock = DockStyle.Fill;
            pForm.Controls.Add(pFront);
            pForm.Controls.Add(l_Name);
            pForm.Controls.Add(pButtons);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(306, 160);
            Controls.Add(pForm);
            FormBorderStyle = FormBorderStyle.None;
            Padding = new Padding(2);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            pForm.ResumeLayout(false); ResumeLayout(false);
        }
    }
}
