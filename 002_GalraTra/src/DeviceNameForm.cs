using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace GalraTra
{
    /// <summary>
    /// Asks for the device name that Save writes into the .nflash file (NAME=) and uses as the
    /// proposed file name.
    /// </summary>
    public class DeviceNameForm : Form
    {
        IWin32Window _owner;
        Label l_DeviceName = new Label();
        TextBox tb_DeviceName = new TextBox();
        Button b_OK = new Button();
        Button b_Cancel = new Button();

        public DeviceNameForm(IWin32Window owner)
        {
            _owner = owner;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(360, 96);

            l_DeviceName.SetBounds(10, 12, 340, 16);
            tb_DeviceName.SetBounds(10, 32, 340, 20);
            b_OK.SetBounds(194, 62, 75, 26);
            b_Cancel.SetBounds(275, 62, 75, 26);
            b_OK.DialogResult = DialogResult.OK;
            b_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = b_OK;
            CancelButton = b_Cancel;
            Controls.AddRange(new Control[] { l_DeviceName, tb_DeviceName, b_OK, b_Cancel });
        }

        /// <summary>
        /// The name typed in.
        /// </summary>
        public string DeviceName
        {
            get { return tb_DeviceName.Text; }
        }

        /// <summary>
        /// Shows the dialog modal over its owner with the given name filled in; DialogResult tells
        /// how it was closed.
        /// </summary>
        public DialogResult Show(string name)
        {
            tb_DeviceName.Text = name;
            return ShowDialog(_owner);
        }

        public bool SetLanguage(ResourceManager res_man, CultureInfo cul)
        {
            bool retB = true;
            try { Text = l_DeviceName.Text = res_man.GetString("DeviceName", cul); }
            catch { Text = l_DeviceName.Text = "?DeviceName"; retB = false; }
            try { b_OK.Text = res_man.GetString("OK", cul); }
            catch { b_OK.Text = "?OK"; retB = false; }
            try { b_Cancel.Text = res_man.GetString("Cancel", cul); }
            catch { b_Cancel.Text = "?Cancel"; retB = false; }
            return retB;
        }
    }
}
