using System.Drawing;
using System.Windows.Forms;

using GalraTra.Properties;

namespace GalraTra
{
    /// <summary>
    /// Small "please wait" window, created and switched by MessageWait's own thread so that it
    /// still appears while the main window's thread is busy.
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(100, 120, 140);
            ClientSize = new Size(64, 64);
            PictureBox pb = new PictureBox();
            pb.Dock = DockStyle.Fill;
            pb.SizeMode = PictureBoxSizeMode.CenterImage;
            pb.Image = Resources.Wait0;
            Controls.Add(pb);
        }

        /// <summary>
        /// Shows the window (if hidden) and paints it; called on the thread that created it.
        /// </summary>
        public void TurnOn()
        {
            if (!Visible) Show();
            Refresh();
        }

        /// <summary>
        /// Hides the window if it is shown.
        /// </summary>
        public void TurnOff()
        {
            if (Visible) Hide();
        }
    }
}
