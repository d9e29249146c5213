using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using GalraTra.Properties;

namespace GalraTra
{
    /// <summary>
    /// Status box shown while images are sent to or read from the device: header with the
    /// device name and the TxD/RxD lights, connection info, one progress bar with its file name
    /// for each of the four memories (boot loader, main program, bkp data, act data), the status
    /// text and one button. The main window sets the button's text, colour and the result it
    /// gives (btn_DialogResult); pressing it ends MyShowDialog with that result, the header's
    /// close button ends it with Cancel.
    /// </summary>
    public class BRIRAVAN_StatusBoxForm : Form
    {
        public DialogResult btn_DialogResult = DialogResult.OK;

        Label l_Name = new Label();
        PictureBox pbTxD = new PictureBox();
        PictureBox pbRxD = new PictureBox();
        Button Exit = new Button();
        Label l_InfoCaption = new Label();
        Label l_Info = new Label();
        Label[] l_bar = new Label[4];
        ProgressBar[] pb_bar = new ProgressBar[4];
        Label l_Status = new Label();
        Button b_btn = new Button();

        public BRIRAVAN_StatusBoxForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.FromArgb(224, 224, 224);
            Padding = new Padding(2);
            ClientSize = new Size(520, 300);

            Color top = Color.FromArgb(100, 120, 140);
            l_Name.SetBounds(2, 2, 516, 24);
            l_Name.BackColor = top;
            l_Name.ForeColor = Color.White;
            l_Name.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            l_Name.TextAlign = ContentAlignment.MiddleCenter;
            l_Name.Image = Resources.LogoBRIRAVAN_Top;
            l_Name.ImageAlign = ContentAlignment.MiddleLeft;

            pbTxD.SetBounds(462, 5, 13, 18);
            pbRxD.SetBounds(474, 5, 13, 18);
            pbTxD.BackColor = pbRxD.BackColor = top;
            pbTxD.Image = Resources.iTXD_off;
            pbRxD.Image = Resources.iRXD_off;

            Exit.SetBounds(493, 4, 23, 21);
            Exit.FlatStyle = FlatStyle.Flat;
            Exit.BackColor = Exit.ForeColor = top;
            Exit.Image = Resources.iExit_White;
            Exit.Click += delegate { DialogResult = DialogResult.Cancel; };

            l_InfoCaption.SetBounds(12, 34, 100, 18);
            l_Info.SetBounds(112, 34, 396, 18);

            for (int i = 0; i < 4; i++)
            {
                l_bar[i] = new Label();
                l_bar[i].SetBounds(12, 60 + i * 44, 496, 16);
                pb_bar[i] = new ProgressBar();
                pb_bar[i].SetBounds(12, 77 + i * 44, 496, 18);
                pb_bar[i].Maximum = 1000;
                Controls.Add(l_bar[i]);
                Controls.Add(pb_bar[i]);
            }

            l_Status.SetBounds(12, 240, 380, 50);
            l_Status.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            l_Status.TextAlign = ContentAlignment.MiddleLeft;

            b_btn.SetBounds(398, 246, 110, 38);
            b_btn.FlatStyle = FlatStyle.Flat;
            b_btn.Font = new Font("Arial", 10F, FontStyle.Bold);
            b_btn.Click += delegate { DialogResult = btn_DialogResult; };

            Controls.AddRange(new Control[] { pbTxD, pbRxD, Exit, l_Name, l_InfoCaption, l_Info, l_Status, b_btn });
        }

        /// <summary>
        /// Shows the box modal until its button or close button is pressed.
        /// </summary>
        public DialogResult MyShowDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Clears the status text, the file names and the bars.
        /// </summary>
        public void Cls()
        {
            l_Status.Text = "";
            for (uint i = 1; i <= 4; i++)
            {
                bars(i, "");
                bars(i, 0);
            }
        }

        public void HeaderName(string name)
        {
            l_Name.Text = Text = name;
        }

        public void Info(string info)
        {
            l_Info.Text = info;
        }

        public void Status(string text, Color color)
        {
            l_Status.Text = text;
            l_Status.ForeColor = color;
        }

        /// <summary>
        /// Sets the file name shown above bar n (1..4); a bar without a name is not shown.
        /// </summary>
        public void bars(uint n, string text)
        {
            l_bar[n - 1].Text = text;
            pb_bar[n - 1].Visible = text.Length > 0;
        }

        /// <summary>
        /// Sets bar n (1..4) to value, 0 to 1 for empty to full.
        /// </summary>
        public void bars(uint n, float value)
        {
            if (value < 0) value = 0;
            if (value > 1) value = 1;
            pb_bar[n - 1].Value = (int)(value * 1000);
        }

        public void btn(string text)
        {
            b_btn.Text = text;
        }

        public void btn(Color color)
        {
            b_btn.BackColor = color;
        }

        public void TxD(Image image)
        {
            pbTxD.Image = image;
        }

        public void RxD(Image image)
        {
            pbRxD.Image = image;
        }

        public bool SetLanguage(ResourceManager res_man, CultureInfo cul)
        {
            try { l_InfoCaption.Text = res_man.GetString("Connection", cul); }
            catch { l_InfoCaption.Text = "?Connection"; return false; }
            return true;
        }
    }
}
