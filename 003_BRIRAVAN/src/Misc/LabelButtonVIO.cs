/*
 * Builds one row in a panel for a VIO: a label showing its text and a button whose size, place and
 * behaviour depend on the VIO's type. The constructor lays out and adds both controls, then hooks
 * UpdateAll to the VIO's three change events. UpdateAll moves to the UI thread and redraws the
 * button's colour, image and text from the VIO's state. A coil button writes a requested on/off
 * state chosen by where the mouse is released. A writable word, long or float button raises
 * ReqValue_Edit so the owner can edit the value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BRIRAVAN.Misc;

namespace BRIRAVAN.Misc
{
    public class LabelButtonVIO
    {
        /// <summary>
        /// Raised with the VIO as sender when a writable numeric button is clicked; the empty
        /// delegate lets it be raised with no subscriber attached.
        /// </summary>
        public event EventHandler ReqValue_Edit = delegate { };
        private Label l = new Label();
        private Button b = new Button();
        private ToolTip tt = new ToolTip();

        /// <summary>
        /// Matches UpdateAll's signature so Invoke can call it again on the UI thread.
        /// </summary>
        private delegate void _UpdateAll(Object sender, EventArgs e);


        /// <summary>
        /// LocationY is the row's top in panel coordinates; the label is set 2 or 3 pixels lower to
        /// line its text up with the button, and the caller must space rows apart.
        /// </summary>
        public LabelButtonVIO(VIO vio,Panel panel,Int32 LocationY)
        {
            // AutoScroll is off while the controls are placed and is switched back on after both
            // are added.
            panel.AutoScroll = false;

            //Label
            l.AutoSize = true;
            l.Text = vio.Text;
            // GetBrightness gives the HSL lightness from 0 to 1, so a background below one half
            // gets white text and a lighter one black.
            if (panel.BackColor.GetBrightness() < .5)
            {
                // Color is dark
                l.ForeColor = Color.White;
            }
            else

            {
                //Color is light
                l.ForeColor = Color.Black;
            }
            l.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            // The VIO is kept in Tag on both controls so handlers can recover it from the sender.
            l.Tag = vio;

            //Button
            b.BackColor = Color.Gray;
            b.Font = new Font("Microsoft Sans Serif", 8.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            b.TextAlign = ContentAlignment.MiddleRight;
            b.UseVisualStyleBackColor = false;
            b.Tag = vio;
            // Every button starts disabled; UpdateAll enables coils and writable values once the
            // VIO is Ready.
            b.Enabled = false;
            if (vio.Type == VIO.TYPE.COIL)
            {
                b.Size = new Size(80, 24);
                b.Location = new Point(3, LocationY);
                b.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
                // MouseUp is used instead of Click because the handler needs the pointer's X
                // position.
                b.MouseUp += new MouseEventHandler(SetDigitalIO_MouseUp);
                l.Location = new Point(b.Width+5, LocationY+3);
            }
            else if (vio.Digital)
            {
                // A digital non-coil row gets no handler and only shows its state through the
                // colours set in UpdateAll.
                b.FlatStyle = FlatStyle.Flat;
                b.Size = new Size(40, 20);
                b.Location = new Point(3, LocationY);
                b.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
                l.Location = new Point(b.Width+5, LocationY+2);
            }
            else if (vio.Type == VIO.TYPE.WORD || vio.Type == VIO.TYPE.LONG || vio.Type == VIO.TYPE.FLOAT)
            {
                l.Location = new Point(3, LocationY+3);
                if(cVal.Type(vio.Param,cHmiVio.VISVAL_06__PASSWORD_NRM))
                {
                    b.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
                }
                b.Size = new Size(140, 24);
                b.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
                // Anchored right and placed 5 pixels in from the panel's right edge, so a 400
                // pixel panel puts the button at X 255.
                b.Location = new Point(panel.Width - b.Width - 5, LocationY);
                if (vio.Access == VIO.ACCESS.W || vio.Access == VIO.ACCESS.RW)
                {
                    b.Enabled = true;
                }
                if (vio.Access == VIO.ACCESS.W || vio.Access == VIO.ACCESS.RW)
                {
                    b.Click += new EventHandler(SetAnalogIO_Click);
                }
                else
                {
                    b.FlatStyle = FlatStyle.Flat;
                }
            }
            // Tooltips für die Buttons
            tt.InitialDelay = 500;
            tt.ReshowDelay = 500;
            tt.SetToolTip(l, vio.Name + "\r\n" + vio.Text);
            tt.SetToolTip(b, vio.Name + "\r\n" + vio.Text);

            // Elemente hinzufügen
            panel.Controls.Add(b);
            panel.Controls.Add(l);
            panel.AutoScroll = true;

            // UpdateAll casts the sender to VIO, so these events must be raised with the VIO as
            // sender.
            vio.ReqValue_Changed += new EventHandler(UpdateAll);
            vio.ActValue_Changed += new EventHandler(UpdateAll);
            vio.Something_Changed += new EventHandler(UpdateAll);
        }
        private void SetDigitalIO_MouseUp(Object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            VIO vio = (VIO)button.Tag;

            // MouseUp also fires when a press on the button is released outside it; these checks
            // ignore such releases.
            if (e.Y < 0 || e.Y > button.Height) return;
            if (e.X < 0 || e.X > button.Width) return;

            // The colour goes grey until UpdateAll runs again and repaints it.
            b.BackColor = Color.Gray;
            // The left half requests off and the right half on: with a width of 80, X 39 sends
            // false and X 40 sends true.
            if (e.X < button.Width / 2)
            {
                vio.SetReqStatus(false);
            }
            else
            {
                vio.SetReqStatus(true);
            }
        }
        private void SetAnalogIO_Click(Object sender, EventArgs e)
        {
            Button button = (Button)sender;
            VIO vio = (VIO)button.Tag;
            ReqValue_Edit(vio,EventArgs.Empty);
        }
        public void UpdateAll(Object sender, EventArgs e)
        {
            // Change events can arrive from another thread; Invoke runs this call on the button's
            // UI thread and waits for it.
            if (b.InvokeRequired)
            {
                b.Invoke(new _UpdateAll(UpdateAll),sender,e);
                return;
            }
            VIO vio = (VIO)sender;
            l.Text = vio.Text;
            // A VIO that is not Ready is shown blank and disabled, whatever its type.
            if (!vio.Ready)
            {
                b.BackColor = Color.Gray;
                b.Text = "";
                b.Enabled = false;
                b.Image = null;
                return;
            }
            switch (vio.Type)
            {
                case VIO.TYPE.COIL:
                    b.Enabled = true;
                    // The image follows the requested value.
                    if (vio._ReqValue == 0)
                    {
                        b.Image = Properties.Resources.iSwitchOFF;
                    }
                    else
                    {
                        b.Image = Properties.Resources.iSwitchON;
                    }
                    // The colour follows the actual value: orange while it differs from the
                    // requested one, red when off, green-yellow when on.
                    if (vio._ActValue != vio._ReqValue)
                    {
                        b.BackColor = Color.Orange;
                    }
                    else
                    {
                        if (vio._ActValue == 0)
                        {
                            b.BackColor = Color.Red;
                        }
                        else
                        {
                            b.BackColor = Color.GreenYellow;
                        }
                    }
                    break;
                // Error, warning and info rows are transparent at zero and coloured red, orange or
                // green-yellow otherwise.
                case VIO.TYPE.ERROR:
                    if (vio._ActValue == 0)
                    {
                        b.BackColor = Color.Transparent;
                    }
                    else
                    {
                        b.BackColor = Color.Red;
                    }
                    break;
                case VIO.TYPE.WARNING:
                    if (vio._ActValue == 0)
                    {
                        b.BackColor = Color.Transparent;
                    }
                    else
                    {
                        b.BackColor = Color.Orange;
                    }
                    break;
                case VIO.TYPE.INFO:
                    if (vio._ActValue == 0)
                    {
                        b.BackColor = Color.Transparent;
                    }
                    else
                    {
                        b.BackColor = Color.GreenYellow;
                    }
                    break;
                default:
                    // A writable value turns red while its actual value differs from the requested
                    // one.
                    if ((vio.Access == VIO.ACCESS.RW) || (vio.Access == VIO.ACCESS.W))
                    {
                        b.Enabled = true;
                        if (vio._ActValue != vio._ReqValue)
                        {
                            b.BackColor = Color.Red;
                        }
                        else
                        {
                            b.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        b.BackColor = Color.White;
                    }
                    // The low 12 bits of Param select the display format; higher bits are tested
                    // separately below.
                    UInt32 formatter = vio.Param & 0xFFF;
                    switch (formatter)
                    {
                        case cHmiVio.VISVAL_01__NUMBER_NRM:
                        case cHmiVio.VISVAL_05__TIME_STP:
                        case cHmiVio.VISVAL_06__PASSWORD_NRM:
                        case 0x10F:
                        case 0x20F:
                            // With that Param bit set, an actual value equal to Max is shown as
                            // "---" instead of a number; this break leaves only the inner switch.
                            if (((vio.Param & 0x08000000) != 0
                                && (vio._ActValue == vio.Max)))
                            {
                                b.Text = "---";
                                break;
                            }
                            b.Text = VIO.ValueToString(vio,vio._ActValue) + " " + vio.Unit;
                            break;

                        case cHmiVio.VISVAL_09__COMBOBOX:
                            // The actual value is used directly as the index into TextValue.
                            b.Text = vio.TextValue[(int)vio._ActValue];
                            break;
                        case cHmiVio.VISVAL_0A__VALUE_HEX:
                            Int32 temp = (Int32)vio._ActValue;
                            // Max sets the digit count: below 8 gives two digits, below 16 four,
                            // else eight, so Max 12 and value 255 give "0x00FF".
                            if (vio.Max < 8)
                            {
                                b.Text = "0x" + temp.ToString("X2");
                            }
                            else if (vio.Max < 16)
                            {
                                b.Text = "0x" + temp.ToString("X4");
                            }
                            else
                            {
                                b.Text = "0x" + temp.ToString("X8");
                            }
                            break;
                        default:
                            // A format not listed above is shown as a placeholder.
                            b.Text = "? ? ?";
                            break;
                    }//switch
                    break;
            }//switch
        }//UpdateAll
    }
}
