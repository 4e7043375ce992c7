/*
 * Shows a button as one of three bitmaps chosen by mouse state, drawn over a copy of what its
 * parent shows beneath it. The mouse handlers set the hover and pressed flags and call Redraw.
 * When the back color is transparent, Redraw repaints the parent's area under the control;
 * otherwise it invalidates only the control. OnPaint picks the pressed, hover or normal image,
 * using NormalImage when the state image is null. In the transparent case it copies the parent's
 * pixels first and then draws the image at the origin; otherwise it sets the image as
 * BackgroundImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Win32Ex;

namespace MivoZa
{
    public class ImageButton : UserControl
    {
        public ImageButton()
        {
            InitializeComponent();
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoverImage { get; set; }
        public Bitmap PressImage { get; set; }
        /// <summary>
        /// The transparent path must refresh the parent, because OnPaint copies its pixels as the
        /// background and would otherwise copy stale ones.
        /// </summary>
        private void Redraw()
        {
            if (this.BackColor == Color.Transparent)
            {
                // Passing true also repaints child controls in that rectangle, and Update makes
                // that paint happen now rather than later, so the parent's pixels are current
                // before they are copied.
                this.Parent.Invalidate(this.RegionInParent, true);
                this.Parent.Update();
            }
            else
            {
                this.Invalidate();
            }
        }

        private bool IsHover { get; set; }
        private bool IsPressed { get; set; }
        /// <summary>
        /// Gives the control's client area in parent coordinates by going from the control's own
        /// origin to the screen and from the screen back into the parent.
        /// </summary>
        private Rectangle RegionInParent
        {
            get
            {
                Point clientPoint = new Point(0, 0);
                clientPoint = this.PointToScreen(clientPoint);
                clientPoint = this.Parent.PointToClient(clientPoint);
                return new Rectangle(clientPoint, this.ClientSize);                
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = this.NormalImage;
            // A press takes priority over hover, so holding the button over it shows PressImage,
            // or NormalImage if PressImage is null.
            if (this.IsPressed == true)
                img = this.PressImage == null ? this.NormalImage : this.PressImage;
            else if (this.IsHover == true)
                img = this.HoverImage == null ? this.NormalImage : this.HoverImage;

            if (this.BackColor == Color.Transparent)
            {
                IntPtr parentDC = WindowAPI.GetDC(this.Parent.Handle);
                var rect = RegionInParent;                
                // The BitBlt call copies a block of ClientSize from the parent's device context at
                // the control's position to this paint surface's origin. The handle from GetHdc
                // has to be released before the Graphics object is used to draw the image.
                WindowAPI.BitBlt(e.Graphics.GetHdc(), 0, 0, this.ClientSize.Width, this.ClientSize.Height,
                    parentDC, rect.Left, rect.Top, TernaryRasterOperations.SRCCOPY);
                e.Graphics.ReleaseHdc();
                WindowAPI.ReleaseDC(this.Parent.Handle, parentDC);

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                if (img != null)
                    e.Graphics.DrawImage(img, 0, 0);
            }                
            else
            {
                this.BackgroundImage = img;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Sets an extended window style bit in the creation parameters. It only applies
                // when the window handle is created.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }        

        #region 事件处理
        private void onMouseHover(object sender, EventArgs e)
        {
            IsHover = true;
            Redraw();
        }

        private void onMouseLeave(object sender, EventArgs e)
        {            
            IsHover = false;
            Redraw();
        }

        private void onMouseDown(object sender, MouseEventArgs e)
        {
            IsPressed = true;
            Redraw();
        }

        private void onMouseUp(object sender, MouseEventArgs e)
        {
            IsPressed = false;
            Redraw();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// BackColor starts as Transparent, so painting uses the parent-copy path unless a caller
        /// changes it. MouseEnter, not MouseHover, drives the hover state.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DoubleBuffered = true;
            this.Name = "ImageButton";
            this.Size = new System.Drawing.Size(72, 58);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onMouseDown);
            this.MouseEnter += new System.EventHandler(this.onMouseHover);
            this.MouseLeave += new System.EventHandler(this.onMouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onMouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
