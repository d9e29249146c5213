/*
 * Provides a panel control with a title strip (a caption label and one image button) over a
 * scrolling work area, kept inside its parent. Dragging the caption moves the panel. Hovering
 * within six pixels of an edge stores that edge in _resize and sets the cursor, and a left-button
 * drag then resizes from it, using the press-time state kept by MainPanel_MouseDown. Moves and
 * resizes both snap to five-pixel steps and stay inside the parent. Content is stacked down the
 * work area through PositionY, and a ColorsScheme recolors the parts.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using BRIRAVAN.Misc;

namespace BRIRAVAN.Panels
{
    [Designer(typeof(MainPanelDesigner))]
    public class MainPanel : System.Windows.Forms.UserControl
    {


        /// <summary>
        /// Holds the edge or corner that a left-button drag resizes, as one of the HT constants
        /// below. -1 means the pointer is not on a border, so MainPanel_MouseMove only updates the
        /// cursor.
        /// </summary>
        int _resize = -1;

        /// <summary>
        /// Holds the scheme last passed to SetColorsPanel, and stays null until that call.
        /// </summary>
        ColorsScheme cs;


        #region Basic resize functionality

        /// <summary>
        /// These codes serve here only as labels for the edge held in _resize.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTBORDER = 18;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;


        /// <summary>
        /// Sets the width in pixels of the band along each edge where MainPanel_MouseMove offers
        /// resizing.
        /// </summary>
        private const int BorderWidth = 6;

        #region Variables
        /// <summary>
        /// Press-time state from MainPanel_MouseDown: the cursor position within the pressed
        /// control, and the panel's right edge (Left + Width) and bottom edge (Top + Height). Those
        /// two edges stay fixed while the left or top edge is dragged.
        /// </summary>
        Point PanelMouseDownLocation;
        int MouseDown_Width;
        int MouseDown_Height;
        #endregion



        #endregion


        #region Properties
        bool _MoveAndResize = true;
        /// <summary>
        /// Turning this off detaches the move and resize handlers from the caption and the panel
        /// and resets the caption cursor. Turning it on reattaches them. The equality check means
        /// only a real change adds or removes handlers, so none is attached twice.
        /// </summary>
        public bool MoveAndResize
        {
            get { return _MoveAndResize; }
            set
            {
                if (value != _MoveAndResize)
                {
                    _MoveAndResize = value;
                    if (value)
                    {
                       
                        
                        l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;

                        l_Name.MouseDown += MainPanel_MouseDown;
                        l_Name.MouseMove += MainPanel_Move;

                        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseDown);
                        this.MouseLeave += new System.EventHandler(this.MainPanel_MouseLeave);
                        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseMove);

                       
                    }
                    else
                    {
                        l_Name.Cursor = System.Windows.Forms.Cursors.Default;
                        try
                        {
                            l_Name.MouseDown -= MainPanel_MouseDown;
                            l_Name.MouseMove -= MainPanel_Move;

                            this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseDown);
                            this.MouseLeave -= new System.EventHandler(this.MainPanel_MouseLeave);
                            this.MouseMove -= new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseMove);


                           
                        }
                        catch { };
                    }


                }
            }
        }

        /// <summary>
        /// Handles presses on both the caption and the panel, so the stored location is relative to
        /// whichever was pressed. Any button brings the panel to the front, and only the left
        /// button records state.
        /// </summary>
        public void MainPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.PanelMouseDownLocation = e.Location;
                MouseDown_Width = this.Left + this.Width;
                MouseDown_Height = this.Top + this.Height;
            }

            this.BringToFront();
        }

        private void MainPanel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// While the left button is held and an edge is already stored, this delegates to
        /// MainPanel_Resize and returns early. So the edge picked while hovering stays fixed for
        /// the whole drag, even after the pointer leaves the band. Otherwise it classifies the
        /// pointer against the BorderWidth band, X first and then Y, and sets both the cursor and
        /// _resize.
        /// </summary>
        private void MainPanel_MouseMove(object sender, MouseEventArgs e)
        {


            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                if (_resize != -1)               //Panel resize
                {
                    MainPanel_Resize(sender, e);
                    return;

                }
            }


            // Example with Height 131: Y 2 counts as top and Y 127 as bottom (127 > 125). So X 3
            // with Y 60 gives HTLEFT, and X 3 with Y 2 gives HTTOPLEFT.
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    _resize = HTTOPLEFT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    _resize = HTBOTTOMLEFT;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    _resize = HTLEFT;
                }

            }
            else if (e.Location.X > this.Width - BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                    _resize = HTTOPRIGHT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    _resize = HTBOTTOMRIGHT;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                    _resize = HTRIGHT;
                }
            }
            else
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                    _resize = HTTOP;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                    _resize = HTBOTTOM;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    _resize = -1;
                }


            }


        }


        //Move panel
        public void MainPanel_Move(object sender, MouseEventArgs e)
        {

            // The new left is the current left shifted by how far the pointer has moved within the
            // caption since the press. The caption moves with the panel, so each event applies
            // only the remaining offset. Example: Left 100, pressed at X 30, now at X 47 gives
            // 117, which snaps to 115.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Suspending layout lets Left and Top change with a single layout pass at the end.
                this.SuspendLayout();

                int xl = this.Left - PanelMouseDownLocation.X + e.X;
                int xt = this.Top - PanelMouseDownLocation.Y + e.Y;

                // Integer division rounds toward zero, so 117 becomes 115 and -7 becomes -5 before
                // the clamp to 0.
                xl = (xl / 5) * 5;
                xt = (xt / 5) * 5;


                // Keeps the left edge at 0 or more and the right edge no further than the parent's
                // Size.Width. Top is handled the same way below.
                if (xl < 0)
                    this.Left = 0;
                else if (xl > this.Parent.Size.Width - this.Width)
                    this.Left = this.Parent.Size.Width - this.Width;
                else
                    this.Left = xl;

                if (xl < 0) this.Left = 0;

                if (xt < 0)
                    this.Top = 0;
                else if (xt > this.Parent.Size.Height - this.Height)
                    this.Top = this.Parent.Size.Height - this.Height;
                else this.Top = xt;

                if (xt < 0) this.Top = 0;

                this.ResumeLayout(false);
            }




        }





        private void MainPanel_MouseUp(object sender, MouseEventArgs e)
        {
        }



        /// <summary>
        /// Builds the new bounds in a copy of Bounds and applies them in one assignment. The
        /// horizontal and vertical parts are independent, so a corner runs one branch of each.
        /// Right and bottom follow e.X and e.Y directly, since these are offsets from the panel's
        /// own left and top. Left and top move by the pointer's travel while the opposite edge
        /// stays where it was at the press.
        /// </summary>
        private void MainPanel_Resize(object sender, MouseEventArgs e)
        {
            Rectangle rect = this.Bounds;

            // t_lt is the least final height: MinimumSize.Width capped at ButtonTop.Height. With
            // the designer values (60, and a 24 by 20 button) it is 20.
            int t_lt = this.MinimumSize.Width;
            if (t_lt > ButtonTop.Height)
                t_lt = ButtonTop.Height;

            // t_th is the caption height plus twice the top padding plus 3. With the designer's
            // 20-pixel label and padding 2, that is 27, the least height a top or bottom drag
            // leaves.
            int t_th = l_Name.Height + (2 * Padding.Top) + 3;

            // m_wd is the least width a drag leaves: MinimumSize.Width, replaced by
            // ButtonTop.Width when it exceeds ButtonTop.Height. With the designer values it is 24.
            int m_wd = this.MinimumSize.Width;
            if (m_wd > ButtonTop.Height)
                m_wd = ButtonTop.Width;

            this.SuspendLayout();

            if (_resize == HTRIGHT || _resize == HTBOTTOMRIGHT || _resize == HTTOPRIGHT)
            {
                // Example: a pointer at X 143 gives width 140. The width is then raised to at
                // least m_wd and trimmed so the right edge does not pass the parent's width.
                rect.Width = e.X;
                rect.Width = (rect.Width / 5) * 5;
                if (rect.Width < m_wd) rect.Width = m_wd;

                if (rect.Width + rect.Left >= (this.Parent.Size.Width)) rect.Width = this.Parent.Size.Width - rect.Left;
                if (rect.Width < m_wd) rect.Width = m_wd;

            }
            else if (_resize == HTLEFT || _resize == HTTOPLEFT || _resize == HTBOTTOMLEFT)
            {

                // Example: Left 100, pressed at X 3, pointer now at X -20 gives 77, which snaps to
                // 75. The clamps keep it on the parent and leave room before the current right
                // edge for MinimumSize.Width and ButtonTop.Width. They also keep it at least m_wd
                // short of the press-time right edge.
                int x = rect.Left;
                x = x - PanelMouseDownLocation.X + e.X;

                x = (x / 5) * 5;

                if (x < 0) x = 0;
                if (x + this.MinimumSize.Width>Parent.Size.Width) x = Parent.Size.Width - this.MinimumSize.Width;

                if (x + this.MinimumSize.Width > rect.Right) x = rect.Right - this.MinimumSize.Width;

                if (x + ButtonTop.Width > rect.Right) x = rect.Right - ButtonTop.Width;


                if ((MouseDown_Width - x) < m_wd) x = MouseDown_Width - m_wd;

                rect.X = x;
                // Width is measured from the press-time right edge, so that edge stays put while
                // the left edge moves.
                rect.Width = MouseDown_Width - rect.X;

            }

            // Follows the same steps as the left edge, on the vertical axis, with t_th as the
            // least height above the press-time bottom edge.
            if (_resize == HTTOP || _resize == HTTOPLEFT || _resize == HTTOPRIGHT)
            {
                int x = this.Top;
                x = x - PanelMouseDownLocation.Y + e.Y;

                x = (x / 5) * 5;

                if (x < 0) x = 0;
                if (x + this.MinimumSize.Height>Parent.Size.Height) x = Parent.Size.Height - this.MinimumSize.Height;

                if (x + this.MinimumSize.Height > rect.Bottom) x = rect.Bottom - this.MinimumSize.Height;
                
                if (x + ButtonTop.Height > rect.Bottom) x = rect.Bottom - ButtonTop.Height;


                if ((MouseDown_Height - x) < t_th) x = MouseDown_Height - t_th;

                rect.Y = x;
                rect.Height = MouseDown_Height - rect.Y;
            }
            else if (_resize == HTBOTTOM || _resize == HTBOTTOMLEFT || _resize == HTBOTTOMRIGHT)
            {
                // The pointer Y is snapped to five and raised to at least t_th and
                // MinimumSize.Height. It is then trimmed so the bottom edge does not pass the
                // parent's height.
                rect.Height = e.Y;
                rect.Height = (rect.Height / 5) * 5;

                if (rect.Height < t_th) rect.Height = t_th;
                if (rect.Height < this.MinimumSize.Height) rect.Height = this.MinimumSize.Height;

                if (rect.Height + rect.Y >= (this.Parent.Size.Height)) rect.Height = this.Parent.Size.Height - rect.Y;
            }




            // The new bounds apply only when at least m_wd wide and t_lt high. Otherwise this move
            // leaves the panel unchanged.
            if (rect.Width >= m_wd && rect.Height >= t_lt)
                this.Bounds = rect;

            this.ResumeLayout(true);
        }


        #endregion

        /// <summary>
        /// First shrinks width and height so the far edges fit from the current position. Then it
        /// shifts the panel left or up if it still overhangs, going to 0 when it is wider or taller
        /// than the parent, and finally clamps Left and Top at 0. Any exception, such as having no
        /// Parent, resets it to the origin at 100 by 100.
        /// </summary>
        private void MainPanel_TestPosition()
        {
           
            try
            {
                if (this.Width + this.Left > this.Parent.Size.Width)
                {
                    this.Width = this.Parent.Size.Width - this.Left;
                }

                if (this.Height + this.Top > this.Parent.Size.Height)
                {
                    this.Height = this.Parent.Size.Height - this.Top;
                }

                if (this.Left > this.Parent.Size.Width - this.Width)
                {
                    int l = this.Parent.Size.Width - this.Width;
                    if (l >= 0)
                        this.Left = l;
                    else this.Left = 0;
                }
                if (this.Top > this.Parent.Size.Height - this.Height)
                {
                    int t = this.Parent.Size.Height - this.Height;
                    if (t >= 0)
                        this.Top = t;
                    else this.Top = 0;
                }


                if (this.Left < 0) this.Left = 0;
                if (this.Top < 0) this.Top = 0;

            }
            catch
            {
                this.Left = 0; this.Top = 0;
                this.Width = 100; this.Height = 100;
            }
        }



        #region Properties
        /// <summary>
        /// The field starts at MINIMIZE, but the button shows the image loaded by
        /// InitializeComponent until ButtonType is set. Only the setter changes ButtonTop.Image.
        /// </summary>
        BUTTONTYPE _CornerState = BUTTONTYPE.MINIMIZE;
        public enum BUTTONTYPE { EXIT, MINIMIZE, MAXIMALIZE, NONE = 3 };

        /// <summary>
        /// Setting this only swaps the corner button's image, and NONE clears it. Clicks still
        /// raise TopButtonClickEvent whatever the type, and the reaction is up to subscribers.
        /// </summary>
        public BUTTONTYPE ButtonType
        {
            get { return _CornerState; }
            set
            {
                _CornerState = value;
                switch (_CornerState)
                {
                    default:
                        break;

                    case BUTTONTYPE.NONE:
                        ButtonTop.Image = null;
                        break;

                    case BUTTONTYPE.MINIMIZE:
                        ButtonTop.Image = Properties.Resources.iMinimalize_White;
                        break;

                    case BUTTONTYPE.MAXIMALIZE:
                        ButtonTop.Image = Properties.Resources.iMaximalize_White;
                        break;

                    case BUTTONTYPE.EXIT:
                        ButtonTop.Image = Properties.Resources.iExit_White;
                        break;
                }
            }
        }


        #endregion



        /// <summary>
        /// The event starts with an empty handler, so ButtonTop_Click can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler TopButtonClickEvent = (b, c) => { };
        private void ButtonTop_Click(object sender, EventArgs e)
        {
            TopButtonClickEvent(this, EventArgs.Empty);
        }


        public MainPanel()
        {
            InitializeComponent();
            SuspendLayout();
            this.DoubleBuffered = true;
            // A press on any child built by InitializeComponent now brings the panel to the front.
            // Controls added later are not hooked unless this is called again.
            MainPanel_HookEvents(this.Controls);


            // Assigning the current value passes the setter's equality check and changes nothing.
            // The handlers wired in InitializeComponent remain.
            MoveAndResize = _MoveAndResize;

            ResumeLayout(false);
        }

        #region Work with controls


        /// <summary>
        /// Holds the next free vertical position for stacked content. Reset sets it to 3, AddSpace
        /// and AddLine add 10, and Add adds 30. This one counter is shared by every target,
        /// including panels passed to the overloads.
        /// </summary>
        public int PositionY = 3;
        /// <summary>
        /// Holds the row made by the latest Add, and SetEditEvent attaches only to it.
        /// </summary>
        public LabelButtonVIO lb;


        private void ResetData_Event(object sender, EventArgs e)
        {
            MessageBox.Show("PRCA !");
        }

        /// <summary>
        /// Recurses through every descendant. Calling it again on the same controls attaches the
        /// handler a second time.
        /// </summary>
        public void MainPanel_HookEvents(Control.ControlCollection coll)
        {
            foreach (Control c in coll)
            {
                c.MouseDown += new MouseEventHandler(this.MainPanel_BringToFront_Click);

                MainPanel_HookEvents(c.Controls);
            }

        }

        public void MainPanel_BringToFront_Click(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }


        #endregion



        /// <summary>
        /// The getter reads Padding.Top only. The setter pads all four sides equally and makes the
        /// title strip the caption height plus that value.
        /// </summary>
        public int Border
        {
            get { return this.Padding.Top; }

            set
            {
                Padding = new System.Windows.Forms.Padding(value, value, value, value);
                pTop.Height = l_Name.Height + value;
            }
        }

        public string Caption
        {
            get { return l_Name.Text; }
            set { l_Name.Text = value; }
        }

        public void SetColorsPanel(object sender, EventArgs e)
        {
            // In this handler the sender must be the ColorsScheme itself, and any other type
            // throws InvalidCastException.
            ColorsScheme c = (ColorsScheme)sender;
            this.SetColorsPanel(c);

        }

        public virtual void SetColorsPanel(ColorsScheme csh)
        {
            cs = csh;


            l_Name.BackColor = cs.ColorTopPanel;
            l_Name.ForeColor = cs.ColorTopText;

            ButtonTop.BackColor = cs.ColorTopPanel;
            this.BackColor = cs.ColorBackPanel;

            // Only direct child labels whose back color still equals the work area's get the front
            // colors, so labels with their own color keep it. This runs before the work area gets
            // its new color; in the other order, the comparison would use the new color.
            foreach (Control c in pWorkArea.Controls)
            {
                if (c is Label && c.BackColor == pWorkArea.BackColor)
                {
                    c.BackColor = cs.ColorFrontPanel;
                    c.ForeColor = cs.ColorFrontText;
                }
            }
            pWorkArea.BackColor = cs.ColorFrontPanel;
        }


        public virtual void SetParam(string data)
        {
            // Only the fifth ';'-separated field is read, and "Hide" hides the panel. Any other
            // value, or fewer than five fields, leaves visibility as it is; this never shows the
            // panel. A null string throws.
            string[] par = data.Split(';');
            if (par.Length > 4)
                if (par[4] == "Hide") { this.Hide(); }


        }

        public virtual string GetParam()
        {
            // Returns just the visibility word, "Show" or "Hide".
            string g_par = "";
            if (this.Visible)
                g_par += "Show";
            else g_par += "Hide";

            return g_par;

        }


        //Events
        public void BringToTop(object sender, EventArgs e)
        {
            this.BringToFront();
        }


        public void Position_Changed(object sender, EventArgs e)
        {
            // Used as an event handler, this clamps the panel back inside its parent.
            MainPanel_TestPosition();
        }


        #region Work with controls



        /// <summary>
        /// Content serialization makes the designer write out the inner panel's properties and
        /// children rather than replace the panel.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel WorkingArea
        {
            get { return pWorkArea; }
        }


        public virtual void Reset()
        {
            // Clears everything in the work area and restarts stacking at the top.
            PositionY = 3;
            WorkingArea.Controls.Clear();
        }

        public virtual void AddSpace()
        {
            PositionY += 10;
        }

        public virtual void AddLine()
        {


            // Builds a 2-pixel sunken label as a separator at PositionY, anchored left and right
            // so it stretches with the work area.
            Label la = new Label();

            la.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            la.BorderStyle = BorderStyle.Fixed3D;
            la.Location = new System.Drawing.Point(4, PositionY);
            // AutoScroll is off while the separator is sized and added, then on, so the work area
            // ends up scrollable whatever its earlier setting.
            WorkingArea.AutoScroll = false;
            la.Size = new System.Drawing.Size(WorkingArea.Width - 4, 2);

            WorkingArea.Controls.Add(la);

            WorkingArea.AutoScroll = true;
            PositionY += 10;
        }


        public virtual void AddLine(Panel panel)
        {
            // Places the same separator on another panel, but still advances the shared PositionY.
            Label la = new Label();

            la.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            la.BorderStyle = BorderStyle.Fixed3D;
            la.Location = new System.Drawing.Point(4, PositionY);
            panel.AutoScroll = false;
            la.Size = new System.Drawing.Size(panel.Width - 4, 2);

            panel.Controls.Add(la);
            panel.AutoScroll = true;
            PositionY += 10;
        }


        public virtual bool Add(object sender)
        {
            // A sender that is not a VIO throws InvalidCastException. The row is built at
            // PositionY, stored in lb, and given 30 pixels, and the method always returns true.
            VIO vio = (VIO)sender;

            lb = new LabelButtonVIO(vio, this.WorkingArea, PositionY);
            PositionY += 30;

            return true;
        }

        public virtual bool Add(object sender, Panel panel)
        {
            VIO vio = (VIO)sender;

            lb = new LabelButtonVIO(vio, panel, PositionY);
            PositionY += 30;

            return true;
        }

        public bool SetEditEvent(EventHandler method)
        {

            // Returns false on any exception, for example when no Add has run yet and lb is null.
            try
            {
                lb.ReqValue_Edit += new EventHandler(method);
                return true;
            }
            catch
            {
                return false;
            }
        }


        #endregion


        private void pWorkArea_Paint(object sender, PaintEventArgs e)
        {

        }

        private void MainPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the panel also raises it above its siblings.
            if (this.Visible) this.BringToFront();
        }


        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.PictureBox ButtonTop;
        public System.Windows.Forms.Panel pWorkArea;
        private System.Windows.Forms.Panel pTop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the title strip is docked to the top, holding the caption and a
        /// corner button anchored top-right. The work area fills the rest. This method also wires
        /// the move and resize handlers, matching MoveAndResize starting true, and sets MinimumSize
        /// to 60 by 28, which MainPanel_Resize reads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.l_Name = new System.Windows.Forms.Label();
            this.ButtonTop = new System.Windows.Forms.PictureBox();
            this.pWorkArea = new System.Windows.Forms.Panel();
            this.pTop = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTop)).BeginInit();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.150944F, System.Drawing.FontStyle.Bold);
            this.l_Name.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Name = "l_Name";
            this.l_Name.Size = new System.Drawing.Size(256, 20);
            this.l_Name.TabIndex = 0;
            this.l_Name.Text = "Caption";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseDown);
            this.l_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainPanel_Move);
            // 
            // ButtonTop
            // 
            this.ButtonTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(120)))), ((int)(((byte)(140)))));
            this.ButtonTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonTop.ErrorImage = null;
            this.ButtonTop.Image = ((System.Drawing.Image)(resources.GetObject("ButtonTop.Image")));
            this.ButtonTop.Location = new System.Drawing.Point(232, 0);
            this.ButtonTop.Name = "ButtonTop";
            this.ButtonTop.Size = new System.Drawing.Size(24, 20);
            this.ButtonTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ButtonTop.TabIndex = 69;
            this.ButtonTop.TabStop = false;
            this.ButtonTop.Click += new System.EventHandler(this.ButtonTop_Click);
            // 
            // pWorkArea
            // 
            this.pWorkArea.AutoScroll = true;
            this.pWorkArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.pWorkArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pWorkArea.Location = new System.Drawing.Point(2, 25);
            this.pWorkArea.Name = "pWorkArea";
            this.pWorkArea.Size = new System.Drawing.Size(256, 104);
            this.pWorkArea.TabIndex = 73;
            this.pWorkArea.Paint += new System.Windows.Forms.PaintEventHandler(this.pWorkArea_Paint);
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.ButtonTop);
            this.pTop.Controls.Add(this.l_Name);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(2, 2);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(256, 23);
            this.pTop.TabIndex = 74;
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pWorkArea);
            this.Controls.Add(this.pTop);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MinimumSize = new System.Drawing.Size(60, 28);
            this.Name = "MainPanel";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(260, 131);
            this.VisibleChanged += new System.EventHandler(this.MainPanel_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseDown);
            this.MouseLeave += new System.EventHandler(this.MainPanel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonTop)).EndInit();
            this.pTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
