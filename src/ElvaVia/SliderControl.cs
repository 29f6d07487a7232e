/*
 * A slider control draws a rounded track behind a round thumb, which the user drags while Active
 * is non-zero. The track is painted in two parts that meet at the thumb centre: TrackBarColor from
 * the low end of the range to the thumb, and ColorBefore beyond it, so the fill follows the thumb
 * on each repaint. Value and dragging both map between the thumb offset and a number up to Range.
 * The travel is the control's length minus three thumb radii, and in vertical orientation the
 * value grows upward. The constructor's flag only sizes the thumb, so Orientation must be set to
 * match it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElvaVia
{
    public class SliderControl : UserControl
    {
        private PictureBox sliderButton;
        private Image _backgroundSliderImage;
        public enum SliderOrientation
        {
            Horizontal,
            Vertical
        }
        private bool isDragging = false;
        /// <summary>
        /// Half the thumb diameter. InitializeSlider replaces it with half the height (horizontal)
        /// or half the width (vertical); painting, Value and dragging use it for the thumb travel.
        /// </summary>
        private int sliderButtonRadius = 100;
        private int sliderValue = 50;
        private string _ObjectName = "";


        /// <summary>
        /// Changing the image repaints at once; its placement follows BackgroundSliderImageLayout,
        /// which is read on the next paint.
        /// </summary>
        public Image BackgroundSliderImage
        {
            get { return _backgroundSliderImage; }
            set
            {
                _backgroundSliderImage = value;
                this.Invalidate(); // Kontrolü yeniden çiz
            }
        }

        public SliderOrientation Orientation { get; set; } = SliderOrientation.Horizontal;
        public Color SliderColor { get; set; } = Color.Blue;
        public Color TrackBarColor { get; set; } = Color.Gray;
        /// <summary>
        /// Overwritten on every paint with 90% of the smaller of track thickness and track length,
        /// so a value set from outside does not last.
        /// </summary>
        public int TrackBarRadius { get; set; } = 50;
        public Color ColorBefore { get; set; } = Color.Gray;
        public Color ThumbColor { get; set; } = Color.Gray;
        /// <summary>
        /// Zero blocks dragging in MouseMove; any other value allows it.
        /// </summary>
        public int _Active = 0;
        public int Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        /// <summary>
        /// Upper end of Value; the lower end is 0.
        /// </summary>
        public int Range { get; set; } = 100;
        public int Value
        {
            // A stored value above Range is lowered to Range here, when read, and stays lowered.
            get
            {
                // Değer aralık dışında olmasın diye kontrol
                if (sliderValue > Range)
                    sliderValue = Range;

                return sliderValue;
            }
            // Only negative values are raised to 0 on set; the thumb is then moved to match the
            // value.
            set
            {
                // Verilen değerin aralık içinde olmasını sağla
                if (value < 0)
                    value = 0;

                sliderValue = value;

                // Değere göre pozisyonu güncelle; sürüklemedeki gibi düğme en fazla
                // genişlik (dikeyde yükseklik) eksi üç yarıçap kadar ilerler
                if (Orientation == SliderOrientation.Horizontal)
                {
                    // Example: width 300 and height 40 give radius 20 and travel 240, so value 50
                    // of 100 puts the thumb's left edge at 120.
                    int position = (int)((Width - sliderButtonRadius * 3) * ((double)sliderValue / Range));
                    sliderButton.Left = position;
                    sliderButton.Top = (Height - sliderButton.Height) / 2; // Ortalamak için
                }
                else
                {
                    // Dikeyde değer yukarı doğru artar, düğme en üstte Range'dedir
                    int position = (int)((Height - sliderButtonRadius * 3) * ((double)(Range - sliderValue) / Range));
                    // Example: height 300, width 40 and value 75 of 100 give (300 − 60) × 25 / 100
                    // = 60 from the top.
                    sliderButton.Top = position;
                    sliderButton.Left = (Width - sliderButton.Width) / 2; // Ortalamak için
                }

                // Kontrolü yeniden çiz
                this.Invalidate();
            }
        }
        public ImageLayout BackgroundSliderImageLayout { get; set; } = ImageLayout.Stretch;
        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; }
        }
        /// <summary>
        /// The flag only chooses which side sizes the thumb; Orientation is a separate property and
        /// stays Horizontal unless it is set.
        /// </summary>
        public SliderControl(bool horizontal, int width, int height, Color thumbColor)
        {
            InitializeSlider(horizontal, width, height, thumbColor);
        }

        private void InitializeSlider(bool horizontal, int width, int height, Color thumbColor)
        {
            // Parametre olarak gelen boyutları kullan
            this.Size = new Size(width, height);

            // Arka plan ve kenar çizgisi rengi
            this.BackColor = Color.Transparent;
          
            // The thumb diameter equals the control's height (horizontal) or width (vertical), so
            // it fills the short side.
            if (horizontal)
                sliderButtonRadius = this.Height / 2;
            else
                sliderButtonRadius = this.Width / 2;

            // Slider düğmesi (picture box)
            sliderButton = new PictureBox
            {
                Size = new Size(sliderButtonRadius * 2, sliderButtonRadius * 2), // Yuvarlak şekil için boyut
                BackColor = thumbColor, // Düğmenin rengi
                Cursor = Cursors.Hand
            };

            // PaintEvent'i ekleyin
            sliderButton.Paint += SliderButton_Paint;

            // Yuvarlak şekil için region oluşturun
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // Clipping the picture box to an ellipse makes the thumb round and limits clicks to
            // the circle.
            gp.AddEllipse(0, 0, sliderButton.Width, sliderButton.Height);
            sliderButton.Region = new Region(gp);

            this.Controls.Add(sliderButton);

            // Düğmenin olaylarına event handler ekleme
            sliderButton.MouseDown += SliderButton_MouseDown;
            sliderButton.MouseMove += SliderButton_MouseMove;
            sliderButton.MouseUp += SliderButton_MouseUp;

            // Kaydırıcı çizimi için event handler
            this.Paint += SliderControl_Paint;
            this.Invalidate();

            // The thumb starts 100 pixels from the left whatever the initial value of 50;
            // assigning Value places it from the value.
            sliderButton.Left = 100;
            this.Invalidate();
        }

        /// <summary>
        /// Runs on each invalidate: it draws the background image, then the two track parts meeting
        /// at the thumb centre, and resets the thumb colour from ThumbColor.
        /// </summary>
        private void SliderControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (_backgroundSliderImage != null)
            {
                switch (BackgroundSliderImageLayout)
                {
                    case ImageLayout.Stretch:
                        // Resmi kontrole göre genişletin
                        g.DrawImage(_backgroundSliderImage, new Rectangle(0, 0, this.Width, this.Height));
                        break;
                    case ImageLayout.Center:
                        // Resmi kontrolün ortasına yerleştirin
                        int x = (this.Width - _backgroundSliderImage.Width) / 2;
                        int y = (this.Height - _backgroundSliderImage.Height) / 2;
                        g.DrawImage(_backgroundSliderImage, new Point(x, y));
                        break;
                    case ImageLayout.Tile:
                        // Resmi kontrolün arka planına döşeyin
                        using (TextureBrush brush = new TextureBrush(_backgroundSliderImage))
                        {
                            g.FillRectangle(brush, this.ClientRectangle);
                        }
                        break;
                    case ImageLayout.Zoom:
                        // Resmi kontrole oranlı olarak yerleştirin
                        Size scaledSize = GetScaledImageSize(_backgroundSliderImage, this.ClientSize);
                        g.DrawImage(_backgroundSliderImage, new Rectangle((this.Width - scaledSize.Width) / 2, (this.Height - scaledSize.Height) / 2, scaledSize.Width, scaledSize.Height));
                        break;
                }
            }

            // Yatay arka plan çizgisi
            if (Orientation == SliderOrientation.Horizontal)
            {
                // Yatay track barın yüksekliği
                int trackBarHeight = (int)(Height * 0.8);
                // Example: width 300 and height 40 give radius 20, thickness 32, a track starting
                // at x 20 and y 4, length 260 and corner size (int)(32 × 0.9) = 28.
                int trackBarStartX = sliderButtonRadius;
                int trackBarStartY = (Height / 2) - (trackBarHeight / 2);
                int trackBarEndX = Width - sliderButtonRadius * 2;
                TrackBarRadius = (int)(Math.Min(trackBarHeight, trackBarEndX) * 0.9);

                // Thumb centre in control coordinates; the first path ends here and the second
                // starts here.
                int sliderx = sliderButton.Left + sliderButtonRadius;

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    // Sol üst köşe
                    path.AddArc(trackBarStartX, trackBarStartY, TrackBarRadius, TrackBarRadius, 180, 90);
                    // Sağ üst köşe
                    path.AddArc(sliderx - TrackBarRadius, trackBarStartY, TrackBarRadius, TrackBarRadius, 270, 90);
                    // Sağ alt köşe
                    path.AddArc(sliderx - TrackBarRadius, trackBarStartY + trackBarHeight - TrackBarRadius, TrackBarRadius, TrackBarRadius, 0, 90);
                    // Sol alt köşe
                    path.AddArc(trackBarStartX, trackBarStartY + trackBarHeight - TrackBarRadius, TrackBarRadius, TrackBarRadius, 90, 90);
                    path.CloseAllFigures();

                    // Çizim rengi
                    System.Drawing.Brush brush = new SolidBrush(TrackBarColor);
                    g.FillPath(brush, path);

                    // Second path: from the thumb centre to the right end at trackBarStartX +
                    // trackBarEndX, filled with ColorBefore.
                    System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
                    path2.AddArc(sliderx, trackBarStartY, TrackBarRadius, TrackBarRadius, 180, 90);
                    path2.AddArc(trackBarStartX + trackBarEndX - TrackBarRadius, trackBarStartY, TrackBarRadius, TrackBarRadius, 270, 90);
                    path2.AddArc(trackBarStartX + trackBarEndX - TrackBarRadius, trackBarStartY + trackBarHeight - TrackBarRadius, TrackBarRadius, TrackBarRadius, 0, 90);
                    path2.AddArc(sliderx, trackBarStartY + trackBarHeight - TrackBarRadius, TrackBarRadius, TrackBarRadius, 90, 90);
                    path2.CloseAllFigures();

                    // Çizim rengi
                    System.Drawing.Brush brush2 = new SolidBrush(ColorBefore);
                    g.FillPath(brush2, path2);
                    brush.Dispose();
                    brush2.Dispose();
                    path2.Dispose();


                    // Kept equal to ThumbColor on every paint, so a BackColor set elsewhere on the
                    // thumb is replaced here.
                    sliderButton.BackColor = ThumbColor;
                }
            }

            // Dikey arka plan çizgisi
            else
            {
                // Dikey track barın genişliği
                int trackBarWidth = (int)(Width * 0.8);
                int trackBarStartY = sliderButtonRadius;
                int trackBarStartX = (Width / 2) - (trackBarWidth / 2);
                int trackBarEndY = Height - sliderButtonRadius * 2;
                TrackBarRadius = (int)(Math.Min(trackBarEndY, trackBarWidth) * 0.9);

                // In vertical orientation the part above the thumb centre gets ColorBefore and the
                // part below gets TrackBarColor, so the TrackBarColor part again spans the low end
                // of the range, which lies at the bottom.
                int slidery = sliderButton.Top + sliderButtonRadius;

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    // Sol üst köşe
                    path.AddArc(trackBarStartX, trackBarStartY, TrackBarRadius, TrackBarRadius, 180, 90);
                    // Sağ üst köşe
                    path.AddArc(trackBarStartX + trackBarWidth - TrackBarRadius, trackBarStartY, TrackBarRadius, TrackBarRadius, 270, 90);
                    // Sağ alt köşe
                    path.AddArc(trackBarStartX + trackBarWidth - TrackBarRadius, slidery - TrackBarRadius, TrackBarRadius, TrackBarRadius, 0, 90);
                    // Sol alt köşe
                    path.AddArc(trackBarStartX, slidery - TrackBarRadius, TrackBarRadius, TrackBarRadius, 90, 90);
                    path.CloseAllFigures();

                    // Çizim rengi
                    System.Drawing.Brush brush = new SolidBrush(ColorBefore);
                    g.FillPath(brush, path);

                    System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
                    path2.AddArc(trackBarStartX, slidery, TrackBarRadius, TrackBarRadius, 180, 90);
                    path2.AddArc(trackBarStartX + trackBarWidth - TrackBarRadius, slidery, TrackBarRadius, TrackBarRadius, 270, 90);
                    path2.AddArc(trackBarStartX + trackBarWidth - TrackBarRadius, trackBarStartY + trackBarEndY - TrackBarRadius, TrackBarRadius, TrackBarRadius, 0, 90);
                    path2.AddArc(trackBarStartX, trackBarStartY + trackBarEndY - TrackBarRadius, TrackBarRadius, TrackBarRadius, 90, 90);
                    path2.CloseAllFigures();

                    // Çizim rengi
                    System.Drawing.Brush brush2 = new SolidBrush(TrackBarColor);
                    g.FillPath(brush2, path2);
                    brush.Dispose();
                    brush2.Dispose();
                    path2.Dispose();

                    sliderButton.BackColor = ThumbColor;
                }
            }
        }

        /// <summary>
        /// Fills the thumb with ThumbColor over the picture box's back colour; the region clips it
        /// to the circle.
        /// </summary>
        private void SliderButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Yuvarlak bir buton çizin
            using (System.Drawing.Brush brush = new SolidBrush(ThumbColor))
                g.FillEllipse(brush, 0, 0, sliderButton.Width, sliderButton.Height);
        }

        /// <summary>
        /// Dragging starts on a press even when Active is 0; MouseMove then ignores it.
        /// </summary>
        private void SliderButton_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
        }

        private void SliderButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (Active == 0)
                return;
            if (isDragging)
            {
                // The pointer position, given relative to the thumb, becomes a new thumb offset
                // that keeps the thumb centre under the cursor, clamped from 0 to the length minus
                // three radii.
                if (Orientation == SliderOrientation.Horizontal)
                {
                    // Slider düğmesinin yeni konumunu hesapla
                    int newLeftPosition = e.X + sliderButton.Left - sliderButtonRadius;

                    // Sınırları kontrol et
                    if (newLeftPosition < 0)
                    {
                        newLeftPosition = 0;
                    }
                    // The upper limit, width minus three radii, is the same travel the Value
                    // setter uses; for width 300 and height 40 it is 240.
                    if (newLeftPosition > this.Width - sliderButton.Width - sliderButtonRadius)
                    {
                        newLeftPosition = this.Width - sliderButton.Width - sliderButtonRadius;
                    }

                    // Slider düğmesinin sınırlar dışına çıkmasını engelle
                    sliderButton.Left = newLeftPosition;

                    // Slider değerini hesapla
                    sliderValue = newLeftPosition * Range / (this.Width - (this.Height * 3 / 2));
                    // The value was divided by width − 1.5 × height, which equals the travel when
                    // the height is even. Offset 120 of 240 gives 50 with Range 100, rounded down
                    // by integer division, and the result is capped at Range.
                    if (sliderValue > Range)
                        sliderValue = Range;

                    // Ters yönde dönüşüm
                    if (Orientation == SliderOrientation.Vertical)
                        sliderValue = Range - sliderValue;
                }
                else
                {
                    // Slider düğmesinin yeni konumunu hesapla
                    int newTopPosition = e.Y + sliderButton.Top - sliderButtonRadius;

                    // Sınırları kontrol et
                    if (newTopPosition < 0)
                    {
                        newTopPosition = 0;
                    }
                    if (newTopPosition > this.Height - sliderButton.Height - sliderButtonRadius)
                    {
                        newTopPosition = this.Height - sliderButton.Height - sliderButtonRadius;
                    }
                    // The offset is divided by the travel, height − 1.5 × width. The inversion
                    // below makes the top, offset 0, give Range and the bottom give 0.
                    sliderValue = newTopPosition * Range / (this.Height - (this.Width * 3 / 2));

                    // Slider düğmesinin sınırlar dışına çıkmasını engelle
                    sliderButton.Top = newTopPosition;

                    if (sliderValue > Range)
                        sliderValue = Range;

                    // Ters yönde dönüşüm
                    if (Orientation == SliderOrientation.Vertical)
                        sliderValue = Range - sliderValue;
                }
                // Dolu iz düğmeyi sürükleme sırasında izlesin diye yeniden çiz
                this.Invalidate();
            }
        }

        /// <summary>
        /// Repaints once more on release and ends the drag.
        /// </summary>
        private void SliderButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.Invalidate();
            isDragging = false;
        }

        /// <summary>
        /// Largest size with the image's aspect ratio that fits the container: a 200×100 image in a
        /// 100×100 box gives 100×50, and a 100×200 one gives 50×100.
        /// </summary>
        private Size GetScaledImageSize(Image img, Size containerSize)
        {
            float aspectRatio = (float)img.Width / img.Height;
            float containerAspectRatio = (float)containerSize.Width / containerSize.Height;

            int width, height;
            if (aspectRatio > containerAspectRatio) // Resmin yüksekliğini ekrana uyacak şekilde ölçeklendirin
            {
                width = containerSize.Width;
                height = (int)(containerSize.Width / aspectRatio);
            }
            else // Resmin genişliğini ekrana uyacak şekilde ölçeklendirin
            {
                height = containerSize.Height;
                width = (int)(containerSize.Height * aspectRatio);
            }

            return new Size(width, height);
        }
        /// <summary>
        /// ThumbColor is set too, because each paint of the control copies ThumbColor onto the
        /// thumb and would otherwise undo the change.
        /// </summary>
        public void SetSliderButtonColor(Color color)
        {
            // Slider düğmesinin rengini değiştir
            sliderButton.BackColor = color;
            ThumbColor = color;
            sliderButton.Invalidate();
        }

    }
}
