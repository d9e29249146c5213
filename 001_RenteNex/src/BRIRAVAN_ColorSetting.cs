/*
 * A borderless dialog edits the scheme colours at indices 0 to 7, in pairs of a panel colour (even
 * index) and its text colour (the odd index after it), and shows them on a small preview. The
 * constructor copies the caller's scheme into a working scheme and keeps a snapshot of its
 * colours. Each picker edits the working scheme, then repaints the preview through DemoColors. OK
 * writes the working colours into the caller's scheme, while Cancel and the close button write the
 * snapshot back. The window has no system frame, so mouse handlers pass presses on its edge and
 * title label to Windows as non-client clicks to move or resize it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Globalization;
using BRIRAVAN.Misc;
using System.ComponentModel;

namespace RenteNex
{
    public class BRIRAVAN_ColorSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Width in pixels of the edge band where a press resizes the window; MouseMove tests the
        /// pointer against it on each side.
        /// </summary>
        private const int BorderWidth = 6;

        #region enumerator
        public enum MouseType
        {
            None = 0,
            Left = 1,
            TopLeft = 2,
            Top = 3,
            TopRight = 4,
            Right = 5,
            BottomRight = 6,
            Bottom = 7,
            BottomLeft = 8,
        }
        #endregion

        #region API

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hwnd, uint Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Win32 message and hit-test codes; sending WM_NCLBUTTONDOWN with one of these makes
        /// Windows act as if the user pressed that part of a normal window frame.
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
        #endregion

        /// <summary>
        /// Hit-test code picked by the last MouseMove, or -1 when the pointer is not on an edge;
        /// MouseDown reads it, so it only holds a value set by MouseMove.
        /// </summary>
        private int _resizeForm = -1;


        /// <summary>
        /// _cs is the caller's scheme, _newcs the working copy the pickers change, and _oldColors
        /// the colours as they were when the dialog opened.
        /// </summary>
        BRIRAVAN.Misc.ColorsScheme _cs = null;
        BRIRAVAN.Misc.ColorsScheme _newcs = null;
        Color[] _oldColors = null;
        System.Resources.ResourceManager res_man;
        System.Globalization.CultureInfo cul;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.Panel pForm;
        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Button Maximalize;
        private System.Windows.Forms.Button Minimize;
        private System.Windows.Forms.Panel pBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel pDemoFront2;
        private System.Windows.Forms.Panel pDemoBack;
        private System.Windows.Forms.Panel pDemoTop2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pDemoFront1;
        private System.Windows.Forms.Panel pDemoTop1;
        private System.Windows.Forms.Panel pDemoSelect;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnFront;
        private System.Windows.Forms.Button btnTop;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lFront3;
        private System.Windows.Forms.Label lFront2;
        private System.Windows.Forms.Label lFront1;
        private System.Windows.Forms.Label lFront;
        private System.Windows.Forms.Label lFront4;
        private System.Windows.Forms.Label lFront5;
        private System.Windows.Forms.Label lSelect;
        private System.Windows.Forms.Label lFront6;
        private System.Windows.Forms.Label lBack1;
        private System.Windows.Forms.Label lBack;
        private System.Windows.Forms.Label lTop;
        private System.Windows.Forms.Label lTop1;

        /// <summary>
        /// Every scheme shares one set of colours, so the edits reach the caller's scheme at once.
        /// OK applies them (the caller repaints); Cancel and the close button put back the colours
        /// kept here, so they discard every edit.
        /// </summary>
        public BRIRAVAN_ColorSetting(BRIRAVAN.Misc.ColorsScheme cs)
        {
            InitializeComponent();
            _cs = cs;

            // Pickers change only this working scheme, so the preview can change freely until OK
            // copies it back.
            _newcs = new BRIRAVAN.Misc.ColorsScheme();
            _newcs.SetColorsScheme(cs.GetColorsScheme());
            // Clone gives a new array, and Color is a value type, so later edits to the scheme's
            // array leave this snapshot as it was.
            _oldColors = (Color[])cs.GetColorsScheme().Clone();

            DemoColors();
        }

        #region других функции
        private void MoveForm()
        {
            // The pressed control still holds the mouse capture; releasing it lets Windows take
            // over the drag that the message below starts.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }	//	MoveForm

        private void ResizeForm()
        {
        }	//	ResizeForm
        #endregion

        #region Нажатие на форму и передвидение
        /// <summary>
        /// The form is exposed only in its 2-pixel padding around the docked pForm, so this fires
        /// near the outer edge. Corners are tested first: with Width 380, a pointer at X=377, Y=3
        /// passes X &gt; 374 and Y &lt; 6, giving HTTOPRIGHT and a NESW cursor.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTTOPLEFT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = Cursors.SizeNESW;
                    _resizeForm = HTBOTTOMLEFT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    _resizeForm = HTLEFT;
                }
            }
            else if (e.Location.X > this.Width - BorderWidth)
            {
                if (e.Location.Y < BorderWidth)
                {
                    this.Cursor = Cursors.SizeNESW;
                    _resizeForm = HTTOPRIGHT;
                }
                else if (e.Location.Y > this.Height - BorderWidth)
                {
                    this.Cursor = Cursors.SizeNWSE;
                    _resizeForm = HTBOTTOMRIGHT;
                }
                else
                {
                    this.Cursor = Cursors.SizeWE;
                    _resizeForm = HTRIGHT;
                }
            }
            else if (e.Location.Y < BorderWidth)
            {
                this.Cursor = Cursors.SizeNS;
                _resizeForm = HTTOP;
            }
            else if (e.Location.Y > this.Height - BorderWidth)
            {
                this.Cursor = Cursors.SizeNS;
                _resizeForm = HTBOTTOM;
            }
            else
            {
                this.Cursor = Cursors.Default;
                _resizeForm = -1;
            }
        }

        /// <summary>
        /// Clears the edge state so a later press inside the window cannot start a resize from a
        /// stale code.
        /// </summary>
        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            _resizeForm = -1;
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and resizing is skipped while maximized.
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized && _resizeForm != -1)
            {
                ReleaseCapture();
                // Passing the stored hit-test code makes Windows run its own resize loop for that
                // edge or corner.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, _resizeForm, 0);
            }
        }

        /// <summary>
        /// The title label acts as the caption bar: pressing it moves the window, except when
        /// maximized.
        /// </summary>
        private void lName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && WindowState != FormWindowState.Maximized)
            {
                MoveForm();
            }
        }
        #endregion

        #region Нажатие и закрытия формы

        private void pb_Corner_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        #endregion

        #region Region SetLanguage
        /// <summary>
        /// Each caption is looked up on its own. A null result is turned into an exception by the
        /// ?? throw, so a missing key and a failed lookup both end in the catch, which shows "?"
        /// plus the key. Later captions are still tried, and the method returns true only if all
        /// eight were found. The manager and culture are kept in fields.
        /// </summary>
        public bool SetLanguage(ResourceManager resManager, CultureInfo culInfo)
        {
            bool ret = true;
            res_man = resManager;
            cul = culInfo;
            try 
            {
                l_Name.Text = res_man.GetString("Color_theme", cul) ?? throw new MissingManifestResourceException();

            }
            catch
            {
                l_Name.Text = "?Color_theme";
                ret = false;
            }
            try
            {
                groupBox1.Text = res_man.GetString("Preview", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                groupBox1.Text = "?Preview";
                ret = false;
            }
            try
            {
                btnTop.Text = res_man.GetString("Top_color", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                btnTop.Text = "?Top_color";
                ret = false;
            }
            try
            {
                btnFront.Text = res_man.GetString("Foreground", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                btnFront.Text = "?Foreground";
                ret = false;
            }
            try
            {
                btnBack.Text = res_man.GetString("Background", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                btnBack.Text = "?Background";
                ret = false;
            }
            try
            {
                btnSelect.Text = res_man.GetString("Selection", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                btnSelect.Text = "?Selection";
                ret = false;
            }
            try
            {
                btnOK.Text = res_man.GetString("OK", cul) ?? throw new MissingManifestResourceException();
            }
            catch
            {
                btnOK.Text = "?OK";
                ret = false;
            }
            try
            {
                btnCancel.Text = res_man.GetString("Cancel", cul) ?? throw new MissingManifestResourceException();

            }
            catch
            {
                btnCancel.Text = "?Cancel";
                ret = false;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The close button acts like Cancel: it writes the snapshot back before closing.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            _cs.SetColorsScheme(_oldColors);
            Close();
        }

        /// <summary>
        /// Toggles between maximized and normal; while maximized, the move and resize handlers do
        /// nothing.
        /// </summary>
        private void Maximalize_Click(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Repaints the preview from the working scheme. The 3-pixel labels get the same back and
        /// fore colour, so they show as solid bars of the text colour on their panel. The four
        /// buttons take the scheme's named colour properties, not the indexed ones.
        /// </summary>
        private void DemoColors()
        {
            pDemoTop2.BackColor = pDemoTop1.BackColor = lTop.BackColor = _newcs.GetColor(0);
            lTop1.BackColor = lTop1.ForeColor = lTop.ForeColor = _newcs.GetColor(1);

            pDemoFront2.BackColor = _newcs.GetColor(2);
            pDemoFront1.BackColor = _newcs.GetColor(2);
            lFront.BackColor = lFront.ForeColor = lFront1.BackColor = lFront1.ForeColor = lFront2.ForeColor = lFront2.BackColor = lFront3.ForeColor = lFront3.BackColor = lFront4.ForeColor = lFront4.BackColor = lFront5.ForeColor = lFront5.BackColor = lFront6.ForeColor = lFront6.BackColor = _newcs.GetColor(3);

            pDemoBack.BackColor = _newcs.GetColor(4);
            lBack.BackColor = lBack.ForeColor = lBack1.BackColor = lBack1.ForeColor = _newcs.GetColor(5);

            pDemoSelect.BackColor = _newcs.GetColor(6);
            lSelect.BackColor = lSelect.ForeColor = _newcs.GetColor(7);

            btnTop.BackColor = _newcs.ColorTopPanel;
            btnTop.ForeColor = _newcs.ColorTopText;

            btnFront.BackColor = _newcs.ColorFrontPanel;
            btnFront.ForeColor = _newcs.ColorFrontText;

            btnBack.BackColor = _newcs.ColorBackPanel;
            btnBack.ForeColor = _newcs.ColorBackText;

            btnSelect.BackColor = _newcs.ColorSelectPanel;
            btnSelect.ForeColor = _newcs.ColorSelectText;
        }

        /// <summary>
        /// The top-bar panels pDemoTop1 and pDemoTop2 and btnTop all share this handler. The dialog
        /// opens on the current colour. Only on OK is panel colour 0 set, text colour 1 set by the
        /// scheme, and the preview repainted; cancelling the dialog changes nothing.
        /// </summary>
        private void pDemoTop_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = _newcs.GetColor(0);
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _newcs.SetPanelColor(0, colorDialog1.Color);
                _newcs.SetTextColorAuto(1);
                DemoColors();
            }
        }

        /// <summary>
        /// The two foreground panels and btnFront share this handler, which edits pair 2 and 3 the
        /// same way as the top-bar pair.
        /// </summary>
        private void pDemoFront_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = _newcs.GetColor(2);
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _newcs.SetPanelColor(2, colorDialog1.Color);
                _newcs.SetTextColorAuto(3);
                DemoColors();
            }
        }

        /// <summary>
        /// pDemoSelect and btnSelect share this handler, which edits pair 6 and 7.
        /// </summary>
        private void pDemoSelect_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = _newcs.GetColor(6);
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _newcs.SetPanelColor(6, colorDialog1.Color);
                _newcs.SetTextColorAuto(7);
                DemoColors();
            }
        }

        /// <summary>
        /// pDemoBack and btnBack share this handler, which edits pair 4 and 5.
        /// </summary>
        private void pDemoBack_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = _newcs.GetColor(4);
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                _newcs.SetPanelColor(4, colorDialog1.Color);
                _newcs.SetTextColorAuto(5);
                DemoColors();
            }
        }

        /// <summary>
        /// Writes the colours saved at construction back into the caller's scheme, so any edits are
        /// discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cs.SetColorsScheme(_oldColors);
            Close();
        }

        /// <summary>
        /// Copies the working colours into the caller's scheme, then closes; the caller sees the
        /// new colours through the scheme object it passed in.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _cs.SetColorsScheme(_newcs.GetColorsScheme());
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a title label with minimise, maximise and close buttons, four picker
        /// buttons on the left, a preview group, and an OK/Cancel bar at the bottom. The preview
        /// panels and their thin labels sit one inside another. Panel, button and form mouse events
        /// are wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pForm = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pDemoFront2 = new System.Windows.Forms.Panel();
            this.lFront3 = new System.Windows.Forms.Label();
            this.lFront2 = new System.Windows.Forms.Label();
            this.lFront1 = new System.Windows.Forms.Label();
            this.lFront = new System.Windows.Forms.Label();
            this.pDemoFront1 = new System.Windows.Forms.Panel();
            this.lFront4 = new System.Windows.Forms.Label();
            this.lFront5 = new System.Windows.Forms.Label();
            this.lSelect = new System.Windows.Forms.Label();
            this.lFront6 = new System.Windows.Forms.Label();
            this.pDemoSelect = new System.Windows.Forms.Panel();
            this.pDemoTop1 = new System.Windows.Forms.Panel();
            this.lTop1 = new System.Windows.Forms.Label();
            this.pDemoBack = new System.Windows.Forms.Panel();
            this.lBack1 = new System.Windows.Forms.Label();
            this.lBack = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pDemoTop2 = new System.Windows.Forms.Panel();
            this.lTop = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnFront = new System.Windows.Forms.Button();
            this.btnTop = new System.Windows.Forms.Button();
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.Minimize = new System.Windows.Forms.Button();
            this.Maximalize = new System.Windows.Forms.Button();
            this.Exit = new System.Windows.Forms.Button();
            this.l_Name = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pForm.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pDemoFront2.SuspendLayout();
            this.pDemoFront1.SuspendLayout();
            this.pDemoTop1.SuspendLayout();
            this.pDemoBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pDemoTop2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pForm
            // 
            this.pForm.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pForm.Controls.Add(this.groupBox1);
            this.pForm.Controls.Add(this.btnSelect);
            this.pForm.Controls.Add(this.btnBack);
            this.pForm.Controls.Add(this.btnFront);
            this.pForm.Controls.Add(this.btnTop);
            this.pForm.Controls.Add(this.pBottom);
            this.pForm.Controls.Add(this.Minimize);
            this.pForm.Controls.Add(this.Maximalize);
            this.pForm.Controls.Add(this.Exit);
            this.pForm.Controls.Add(this.l_Name);
            this.pForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pForm.Location = new System.Drawing.Point(2, 2);
            this.pForm.Name = "pForm";
            this.pForm.Size = new System.Drawing.Size(376, 280);
            this.pForm.TabIndex = 79;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pDemoFront2);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.830189F);
            this.groupBox1.Location = new System.Drawing.Point(133, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 184);
            this.groupBox1.TabIndex = 94;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = ".Preview";
            // 
            // pDemoFront2
            // 
            this.pDemoFront2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pDemoFront2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDemoFront2.Controls.Add(this.lFront3);
            this.pDemoFront2.Controls.Add(this.lFront2);
            this.pDemoFront2.Controls.Add(this.lFront1);
            this.pDemoFront2.Controls.Add(this.lFront);
            this.pDemoFront2.Controls.Add(this.pDemoFront1);
            this.pDemoFront2.Controls.Add(this.pDemoBack);
            this.pDemoFront2.Controls.Add(this.pDemoTop2);
            this.pDemoFront2.Location = new System.Drawing.Point(12, 29);
            this.pDemoFront2.Name = "pDemoFront2";
            this.pDemoFront2.Size = new System.Drawing.Size(209, 137);
            this.pDemoFront2.TabIndex = 73;
            this.pDemoFront2.Click += new System.EventHandler(this.pDemoFront_Click);
            // 
            // lFront3
            // 
            this.lFront3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lFront3.BackColor = System.Drawing.Color.Black;
            this.lFront3.Location = new System.Drawing.Point(100, 60);
            this.lFront3.Name = "lFront3";
            this.lFront3.Size = new System.Drawing.Size(40, 3);
            this.lFront3.TabIndex = 80;
            // 
            // lFront2
            // 
            this.lFront2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lFront2.BackColor = System.Drawing.Color.Black;
            this.lFront2.Location = new System.Drawing.Point(100, 52);
            this.lFront2.Name = "lFront2";
            this.lFront2.Size = new System.Drawing.Size(60, 3);
            this.lFront2.TabIndex = 79;
            // 
            // lFront1
            // 
            this.lFront1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lFront1.BackColor = System.Drawing.Color.Black;
            this.lFront1.Location = new System.Drawing.Point(100, 43);
            this.lFront1.Name = "lFront1";
            this.lFront1.Size = new System.Drawing.Size(60, 3);
            this.lFront1.TabIndex = 78;
            // 
            // lFront
            // 
            this.lFront.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lFront.BackColor = System.Drawing.Color.Black;
            this.lFront.Location = new System.Drawing.Point(100, 34);
            this.lFront.Name = "lFront";
            this.lFront.Size = new System.Drawing.Size(60, 3);
            this.lFront.TabIndex = 77;
            // 
            // pDemoFront1
            // 
            this.pDemoFront1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDemoFront1.Controls.Add(this.lFront4);
            this.pDemoFront1.Controls.Add(this.lFront5);
            this.pDemoFront1.Controls.Add(this.lSelect);
            this.pDemoFront1.Controls.Add(this.lFront6);
            this.pDemoFront1.Controls.Add(this.pDemoSelect);
            this.pDemoFront1.Controls.Add(this.pDemoTop1);
            this.pDemoFront1.Location = new System.Drawing.Point(6, 31);
            this.pDemoFront1.Name = "pDemoFront1";
            this.pDemoFront1.Size = new System.Drawing.Size(56, 59);
            this.pDemoFront1.TabIndex = 74;
            this.pDemoFront1.Click += new System.EventHandler(this.pDemoFront_Click);
            // 
            // lFront4
            // 
            this.lFront4.BackColor = System.Drawing.Color.Black;
            this.lFront4.Location = new System.Drawing.Point(4, 48);
            this.lFront4.Name = "lFront4";
            this.lFront4.Size = new System.Drawing.Size(37, 3);
            this.lFront4.TabIndex = 88;
            // 
            // lFront5
            // 
            this.lFront5.BackColor = System.Drawing.Color.Black;
            this.lFront5.Location = new System.Drawing.Point(4, 38);
            this.lFront5.Name = "lFront5";
            this.lFront5.Size = new System.Drawing.Size(34, 3);
            this.lFront5.TabIndex = 87;
            // 
            // lSelect
            // 
            this.lSelect.BackColor = System.Drawing.Color.Black;
            this.lSelect.Location = new System.Drawing.Point(4, 26);
            this.lSelect.Name = "lSelect";
            this.lSelect.Size = new System.Drawing.Size(34, 3);
            this.lSelect.TabIndex = 86;
            // 
            // lFront6
            // 
            this.lFront6.BackColor = System.Drawing.Color.Black;
            this.lFront6.Location = new System.Drawing.Point(3, 14);
            this.lFront6.Name = "lFront6";
            this.lFront6.Size = new System.Drawing.Size(40, 3);
            this.lFront6.TabIndex = 85;
            // 
            // pDemoSelect
            // 
            this.pDemoSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pDemoSelect.BackColor = System.Drawing.Color.Gray;
            this.pDemoSelect.Location = new System.Drawing.Point(0, 22);
            this.pDemoSelect.Name = "pDemoSelect";
            this.pDemoSelect.Size = new System.Drawing.Size(54, 10);
            this.pDemoSelect.TabIndex = 76;
            this.pDemoSelect.Click += new System.EventHandler(this.pDemoSelect_Click);
            // 
            // pDemoTop1
            // 
            this.pDemoTop1.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.pDemoTop1.Controls.Add(this.lTop1);
            this.pDemoTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDemoTop1.Location = new System.Drawing.Point(0, 0);
            this.pDemoTop1.Name = "pDemoTop1";
            this.pDemoTop1.Size = new System.Drawing.Size(54, 10);
            this.pDemoTop1.TabIndex = 75;
            this.pDemoTop1.Click += new System.EventHandler(this.pDemoTop_Click);
            // 
            // lTop1
            // 
            this.lTop1.BackColor = System.Drawing.Color.Black;
            this.lTop1.Location = new System.Drawing.Point(4, 3);
            this.lTop1.Name = "lTop1";
            this.lTop1.Size = new System.Drawing.Size(24, 3);
            this.lTop1.TabIndex = 81;
            // 
            // pDemoBack
            // 
            this.pDemoBack.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.pDemoBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDemoBack.Controls.Add(this.lBack1);
            this.pDemoBack.Controls.Add(this.lBack);
            this.pDemoBack.Controls.Add(this.pictureBox3);
            this.pDemoBack.Controls.Add(this.pictureBox2);
            this.pDemoBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pDemoBack.Location = new System.Drawing.Point(0, 99);
            this.pDemoBack.Name = "pDemoBack";
            this.pDemoBack.Size = new System.Drawing.Size(207, 36);
            this.pDemoBack.TabIndex = 75;
            this.pDemoBack.Click += new System.EventHandler(this.pDemoBack_Click);
            // 
            // lBack1
            // 
            this.lBack1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lBack1.BackColor = System.Drawing.Color.Black;
            this.lBack1.Location = new System.Drawing.Point(6, 22);
            this.lBack1.Name = "lBack1";
            this.lBack1.Size = new System.Drawing.Size(40, 3);
            this.lBack1.TabIndex = 84;
            // 
            // lBack
            // 
            this.lBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lBack.BackColor = System.Drawing.Color.Black;
            this.lBack.Location = new System.Drawing.Point(6, 14);
            this.lBack.Name = "lBack";
            this.lBack.Size = new System.Drawing.Size(60, 3);
            this.lBack.TabIndex = 83;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(143, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 12);
            this.pictureBox3.TabIndex = 75;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(174, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 12);
            this.pictureBox2.TabIndex = 74;
            this.pictureBox2.TabStop = false;
            // 
            // pDemoTop2
            // 
            this.pDemoTop2.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.pDemoTop2.Controls.Add(this.lTop);
            this.pDemoTop2.Controls.Add(this.pictureBox4);
            this.pDemoTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDemoTop2.Location = new System.Drawing.Point(0, 0);
            this.pDemoTop2.Name = "pDemoTop2";
            this.pDemoTop2.Size = new System.Drawing.Size(207, 17);
            this.pDemoTop2.TabIndex = 74;
            this.pDemoTop2.Click += new System.EventHandler(this.pDemoTop_Click);
            // 
            // lTop
            // 
            this.lTop.BackColor = System.Drawing.Color.Transparent;
            this.lTop.Font = new System.Drawing.Font("Arial", 6.113208F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTop.Location = new System.Drawing.Point(2, 0);
            this.lTop.Name = "lTop";
            this.lTop.Size = new System.Drawing.Size(85, 17);
            this.lTop.TabIndex = 84;
            this.lTop.Text = "Application";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Location = new System.Drawing.Point(186, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(12, 5);
            this.pictureBox4.TabIndex = 77;
            this.pictureBox4.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(9, 164);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 28);
            this.btnSelect.TabIndex = 92;
            this.btnSelect.Text = ".Selection";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.pDemoSelect_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Location = new System.Drawing.Point(9, 128);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(112, 28);
            this.btnBack.TabIndex = 91;
            this.btnBack.Text = ".Background";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.pDemoBack_Click);
            // 
            // btnFront
            // 
            this.btnFront.BackColor = System.Drawing.Color.White;
            this.btnFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFront.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnFront.ForeColor = System.Drawing.Color.Black;
            this.btnFront.Location = new System.Drawing.Point(9, 92);
            this.btnFront.Name = "btnFront";
            this.btnFront.Size = new System.Drawing.Size(112, 28);
            this.btnFront.TabIndex = 90;
            this.btnFront.Text = ".Foreground";
            this.btnFront.UseVisualStyleBackColor = false;
            this.btnFront.Click += new System.EventHandler(this.pDemoFront_Click);
            // 
            // btnTop
            // 
            this.btnTop.BackColor = System.Drawing.Color.White;
            this.btnTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTop.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnTop.ForeColor = System.Drawing.Color.Black;
            this.btnTop.Location = new System.Drawing.Point(9, 56);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(112, 28);
            this.btnTop.TabIndex = 89;
            this.btnTop.Text = ".Top color";
            this.btnTop.UseVisualStyleBackColor = false;
            this.btnTop.Click += new System.EventHandler(this.pDemoTop_Click);
            // 
            // pBottom
            // 
            this.pBottom.BackColor = System.Drawing.Color.FromArgb(210, 220, 230);
            this.pBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBottom.Controls.Add(this.btnCancel);
            this.pBottom.Controls.Add(this.btnOK);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 234);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(374, 44);
            this.pBottom.TabIndex = 85;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(8, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = ".Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Arial", 8.830189F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(277, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = ".OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Minimize
            // 
            this.Minimize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Minimize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Minimize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Minimize.Image = RenteNex.Properties.Resources.iMinimalize_White;
            this.Minimize.Location = new System.Drawing.Point(307, 0);
            this.Minimize.Name = "Minimize";
            this.Minimize.Size = new System.Drawing.Size(23, 21);
            this.Minimize.TabIndex = 82;
            this.Minimize.UseVisualStyleBackColor = false;
            this.Minimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // Maximalize
            // 
            this.Maximalize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Maximalize.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Maximalize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Maximalize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Maximalize.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Maximalize.Image = RenteNex.Properties.Resources.iMaximalize_White;
            this.Maximalize.Location = new System.Drawing.Point(329, 0);
            this.Maximalize.Name = "Maximalize";
            this.Maximalize.Size = new System.Drawing.Size(23, 21);
            this.Maximalize.TabIndex = 81;
            this.Maximalize.UseVisualStyleBackColor = false;
            this.Maximalize.Click += new System.EventHandler(this.Maximalize_Click);
            // 
            // Exit
            // 
            this.Exit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.Exit.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit.ForeColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.Exit.Image = RenteNex.Properties.Resources.iExit_White;
            this.Exit.Location = new System.Drawing.Point(351, 0);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(23, 21);
            this.Exit.TabIndex = 80;
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // l_Name
            // 
            this.l_Name.BackColor = System.Drawing.Color.FromArgb(100, 120, 140);
            this.l_Name.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.l_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.l_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.830189F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l_Name.ForeColor = System.Drawing.Color.White;
            this.l_Name.Image = RenteNex.Properties.Resources.LogoBRIRAVAN_Top;
            this.l_Name.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_Name.Location = new System.Drawing.Point(0, 0);
            this.l_Name.Margin = new System.Windows.Forms.Padding(0);
            this.l_Name.Name = "l_Name";
            this.l_Name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.l_Name.Size = new System.Drawing.Size(374, 23);
            this.l_Name.TabIndex = 76;
            this.l_Name.Text = ".Color theme form";
            this.l_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_Name.UseMnemonic = false;
            this.l_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lName_MouseDown);
            // 
            // BRIRAVAN_ColorSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(214, 214, 214);
            this.ClientSize = new System.Drawing.Size(380, 284);
            this.Controls.Add(this.pForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(380, 270);
            this.Name = "BRIRAVAN_ColorSetting";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TestForm1";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseLeave += new System.EventHandler(this.Form1_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.pForm.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pDemoFront2.ResumeLayout(false);
            this.pDemoFront1.ResumeLayout(false);
            this.pDemoTop1.ResumeLayout(false);
            this.pDemoBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pDemoTop2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
