/*
 * Draws a pill-shaped on/off switch for one toggle description. When clicked, it runs that
 * toggle's press script and flips its stored state. The constructor copies the size, colors and
 * starting knob side from the velrolia.TToggle it is given, and keeps that object for painting. A
 * click does nothing while Active is 0. Otherwise it flips isOn and handles every toggle on the
 * current screen of SC.screens whose Name equals this control's Name, then repaints. OnPaint takes
 * the fill color and caption offset from toggleObj.State, and the knob side and caption text from
 * isOn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SC = ElvaVia.SharedState;


namespace ElvaVia
{
    public class ToggleSwitch : UserControl
    {

        /// <summary>
        /// Gate for clicks: while it is 0, ToggleSwitch_Click returns before changing anything. It
        /// reads and writes the public field _Active, so both routes change the same value.
        /// </summary>
        public int Active
        {
            get { return _Active; }
            set { _Active = value; }
        }
        private Rectangle toggleRectangle; // Objeyi dairesel olarak belirlemek için dikdörtgen
        public bool isOn = false; // Switch açık mı; kurucu kayıtlı State'ten (1 açık) başlatır
        public Color offBackColor = Color.Gray; // Switch kapalıyken arka plan rengi
        public Color onBackColor = Color.Green; // Switch açıkken arka plan rengi
        public Color switchColor = Color.White; // Switchin rengi

        /// <summary>
        /// Diameter of the corner arcs drawn in OnPaint. The constructor replaces 54 with the
        /// control height, so both ends become full half circles.
        /// </summary>
        private int cornerRadius = 54; // Yuvarlatılmış köşelerin yarıçapı

        private Image backgroundImage; // Arka plan görseli
        private Panel parentPanel; // Ana panel referansı

        public Color Font_Color = Color.White; // Yazı rengi
        public int _Active = 0;
        private velrolia.TToggle toggleObj;

        public ToggleSwitch(velrolia.TToggle toggle, Panel panel, Image backgroundImg)
        {
            DoubleBuffered = true;
            Size = new Size(toggle.Width, toggle.Height); // Boyutlarını belirledik
            // The knob is a square with sides equal to Height. OnPaint only moves its X.
            toggleRectangle = new Rectangle(0, 0, toggle.Height, toggle.Height); // Objeyi yuvarlak şekle soktuk
            Click += ToggleSwitch_Click; // Click fonksiyonu

            cornerRadius = toggle.Height;

            toggleObj = toggle;
            // The knob starts where the stored State puts the background and caption.
            isOn = toggleObj.State == 1;
            parentPanel = panel;

            backgroundImage = backgroundImg;

            // Each stored color goes through Convert.ToInt32 and Color.FromArgb(int), then alpha
            // is forced to 255. A value such as 0x00FF00, which would give alpha 0, still paints
            // as opaque green.
            onBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(toggleObj.BackGroundColorOn)));
            offBackColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(toggleObj.BackGroundColorOff)));
            switchColor = Color.FromArgb(255,Color.FromArgb(Convert.ToInt32(toggleObj.Color)));
            Font_Color = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(toggleObj.Font_Color)));
        }

        private void ToggleSwitch_Click(object sender, EventArgs e) // Click Fonksiyonu asagida instructiona gore çalisiyr.
        {
            if (Active == 0) return;
            // The handler is attached to this control's own Click, so sender is this switch and
            // its Name is the key matched below.
            ToggleSwitch s = sender as ToggleSwitch;
            isOn = !isOn;

            // Every toggle on the current screen with the same Name is handled, not just the
            // first. With no match, only isOn changes.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].TogglesCount; i++)
            {

                if (SC.screens[SC.CurrenvelroLia].Toggles[i].Name == s.Name)
                {
                    // Path.GetFileName drops any folder in OnPress, so the script is looked up by
                    // file name inside ProjectDirectory, which is joined by plain concatenation.
                    string onPressFileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Toggles[i].OnPress);

                    FileInfo info = new FileInfo(onPressFileName);

                    // File.Exists is checked before info.Length because && stops early, and
                    // reading Length of a missing file would throw. Inactive toggles and empty
                    // scripts run nothing.
                    if (SC.screens[SC.CurrenvelroLia].Toggles[i].Active == 1 && File.Exists(onPressFileName) && info.Length > 0)
                        Picoc.RunPicoc(" " + onPressFileName, SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions));

                    // State flips between 1 and 0. Any other stored value becomes 1.
                    SC.screens[SC.CurrenvelroLia].Toggles[i].State = SC.screens[SC.CurrenvelroLia].Toggles[i].State == 1 ? 0 : 1;
                }
            }

            // Invalidate queues OnPaint so the knob, color and caption show the new values.
            Invalidate();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (backgroundImage != null && parentPanel != null)
            {
                // Copies the part of the panel image lying under this control, at its Location in
                // the panel, so the rounded corners appear to show the panel behind them.
                Point controlPosInPanel = Location; // Kontrolün paneldeki pozisyonu
                g.DrawImage(backgroundImage, new Rectangle(0, 0, Width, Height),
                    new Rectangle(controlPosInPanel.X, controlPosInPanel.Y, Width, Height), GraphicsUnit.Pixel);
            }

            // Yuvarlatılmış dikdörtgen şeklinde switch arka planı çiziliyor
            GraphicsPath path = new GraphicsPath();
            // Four arcs of diameter cornerRadius, one per corner, joined clockwise from the top
            // left. With cornerRadius equal to Height they form a pill.
            path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            path.AddArc(Width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90);
            path.AddArc(Width - cornerRadius, Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            path.AddArc(0, Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            path.CloseAllFigures();

            // Arka plan rengi
            if(toggleObj.State == 1)
            {
                using (SolidBrush backBrush = new SolidBrush(onBackColor))
                    g.FillPath(backBrush, path);
            }
            else
            {
                using (SolidBrush backBrush = new SolidBrush(offBackColor))
                    g.FillPath(backBrush, path);
            }
           

            g.DrawPath(Pens.Black, path);
            path.Dispose();

            // Toggle switch'in konumunu belirle
            toggleRectangle.X = isOn ? Width - toggleRectangle.Width : 0;

            // ToggleSwitch içindeki daire çiz
            using (SolidBrush knobBrush = new SolidBrush(switchColor))
                g.FillEllipse(knobBrush, toggleRectangle);

            // Metin çizme 

            Font f = new Font("Roboto", toggleObj.FontSize, FontStyle.Regular);
            // The caption text follows isOn, while the fill color above and the text offset below
            // follow toggleObj.State.
            string rt = isOn ? toggleObj.StateOnCaption : toggleObj.StateOffCaption;
            SizeF sf = g.MeasureString(rt, f);  // Metnin boyutunu alıyoruz

            using (SolidBrush fb = new SolidBrush(Font_Color))
            {
                // The caption is centered, then shifted by half the height (integer division) away
                // from the knob's side. Example: Width 120, Height 40 and a caption 40 wide give X
                // = 40 - 20 = 20 when State is 1, and X = 40 + 20 = 60 otherwise.
                if(toggleObj.State == 1)
                g.DrawString(rt, f, fb, new PointF((Width - sf.Width) / 2 - Height / 2, (Height - sf.Height) / 2));
                else
                    g.DrawString(rt, f, fb, new PointF((Width - sf.Width) / 2 + Height / 2, (Height - sf.Height) / 2));
            }
            f.Dispose();
        }


    }


}
