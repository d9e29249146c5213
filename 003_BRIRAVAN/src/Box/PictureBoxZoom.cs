/*
 * Displays a bitmap that the user can pan and zoom. The image is drawn with its top-left corner at
 * the offset (x0, y0) and scaled by ratio, the fit-to-window factor from Ratio, times the user
 * zoom _zoomFac, so most geometry here uses size * _zoomFac * ratio. Setting bmp or resizing the
 * control recomputes ratio and then centers the image. The mouse wheel, the keypad + and - keys,
 * and ZoomPlus and ZoomMinus all go through OnMouseWheel, which zooms about a point. A left-button
 * drag moves the image only on release, and TestPictureBoxX0Y0 then clamps the offset so some of
 * the image stays in view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;

namespace BRIRAVAN.Box
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class PictureBoxZoom : UserControl
    {
        #region fields
        /// <summary>
        /// Screen offset, in pixels, of the image's top-left corner. It is changed by Center,
        /// CenterPixel, dragging, zooming and the arrow keys, and it is applied as the first
        /// transform in Paint.
        /// </summary>
        float x0, y0;
        /// <summary>
        /// Recorded on left-button down; MouseUp adds the distance from this point to the release
        /// point onto the offset.
        /// </summary>
        private Point StartMovePosition; // position where moving of image begins

        /// <summary>
        /// Window's border for the displayed image, i.e. the image can be scrolled till the border shows up.
        /// </summary>
        public int PBBORDER = 20;
        /// <summary>
        /// User zoom multiplier. OnMouseWheel keeps it between 0.5 and 15, but the Zoom setter
        /// stores any value.
        /// </summary>
        private float _zoomFac = 1f;
        /// <summary>
        /// Screen DPI divided by the bitmap's horizontal resolution, recomputed on each paint.
        /// Dividing it out of the draw scale makes the drawn size follow ratio * _zoomFac in screen
        /// pixels, whatever resolution the bitmap was saved at.
        /// </summary>
        private float DPIratio = 1f;
        private Bitmap _bmp;
        /// <summary>
        /// Fit factor: the smaller of Width / bmp.Width and Height / bmp.Height. For example, a
        /// 700x300 bitmap in the 350x314 control gives 0.5 and about 1.047, so ratio is 0.5.
        /// </summary>
        private float ratio;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public PictureBoxZoom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While focused, keypad + and - zoom about the control's center through OnMouseWheel. The
        /// arrow keys shift the offset by 20 pixels; for example, Left adds 20 to x0, so the image
        /// moves right. The key is always passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.Focused)
            {
                if (keyData == Keys.Add)
                {
                    MouseEventArgs myEA = new MouseEventArgs(MouseButtons.Right, 1, this.Width / 2, this.Height / 2, 120);
                    this.OnMouseWheel(myEA);
                }
                if (keyData == Keys.Subtract)
                {
                    MouseEventArgs myEA = new MouseEventArgs(MouseButtons.Right, 1, this.Width / 2, this.Height / 2, -120);
                    this.OnMouseWheel(myEA);
                }
                if (keyData == Keys.Left)
                {
                    this.x0 += 20;
                    this.Refresh();
                }
                if (keyData == Keys.Right)
                {
                    this.x0 -= 20;
                    this.Refresh();
                }
                if (keyData == Keys.Up)
                {
                    this.y0 += 20;
                    this.Refresh();
                }
                if (keyData == Keys.Down)
                {
                    this.y0 -= 20;
                    this.Refresh();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        #region Methods and Properties

        /// <summary>
        /// Bit map which is rendered by the PictureBoxZoom. This is the property you want to edit.
        /// </summary>
        public Bitmap bmp
        {
            get { return _bmp; }
            // Order matters: Center reads CurentWidth and CurentHeight, which depend on the ratio
            // just computed. Neither call repaints the control.
            set
            {
                _bmp = value;
                Ratio();
                Center();
            }
        }

        /// <summary>
        /// Centers the image displayed inside the picture box
        /// </summary>
        public void Center()
        {
            // Example: a 700x300 bitmap at zoom 1 in a 350x314 control is drawn at 350x150, so X0
            // = 0 and Y0 = 82.
            if(_bmp!=null)
            {
                X0 = (this.Width - this.CurentWidth) / 2;
                Y0 = (this.Height - this.CurentHeight) / 2;
            }
        }

        /// <summary>
        /// Places bitmap pixel (x, y) at the control's center by solving X0 + x * _zoomFac * ratio
        /// = Width / 2. At zoom 1 or less the whole image already fits, so the method just centers
        /// it. No repaint is triggered.
        /// </summary>
        public void CenterPixel(int x,int y) 
        {
            if (_bmp != null)
            {
                if (_zoomFac <= 1)
                {
                    this.Center();
                    return;
                }
                this.X0 = -x * this._zoomFac * ratio + Width / 2;
                this.Y0 = -y * this._zoomFac * ratio + Height / 2;
            }
        }


        /// <summary>
        /// These setters neither clamp nor repaint; the X0Y0 setter does repaint.
        /// </summary>
        public float X0
        {
            get { return x0; }
            set { x0 = value; }
        }
        public float Y0
        {
            get { return y0; }
            set { y0 = value; }
        }

        /// <summary>
        /// Drawn image size in screen pixels, truncated to int; 0 when no bitmap is set.
        /// </summary>
        public int CurentWidth
        {
            get
            {
                int res = 0;
                if (this._bmp != null)
                {
                    res = (int)(_bmp.Width * _zoomFac * ratio);
                }
                return res;
            }
        }
        public int CurentHeight
        {
            get
            {
                int res = 0;
                if (this._bmp != null)
                {
                    res = (int)(_bmp.Height * _zoomFac * ratio);
                }
                return res;
            }
        }

        /// <summary>
        /// X0 and Y0 can be set simultaneously.
        /// </summary>
        public Point X0Y0
        {
            get { return new Point((int)x0, (int)y0); }
            set { 
                x0 = value.X;
                y0 = value.Y;
                this.Refresh();
            }
        }

        /// <summary>
        /// Changes the multiplier for the zoom value
        /// </summary>
        public float Zoom
        {
            get { return _zoomFac; }
            set {
                // An equal value skips the repaint. The offset is not adjusted here, unlike in
                // OnMouseWheel, so the image scales about its top-left corner.
                if (_zoomFac != value)
                {
                    _zoomFac = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Resulting zoom from all multipliers
        /// </summary>
        public float RealZoom
        {
            get { return (_zoomFac * ratio); }
        }
        #endregion

        /// <summary>
        /// Every resize refits and recenters the image, which discards any pan offset; _zoomFac is
        /// kept.
        /// </summary>
        private void PictureBoxZoom_Resize(object sender, EventArgs e)
        {
            if (_bmp != null)
            {
                Ratio();
                Center();
                this.Refresh();
            }
        }

        private void PictureBoxZoom_Paint(object sender, PaintEventArgs e)
        {
            if (_bmp != null)
            {
                Graphics g = e.Graphics;

                DPIratio = g.DpiX / _bmp.HorizontalResolution;

                float zoomResult = ratio * _zoomFac / DPIratio;

                // The translation comes before the scale, so the offset stays in screen pixels and
                // is not multiplied by the zoom.
                g.TranslateTransform(x0, y0);
                g.ScaleTransform(zoomResult, zoomResult);
                g.DrawImage(_bmp, 0, 0);
                g.ScaleTransform(DPIratio, DPIratio);
            }
        }

        private void PictureBoxZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // This only records the start point and switches to the hand cursor; MouseUp checks
            // for that cursor before it applies the move.
            if (e.Button == MouseButtons.Left && _bmp != null)
            {
                StartMovePosition = e.Location;
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Calculates the ratio to fit image inside the window.
        /// </summary>
        private void Ratio()
        {
            if (_bmp != null)
            {
                // Taking the smaller of the two factors keeps both dimensions inside the control
                // and preserves the aspect ratio. With no bitmap the ratio falls back to 1.
                this.ratio = (float)this.Width / (float)_bmp.Width;
                float ratio2 = (float)this.Height / (float)_bmp.Height;
                if (this.ratio > ratio2)
                {
                    this.ratio = ratio2;
                }
            }
            else
            {
                this.ratio = 1;
            }
        }

        private void PictureBoxZoom_MouseUp(object sender, MouseEventArgs e)
        {
            // The hand cursor marks a drag begun in MouseDown. For example, pressing at (100, 50)
            // and releasing at (130, 40) adds 30 to x0 and -10 to y0 before clamping.
            if (this.Cursor == Cursors.Hand && e.Button == MouseButtons.Left && _bmp != null)
            {
                x0 += e.X - StartMovePosition.X;
                y0 += e.Y - StartMovePosition.Y;

                TestPictureBoxX0Y0();
                this.Refresh();
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Each axis is clamped only when the control is larger than PBBORDER. The image's leading
        /// edge may go no further than PBBORDER from the far side of the control, and its trailing
        /// edge no closer than PBBORDER to the near side, so at least PBBORDER pixels of image stay
        /// visible. A bitmap must be set.
        /// </summary>
        private void TestPictureBoxX0Y0()
        {
            if (this.Width > PBBORDER)
            {
                if (x0 + PBBORDER > this.Width) x0 = this.Width - PBBORDER;
                if (-x0 + PBBORDER > _bmp.Width * _zoomFac * ratio) x0 = -1 * _bmp.Width * _zoomFac * ratio + PBBORDER;
            }
            if (this.Height > PBBORDER)
            {
                if (y0 + PBBORDER > this.Height) y0 = this.Height - PBBORDER;
                if (-y0 + PBBORDER > _bmp.Height * _zoomFac * ratio) y0 = -1 * _bmp.Height * _zoomFac * ratio + PBBORDER;
            }
        }

        /// <summary>
        /// Simulates one wheel notch at the control's center; OnMouseWheel uses only the sign of
        /// Delta.
        /// </summary>
        public void ZoomPlus()
        {
            MouseEventArgs myEA = new MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, this.Width / 2, this.Height / 2, 120);
            this.OnMouseWheel(myEA);
        }
        public void ZoomMinus()
        {
            MouseEventArgs myEA = new MouseEventArgs(MouseButtons.None, 0, this.Width / 2, this.Height / 2, -120);
            this.OnMouseWheel(myEA);
        }

        /// <summary>
        /// Zooms by a factor of 1.3 about the mouse point. The point's fraction across the old
        /// image width is multiplied by the change in drawn width and then subtracted from the
        /// offset, which keeps the same bitmap pixel under the cursor. For example, with x0 = 0,
        /// width 700, ratio 0.5, zoom going from 1 to 1.3 and e.X = 175, the fraction is 0.5 and
        /// the width change is 105, so x0 becomes -52.5. Points outside the client area are
        /// ignored.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (_bmp != null && e.X >= 0 && e.X < this.Width && e.Y >= 0 && e.Y < this.Height)
            {
                float zoomFacOld = _zoomFac;
                if (e.Delta > 0)
                {
                    _zoomFac = 1.3f * _zoomFac;
                }
                else
                {
                    _zoomFac = _zoomFac / 1.3f;
                }

                // The clamp runs before dx and dy are computed, so at a limit the zoom change is
                // zero and the offset stays put.
                if (_zoomFac < 0.5f) _zoomFac = 0.5f;
                if (_zoomFac > 15) _zoomFac = 15;
                float dx;
                dx = (e.X - x0) / (_bmp.Width * zoomFacOld * ratio);
                dx = dx * _bmp.Width * ratio * (_zoomFac - zoomFacOld);
                this.x0 -= dx;

                float dy;
                dy = (e.Y - y0) / (_bmp.Height * zoomFacOld * ratio);
                dy = dy * _bmp.Height * ratio * (_zoomFac - zoomFacOld);

                this.y0 -= dy;

                TestPictureBoxX0Y0();
                this.Refresh();
            }
        }
        private void PictureBoxZoom_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PictureBoxZoom";
            this.Size = new System.Drawing.Size(350, 314);
            this.Click += new System.EventHandler(this.PictureBoxZoom_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxZoom_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxZoom_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxZoom_MouseUp);
            this.Resize += new System.EventHandler(this.PictureBoxZoom_Resize);
            this.ResumeLayout(false);
        }

    }



}
