// Panel with the identification of the connected device (VIOS.device, Modbus function 17).
// Texts looked up by SetLanguage (each program's LangRes): Boot_loader, Firmware, Hardware,
// Software, Created.
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using BRIRAVAN.Misc;

namespace BRIRAVAN.Panels
{
    public class DevicePanel : MainPanel
    {
        private static readonly string[] keys = { "Boot_loader", "Firmware", "Hardware", "Software", "Created" };
        private Label[] names = new Label[keys.Length];
        private Label[] values = new Label[keys.Length];

        /// <summary>
        /// The identification rows come first; the ID section's variables are added below them.
        /// </summary>
        public DevicePanel()
        {
            for (int i = 0; i < keys.Length; i++)
            {
                names[i] = new Label { Location = new Point(4, PositionY), Size = new Size(90, 20), Text = keys[i].Replace('_', ' '), BackColor = WorkingArea.BackColor };
                values[i] = new Label { Location = new Point(96, PositionY), Size = new Size(WorkingArea.Width - 100, 20), Text = "- - -", BackColor = WorkingArea.BackColor,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Font = new Font(Font, FontStyle.Bold) };
                WorkingArea.Controls.Add(names[i]);
                WorkingArea.Controls.Add(values[i]);
                PositionY += 22;
            }
            AddLine();
        }

        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool rt = true;
            for (int i = 0; i < keys.Length; i++)
            {
                try { names[i].Text = resManager.GetString(keys[i], culInfo) ?? "?" + keys[i]; }
                catch { names[i].Text = "?" + keys[i]; rt = false; }
            }
            return rt;
        }

        private delegate void _UpdateAll(object sender, EventArgs e);

        /// <summary>
        /// Handler of VIOS.Device_Changed (sender is the VIOS), raised on the port's thread.
        /// </summary>
        public void UpdateAll(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new _UpdateAll(UpdateAll), new object[] { sender, e });
                return;
            }
            Device d = ((VIOS)sender).device;
            if (!d.Ready)
            {
                foreach (Label l in values) l.Text = "- - -";
                return;
            }
            values[0].Text = d.BootVersion + "." + d.BootUpdate + "." + d.BootRepair;
            values[1].Text = d.DeviceVersion + d.DeviceUpdate + d.DeviceRepair == 0 ? "- - -" :
                d.DeviceSW + ": " + d.DeviceVersion + "." + d.DeviceUpdate + "." + d.DeviceRepair;
            values[2].Text = d.InfoHW;
            values[3].Text = d.InfoSW;
            values[4].Text = d.InfoCreate;
        }
    }
}
