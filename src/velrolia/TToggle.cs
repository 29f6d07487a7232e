/*
 * Holds one toggle switch's settings next to the ToggleSwitch in Obj: layout, State, a caption for
 * each state, font, colours and the OnPress event name.
 */
using ElvaVia;
using System;
using System.Windows.Forms;
namespace velrolia
{
    public class TToggle
    {
        public ToggleSwitch Obj { get; set; }
        public string OwnerScreen { get; set; }
        public string Name { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        /// <summary>
        /// Nullable, so an unset lock stays null rather than false.
        /// </summary>
        public Boolean? Locked { get; set; }
        public Int32 Static { get; set; }
        /// <summary>
        /// State sits with a separate caption and background colour for on and for off.
        /// </summary>
        public Int32 State { get; set; }
        public string StateOffCaption { get; set; }
        public string StateOnCaption { get; set; }
        public string FontName { get; set; }
        public Int32 FontSize { get; set; }
        public Int32 Font_Color { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Active { get; set; }
        public Int32 Color { get; set; }
        public Int32 Press_Color { get; set; }
        /// <summary>
        /// Type is free text, and nothing here limits its values.
        /// </summary>
        public string Type { get; set; }
        public Int32 BackGroundColorOn { get; set; }
        public Int32 BackGroundColorOff { get; set; }
        public Int32 Flat { get; set; }
        public Int32 Tag { get; set; }
        public Int32 Order { get; set; }
        public string OnPress { get; set; }
    }
}
