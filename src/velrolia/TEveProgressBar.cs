/*
 * Stores the settings for one RoundedProgressBar, kept in Obj, under names close to the control's
 * own.
 */
using System;
using System.Windows.Forms;

namespace velrolia
{
    public class TEveProgressBar
    {
        public RoundedProgressBar Obj { get; set; }
        public string OwnerScreen { get; set; }
        public string Name { get; set; }

        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }

        public Boolean? Locked { get; set; }

        public Int32 Value { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Static { get; set; }

        public Int32 Color { get; set; }
        public Int32 BackGround_Color { get; set; }
        public Int32 Range { get; set; }
        /// <summary>
        /// Int32 here, whereas RoundedProgressBar.Flat is a bool that turns on the percentage text.
        /// </summary>
        public Int32 Flat { get; set; }

        public Int32 Tag { get; set; }
        public Int32 Order { get; set; }

        /// <summary>
        /// The control draws the rounded shape only when Style is "Rounded", and a horizontal bar
        /// only when direction is "horizontal".
        /// </summary>
        public string Style { get; set; }
        public string direction { get; set; }

        public Int32 Font_Color { get; set; }
        public Int32 FontSize { get; set; }

        public Int32 BorderColor { get; set; }
        public Int32 BorderSize { get; set; }
    }
}
