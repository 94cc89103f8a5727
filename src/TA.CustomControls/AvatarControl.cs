/*
 * Extends PictureBox with red highlighting. It records where the mouse was pressed, and on each
 * paint uses a 3-pixel red pen to draw an optional caller-supplied rectangle and an optional
 * border around the whole control. The border follows focus, unless IsMultipleSelection is on;
 * then it is drawn only while outside code has set NeedToDrawnRect. Clicks and the rectangle and
 * image setters invalidate the control, so the next paint reflects the current flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA.CustomControls
{
    public class AvatarControl : PictureBox
    {
        private System.ComponentModel.IContainer components = null;
        private Point _ClickPoint;
        private bool _rectMultipleSelection;
        private bool _NeedToDrawnRect;
        private Rectangle _HighlightedRectangle;
        private bool _drawBorder;
        private bool _highlightedObj;

        public AvatarControl()
        {
            _ClickPoint = new Point(0, 0);
            // The border is on by default; HighLighObject starts false, so the highlighted
            // rectangle is not drawn until enabled.
            _drawBorder = true;
            InitializeComponent();
            Invalidate();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Public Properties
        [System.ComponentModel.Description("Get Mouse Click Point.")]
        [System.ComponentModel.Category("Testing Anywhere Properties")]
        public Point MouseClickPoint
        {
            // Updated on every mouse down with the position relative to this control.
            get { return _ClickPoint; }
            set { _ClickPoint = value; }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("get and set value for draw rectangle for multiple control on same container.")]
        public bool IsMultipleSelection
        {
            get { return _rectMultipleSelection; }
            set { _rectMultipleSelection = value; }
        }

        [System.ComponentModel.Description("get and set status of control for border is already drawn.")]
        [System.ComponentModel.Category("Testing Anywhere Properties")]
        public bool NeedToDrawnRect
        {
            get { return _NeedToDrawnRect; }
            set { _NeedToDrawnRect = value; }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("Set rectangle to draw with red color border.")]
        public Rectangle HighlightedRectangle
        {
            get { return _HighlightedRectangle; }
            set 
            { 
                // Width and height are stored 2 pixels smaller, e.g. (5, 5, 40, 20) becomes (5, 5,
                // 38, 18), and the control is repainted.
                _HighlightedRectangle = new Rectangle(value.X, value.Y, value.Width - 2, value.Height - 2);
                this.Invalidate();
            }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("When this property is true,it draw control's border with red border when control is activated.")]
        public bool DrawBorder
        {
            get { return _drawBorder; }
            set { _drawBorder = value; }
        }

        [System.ComponentModel.Category("Testing Anywhere Properties")]
        [System.ComponentModel.Description("When this property is true,it allows to draw HighlightedRectangle rectangle with red border.")]
        public bool HighLighObject
        {
            get { return _highlightedObj; }
            set { _highlightedObj = value; }
        }
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                // With AutoSize on, the control is resized to the image's size before the image is
                // assigned.
                if (this.AutoSize && value != null)
                {
                    this.Height = value.Height;
                    this.Width = value.Width;
                }
                base.BackgroundImage = value;
                this.Invalidate();
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _ClickPoint.X = e.X;
            _ClickPoint.Y = e.Y;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.Invalidate();
        }

        #region Public Methods

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // The base paint draws the image first, so the red outlines land on top of it.
                base.OnPaint(pe);

                Graphics gObj = pe.Graphics;
                Pen pen = new Pen(Color.Red, 3);

                if (HighLighObject)
                {
                    gObj.DrawRectangle(pen, HighlightedRectangle);
                }

                if (DrawBorder)
                {
                    if (_rectMultipleSelection)
                    {
                        // In multiple-selection mode this flag is only read, so the border shows
                        // exactly while the caller keeps it true.
                        if (_NeedToDrawnRect)
                        {
                            // Subtracting 1 keeps the right and bottom edges inside the client
                            // area: a width of 100 draws up to x = 99.
                            gObj.DrawRectangle(pen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                            _NeedToDrawnRect = true;
                        }
                        else
                        {
                            _NeedToDrawnRect = false;
                        }
                    }
                    else
                    {
                        // In single-selection mode the border follows focus and sets the flag to
                        // record that it was drawn.
                        if (this.ContainsFocus)
                        {
                            gObj.DrawRectangle(pen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                            _NeedToDrawnRect = true;
                        }
                    }
                }
                pen.Dispose();
            }
            catch (Exception)
            {
            }
        }

        public void RefreshControl()
        {
            // The zero rectangle passes through the setter and is stored as (0, 0, -2, -2), then
            // the control repaints.
            HighlightedRectangle = new Rectangle(0, 0, 0, 0);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Repaints after a click so the border check runs against the new focus state.
            this.Invalidate();
        }
        #endregion
    }
}
