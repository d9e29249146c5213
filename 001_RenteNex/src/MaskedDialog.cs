using System.Drawing;
using System.Windows.Forms;

namespace RenteNex
{
    /// <summary>
    /// A borderless semi-transparent mask laid over the owner while a dialog is shown modal on
    /// top of it.
    /// </summary>
    public class MaskedDialog : Form
    {
        public MaskedDialog(double opacity)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Opacity = opacity;
        }

        public DialogResult ShowDialog(Form owner, Form dialog)
        {
            this.Bounds = owner.Bounds;
            this.Show(owner);
            dialog.StartPosition = FormStartPosition.CenterParent;
            DialogResult rt = dialog.ShowDialog(this);
            this.Close();
            return rt;
        }
    }
}
