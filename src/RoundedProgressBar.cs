/*
 * Draws a progress bar as a user control, all inside OnPaint: a background shape, a fill sized by
 * Value divided by Range, an outline and, when Flat is set, a centred percentage. The direction
 * string picks the axis. "horizontal" fills from the left, and any other text, null included,
 * fills upward from the bottom. The Style string "Rounded" takes its corner radii from the control
 * size, while any other style uses radius 1. Each path builder returns a new GraphicsPath, which
 * OnPaint fills or strokes and then disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

public class RoundedProgressBar : UserControl
{
    /// <summary>
    /// Backing field for Value. It is not clamped, so OnPaint checks the fill size it yields
    /// against the bar size before drawing.
    /// </summary>
    private int _value = 50;

    public Color BackgroundColor { get; set; } = Color.Gray;
    public Color FillColor { get; set; } = Color.Black;
    /// <summary>
    /// Denominator of every fill and percentage calculation, so a Value equal to Range means a full
    /// bar.
    /// </summary>
    public int Range { get; set; } = 100;
    public Color Font_Color { get; set; } = Color.Black;
    public Color BorderColor { get; set; } = Color.Black;
    /// <summary>
    /// Pen width of the outline. The rounded styles also inset the outline rectangle by half of it
    /// and subtract it before dividing for the radius.
    /// </summary>
    public int BorderSize { get; set; } = 0;
    public int Font_Size { get; set; } = 12;
    /// <summary>
    /// Only this setter calls Invalidate. A change to any other property shows only when something
    /// else causes a paint.
    /// </summary>
    public int Value
    {
        get => _value;
        set
        {
            _value = value;
            Invalidate();
        }
    }
    /// <summary>
    /// Optional image drawn first, under the bar. OnPaint crops a control-sized region from it,
    /// starting at ImageOffset, and draws that region unscaled.
    /// </summary>
    public Image PanelBackgroundImage { get; set; }
    public Point ImageOffset { get; set; }
    public bool Flat { get; set; }
    /// <summary>
    /// Style is compared exactly and case-sensitively against "Rounded", and direction against
    /// "horizontal". Null or any other text takes the other branch.
    /// </summary>
    public string Style { get; set; }
    public string direction { get; set; }

    public RoundedProgressBar()
    {
        // Double buffering paints into an off-screen buffer first, which avoids flicker because
        // every Value change redraws the whole bar.
        DoubleBuffered = true;
        Size = new Size(200, 30);
    }
    /// <summary>
    /// Builds a closed outline from four quarter arcs of the given radius, one per corner, going
    /// clockwise from the top-left. GDI+ joins consecutive arcs with straight lines, and these form
    /// the sides. With radius 7, each arc fits a 14x14 square in its corner of rect.
    /// </summary>
    private GraphicsPath CreateRoundedRectangle(Rectangle rect, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        int diameter = radius * 2;
        path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0, 90);
        path.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90, 90);
        // CloseFigure adds the last left edge, from the bottom-left arc back to the top-left one.
        path.CloseFigure();
        return path;
    }
    /// <summary>
    /// Same four-arc outline as CreateRoundedRectangle. The vertical branches of OnPaint call this
    /// one.
    /// </summary>
    private GraphicsPath CreateVerticallyRoundedRectangle(Rectangle rect, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        int diameter = radius * 2;
        path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0, 90);
        path.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90, 90);
        path.CloseFigure();
        return path;
    }
    /// <summary>
    /// Same four-arc outline again, for the given rectangle and radius.
    /// </summary>
    private GraphicsPath CreateVerticallyRoundedRectangleX(Rectangle rect, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        int diameter = radius * 2;
        path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270, 90);
        path.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0, 90);
        path.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90, 90);
        path.CloseFigure();
        return path;
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        // Layers are painted in order: background image, background shape, fill, outline, then
        // text. Each later layer covers the earlier ones.
        base.OnPaint(e);
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;

        int radius = Height / 4;
        // Paths use Width-1 and Height-1 so that the right and bottom edges fall on the last pixel
        // column and row inside the control, not just outside it.
        int width = Width - 1;
        int height = Height - 1;
        if (PanelBackgroundImage != null)
        {
            // The source rectangle has the control's size at ImageOffset, and the destination is
            // the whole client area, so the image is cropped, not scaled. An offset of (10,5)
            // shows the image from its pixel (10,5) onward.
            Rectangle sourceRect = new Rectangle(ImageOffset.X, ImageOffset.Y, Width, Height);
            g.DrawImage(PanelBackgroundImage, new Rectangle(0, 0, Width, Height), sourceRect, GraphicsUnit.Pixel);
        }


        // Every direction except "horizontal" paints a vertical bar that fills from the bottom up.
        if (direction != "horizontal")
        {
            if (Style == "Rounded")
            {
                // Arka plan çiz
                using (Brush backgroundBrush = new SolidBrush(BackgroundColor))
                {
                    // Vertical bars take the radius from the width, the short side: Width 40 gives
                    // radius 10.
                    GraphicsPath backgroundPath = CreateVerticallyRoundedRectangle(new Rectangle(0, 0, width, height), Width / 4);
                    g.FillPath(backgroundBrush, backgroundPath);
                    backgroundPath.Dispose();
                }

                // Doluluk oranını hesapla
                int fillHeight = (int)(height * ((double)(Range - _value) / Range));

                // Doluluk çubuğu
                using (Brush fillBrush = new SolidBrush(FillColor))
                {
                    // A Value above Range makes fillHeight negative and skips the fill. A fill
                    // lower than the arc diameter takes half its height as radius, so it never
                    // shows above the true level, and one under two pixels high is skipped.
                    if (fillHeight > -1 && fillHeight < height - 1)
                    {
                        // fillHeight is the empty gap above the fill, measured from the top. With
                        // height 30, Range 100 and Value 40 it is (int)(30*0.6)=18, so the fill
                        // starts at y=18, is 12 high, and uses radius min(Width/4, 6).
                        GraphicsPath fillPath = CreateVerticallyRoundedRectangle(new Rectangle(0, fillHeight, width, height - fillHeight), Math.Min(Width / 4, (height - fillHeight) / 2));
                        g.FillPath(fillBrush, fillPath);
                        fillPath.Dispose();
                    }
                }

                // Çerçeve çiz
                using (Pen borderPen = new Pen(BorderColor, BorderSize))
                {
                    // The pen is centred on the path, so the rectangle is inset by half the pen
                    // width on each side and shrunk by the full width. BorderSize 4 gives a
                    // rectangle at (2,2) that is 4 pixels smaller each way, which keeps the whole
                    // stroke inside the control.
                    GraphicsPath borderPath = CreateVerticallyRoundedRectangle(new Rectangle(BorderSize / 2, BorderSize / 2, width - BorderSize, height - BorderSize), (Width - BorderSize) / 4);
                    g.DrawPath(borderPen, borderPath);
                    borderPath.Dispose();
                }
                if (Flat)
                {
                    // Flat true ise metni çiz
                    string percentText = $"%{(int)(((double)_value / Range) * 100)}";
                    // The percentage is truncated and the percent sign comes first: Value 50 of
                    // Range 100 shows "%50", and Value 2 of 3 shows "%66". The Font, brush and
                    // StringFormat are created on each paint and disposed at its end.
                    using (Font font = new Font("Roboto", Font_Size, FontStyle.Regular))
                    using (Brush textBrush = new SolidBrush(Font_Color))
                    {
                        StringFormat format = new StringFormat()
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Center
                        };
                        // Text is centred both ways in the whole control rectangle, not in the
                        // inset outline.
                        Rectangle textRect = new Rectangle(0, 0, Width, Height);
                        g.DrawString(percentText, font, textBrush, textRect, format);
                        format.Dispose();
                    }
                }
            }
            else
            {
                // Arka plan çiz
                using (Brush backgroundBrush = new SolidBrush(BackgroundColor))
                {
                    // Non-rounded styles use a fixed radius of 1 for the background, fill and
                    // outline, which gives nearly square corners.
                    GraphicsPath backgroundPath = CreateVerticallyRoundedRectangle(new Rectangle(0, 0, width, height), 1);
                    g.FillPath(backgroundBrush, backgroundPath);
                    backgroundPath.Dispose();
                }

                // Doluluk oranını hesapla
                int fillHeight = (int)(height * ((double)(Range - _value) / Range));

                // Doluluk çubuğu
                using (Brush fillBrush = new SolidBrush(FillColor))
                {
                    // Here only a negative gap, which comes from a Value above Range, skips the
                    // fill. Unlike the rounded branch, there is no lower limit on the fill height.
                    if (fillHeight > -1)
                    {
                        GraphicsPath fillPath = CreateVerticallyRoundedRectangle(new Rectangle(0, fillHeight, width, height - fillHeight), 1);
                        g.FillPath(fillBrush, fillPath);
                        fillPath.Dispose();
                    }
                }

                // Çerçeve çiz
                using (Pen borderPen = new Pen(BorderColor, BorderSize))
                {
                    // This outline is drawn on the full rectangle, without the half-pen inset the
                    // rounded style uses.
                    GraphicsPath borderPath = CreateVerticallyRoundedRectangle(new Rectangle(0, 0, width, height), 1);
                    g.DrawPath(borderPen, borderPath);
                    borderPath.Dispose();
                }
                if (Flat)
                {
                    // Flat true ise metni çiz
                    string percentText = $"%{(int)(((double)_value / Range) * 100)}";
                    using (Font font = new Font("Roboto", Font_Size, FontStyle.Regular))
                    using (Brush textBrush = new SolidBrush(Font_Color))
                    {
                        StringFormat format = new StringFormat()
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Center
                        };
                        Rectangle textRect = new Rectangle(0, 0, Width, Height);
                        g.DrawString(percentText, font, textBrush, textRect, format);
                        format.Dispose();
                    }
                }
            }
        }
        else
        {
            // The horizontal bar fills from the left edge.
            if (Style == "Rounded")
            {
                // Arka plan çiz
                using (Brush backgroundBrush = new SolidBrush(BackgroundColor))
                {
                    // Horizontal rounded shapes take the radius from the height minus the border:
                    // Height 30 and BorderSize 2 give 28/4 = 7.
                    GraphicsPath backgroundPath = CreateRoundedRectangle(new Rectangle(0, 0, width, height), (Height - BorderSize) / 4);
                    g.FillPath(backgroundBrush, backgroundPath);
                    backgroundPath.Dispose();
                }

                // Doluluk oranını hesapla
                int fillWidth = (int)(width * ((double)_value / Range));

                // Doluluk çubuğu
                using (Brush fillBrush = new SolidBrush(FillColor))
                {
                    if (fillWidth > 0)
                    {
                        // The fill width is Value's share of the drawn width. The default 200x30
                        // control has width 199, so Value 50 of Range 100 gives (int)99.5 = 99. A
                        // width of zero or less draws no fill.
                        GraphicsPath fillPath = CreateRoundedRectangle(new Rectangle(0, 0, fillWidth, height), (Height - BorderSize) / 4);
                        g.FillPath(fillBrush, fillPath);
                        fillPath.Dispose();
                    }
                }

                // Çerçeve çiz
                using (Pen borderPen = new Pen(BorderColor, BorderSize))
                {
                    // Same half-pen inset as the vertical rounded outline, with the radius taken
                    // from the height.
                    GraphicsPath borderPath = CreateRoundedRectangle(new Rectangle(BorderSize / 2, BorderSize / 2, width - BorderSize, height - BorderSize), (Height - BorderSize) / 4);
                    g.DrawPath(borderPen, borderPath);
                    borderPath.Dispose();
                }
                if (Flat)
                {
                    // Flat true ise metni çiz
                    string percentText = $"%{(int)(((double)_value / Range) * 100)}";
                    using (Font font = new Font("Roboto", Font_Size, FontStyle.Regular))
                    using (Brush textBrush = new SolidBrush(Font_Color))
                    {
                        StringFormat format = new StringFormat()
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Center
                        };
                        Rectangle textRect = new Rectangle(0, 0, Width, Height);
                        g.DrawString(percentText, font, textBrush, textRect, format);
                        format.Dispose();
                    }
                }
            }
            else
            {
                // Arka plan çiz
                using (Brush backgroundBrush = new SolidBrush(BackgroundColor))
                {
                    GraphicsPath backgroundPath = CreateRoundedRectangle(new Rectangle(0, 0, width, height), 1);
                    g.FillPath(backgroundBrush, backgroundPath);
                    backgroundPath.Dispose();
                }

                // Doluluk oranını hesapla
                int fillWidth = (int)(width * ((double)_value / Range));

                // Doluluk çubuğu
                using (Brush fillBrush = new SolidBrush(FillColor))
                {
                    if (fillWidth > 0)
                    {
                        // The fill always has the full drawn height; only its width follows Value.
                        GraphicsPath fillPath = CreateRoundedRectangle(new Rectangle(0, 0, fillWidth, height), 1);
                        g.FillPath(fillBrush, fillPath);
                        fillPath.Dispose();
                    }
                }

                // Çerçeve çiz
                using (Pen borderPen = new Pen(BorderColor, BorderSize))
                {
                    // As in the vertical square style, the outline has no inset and uses radius 1.
                    GraphicsPath borderPath = CreateRoundedRectangle(new Rectangle(0, 0, width, height), 1);
                    g.DrawPath(borderPen, borderPath);
                    borderPath.Dispose();
                }
                if (Flat)
                {
                    // Flat true ise metni çiz
                    string percentText = $"%{(int)(((double)_value / Range) * 100)}";
                    using (Font font = new Font("Roboto", Font_Size, FontStyle.Regular))
                    using (Brush textBrush = new SolidBrush(Font_Color))
                    {
                        StringFormat format = new StringFormat()
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Center
                        };
                        Rectangle textRect = new Rectangle(0, 0, Width, Height);
                        g.DrawString(percentText, font, textBrush, textRect, format);
                        format.Dispose();
                    }
                }
            }
        }


       
    }
}
