/*
 * Draws a WinForms dial as a user control. Setting Value (clamped to 0..100) or NeedleColor stores
 * the value and calls Invalidate. The next paint draws the background image, then a filled needle
 * triangle that pivots at NeedleX/NeedleY, then a filled hub circle over the pivot. The needle
 * angle scales Value from minValue..maxValue onto anglestart..angleend, so with the default 0 and
 * 100 bounds the clamp and the scale line up.
 */
namespace ElvaVia {

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class GaugeControl : UserControl
    {
        private Image _backgroundImage;
        [System.ComponentModel.Description("Gauge value (0-100)")]
        [System.ComponentModel.Category("Data")]
        public float Value
        {
            get { return _value; }
            set
            {
                // Out-of-range input is clamped, not rejected: setting 150 stores 100 and setting
                // -5 stores 0. Invalidate then queues a repaint, so the needle moves on the next
                // paint.
                if (value < 0)
                    _value = 0;
                else if (value > 100)
                    _value = 100;
                else
                    _value = value;
                this.Invalidate();
            }
        }
        [System.ComponentModel.Description("Needle color")]
        [System.ComponentModel.Category("Appearance")]
        public Color NeedleColor
        {
            get { return _needleColor; }
            set
            {
                _needleColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Starts in the middle of the 0..100 range, so a new gauge shows its needle half way along
        /// the sweep.
        /// </summary>
        private float _value = 50;
        private Color _needleColor = Color.Red;
        /// <summary>
        /// Pivot of the needle in control pixels; both the needle triangle and the hub circle are
        /// centred here.
        /// </summary>
        public int NeedleX { get; set; } = 100;
        public int NeedleY { get; set; } = 100;
        /// <summary>
        /// Sweep in degrees, measured clockwise from straight up (see DrawGauge). With both
        /// defaults at 100 the sweep is zero, so the needle stays at 100 degrees whatever the
        /// value.
        /// </summary>
        public int angleend {get; set;} = 100;
        public int anglestart {get; set;} = 100;
        public int maxValue { get; set;} = 100;
        public int minValue {get; set;} = 0;
        /// <summary>
        /// needleHeight is the pixel distance from pivot to tip, needleWidth is the full width of
        /// the triangle's base across the pivot, and needleCenterSize is the hub circle's diameter.
        /// </summary>
        public int needleHeight {get; set;} = 100;
        public int needleWidth {get; set;} = 100;
        public int needleCenterSize {get; set;} = 100;
        public Color needleCenterColor {get; set;} = Color.Black;
        /// <summary>
        /// Fill colour that DrawGauge uses for the needle triangle.
        /// </summary>
        public Color penColor {get; set;} = Color.Black;

        public GaugeControl()
        {
            // Allows BackColor to be Transparent, so WinForms paints the parent's background
            // behind the control when no image is set.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        public Image BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                _backgroundImage = value;
                this.Invalidate(); // request redraw
            }
        }

        /// <summary>
        /// When an image is set, a same-size copy is drawn at the control's top-left at its own
        /// pixel size, with no scaling to the control, and is disposed right after the draw.
        /// Otherwise the default background painting runs.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundImage != null)
            {
                Image targetimage = new Bitmap(BackgroundImage, new Size(BackgroundImage.Width, BackgroundImage.Height));
                int x1 = (int)((double)this.Location.X / (double)this.Parent.Width * (double)BackgroundImage.Width);
                int y1 = (int)((double)this.Location.Y / (double)this.Parent.Height * (double)BackgroundImage.Height);
                int swidth = (int)((double)this.Width / (double)this.Parent.Width * (double)BackgroundImage.Width);
                int sheight = (int)((double)this.Height / (double)this.Parent.Height * (double)BackgroundImage.Width);
                e.Graphics.DrawImage(targetimage, new Rectangle(0, 0, BackgroundImage.Width, BackgroundImage.Height), new Rectangle(0, 0, BackgroundImage.Width, BackgroundImage.Height), GraphicsUnit.Pixel);
                targetimage.Dispose();

            }
            else
            {
                base.OnPaintBackground(e); // Draw default
            }
        }

        /// <summary>
        /// Converts degrees to radians for Math.Cos and Math.Sin; for example, 90 gives about
        /// 1.5708.
        /// </summary>
        private float GetRadian(float angle)
        {
            return (float)(angle * Math.PI / 180.0);
        }



        /// <summary>
        /// Base painting runs first and raises Paint for any subscribers, so the needle is drawn on
        /// top of whatever they draw.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawGauge(this, e);
        }
        private void DrawGauge(object sender, PaintEventArgs e)
        {

            var graphics = e.Graphics;
            int x = NeedleX;
            int y = NeedleY;
            // The value maps linearly onto the sweep. With anglestart 0, angleend 270, minValue 0,
            // maxValue 100 and Value 50, angle = 0 + 50/100*270 = 135 degrees. If maxValue equals
            // minValue, the float division gives infinity or NaN instead of throwing.
            float totalAngle = angleend - anglestart;
            float totalRange = maxValue - minValue;
            float angle = anglestart + (_value - minValue) / totalRange * totalAngle;
            // Subtracting 90 makes 0 degrees point straight up: the radian is then -pi/2, cos is 0
            // and sin is -1, so the tip lands needleHeight pixels above the pivot. Screen y grows
            // downward, so larger angles turn clockwise.
            angle -= 90;
            float radian = GetRadian(angle);

            float xNeedleHead = x + (float)(needleHeight * Math.Cos(radian));
            float yNeedleHead = y + (float)(needleHeight * Math.Sin(radian));
            // The two base corners lie half the needle width from the pivot, at right angles to
            // the needle, one on each side, so the base straddles the pivot.
            float xNeedleLeft = x + (float)((needleWidth / 2.0) * Math.Cos(radian + Math.PI/2));
            float yNeedleLeft = y + (float)((needleWidth / 2.0) * Math.Sin(radian + Math.PI/2));
            float xNeedleRight = x + (float)((needleWidth / 2.0 ) * Math.Cos(radian - Math.PI/2));
            float yNeedleRight = y + (float)((needleWidth / 2.0  ) * Math.Sin(radian - Math.PI / 2));
            PointF[] needlePoints =
            {
            new PointF(xNeedleLeft, yNeedleLeft),
            new PointF(xNeedleHead, yNeedleHead),
            new PointF(xNeedleRight, yNeedleRight)
        };
            // The needle is filled before the hub so that the hub circle covers the base of the
            // triangle. Each brush is disposed by its using block after its single fill.
            using (Brush brush = new SolidBrush(penColor))
                graphics.FillPolygon(brush, needlePoints);
            float ellipseSize = needleCenterSize;
            // Offsetting by half the size centres the circle on the pivot: size 20 at pivot
            // (100,100) gives a box from (90,90) to (110,110).
            var ellipsePosition = new RectangleF(x - ellipseSize / 2, y - ellipseSize / 2, ellipseSize, ellipseSize);
            using (Brush hubBrush = new SolidBrush(needleCenterColor))
                graphics.FillEllipse(hubBrush, ellipsePosition);
        }

    }



}
