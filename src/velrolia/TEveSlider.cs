/*
 * Holds one slider's settings next to its SliderControl in Obj: direction text, position and size,
 * value and Range, colours for normal, pressed, background and thumb, and four event-name strings.
 */
using ElvaVia;
using System;
using System.Windows.Forms;
namespace velrolia
{
    public class TEveSlider
    {
        public SliderControl Obj { get; set; }
        public string OwnerScreen { get; set; }
        public string Name { get; set; }
        public string Direction { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        /// <summary>
        /// Nullable, so a missing lock setting stays null instead of reading as false.
        /// </summary>
        public Boolean? Locked { get; set; }
        public Int32 Value { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Static { get; set; }
        public Int32 Active { get; set; }
        public Int32 Color { get; set; }
        public Int32 Press_Color { get; set; }
        public Int32 BackGround_Color { get; set; }
        public Int32 Thumb_Color { get; set; }
        public Int32 Range { get; set; }
        public Int32 Flat { get; set; }
        public Int32 Tag { get; set; }
        public Int32 Order { get; set; }
        /// <summary>
        /// OnUp, OnDown, OnClick and OnPress are kept as text, not as delegates.
        /// </summary>
        public string OnUp { get; set; }
        public string OnDown { get; set; }
        public string OnClick { get; set; }
        public string OnPress { get; set; }
    }
}
