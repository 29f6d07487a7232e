/*
 * Holds one label's settings next to the WinForms Label in obj, as plain properties with no logic.
 */
using ElvaVia;
using System;
using System.Windows.Forms;
namespace velrolia
{
    public class TLabel
    {
        public Label obj { get; set; }
        public string OwnerScreen { get; set; }


        // Profil Model Data
        public string Name { get; set; }
        /// <summary>
        /// The class has no constructor or initialisers, so Int32 fields start at 0 and strings at
        /// null until something assigns them.
        /// </summary>
        public Int32 Order { get; set; }
        public Int32 Visible { get; set; }
        public Int32 ActiveObject { get; set; }
        public Int32 Opacity { get; set; }
        public Int32 Tag { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        public string Caption { get; set; }
        public string FontName { get; set; }
        public string Keyboard { get; set; }
        public Int32 FontColor { get; set; }
        public Int32 FontHandle { get; set; }
        public Int32 Source { get; set; }
        public Int32 Center { get; set; }
        public string OnDown { get; set; }
        public Int32 Effect { get; set; }
        public Int32 Placement { get; set; }
        public Int32 PlCount { get; set; }
        public UInt16 PlX { get; set; }
        public UInt16 PlY { get; set; }
        public UInt16 EffectTime { get; set; }
        public Int32 Static { get; set; }
        // Profil Model Data

        // Special Fields
        public UInt16 DistX { get; set; }
        /// <summary>
        /// These extra values are UInt16, so each ranges from 0 to 65535, and assigning an Int32 to
        /// one needs an explicit cast.
        /// </summary>
        public UInt16 DistY { get; set; }
        public UInt16 MiddleX { get; set; }
        /// <summary>
        /// IsTextInit is a UInt16, not a bool, so it holds a number rather than only true or false.
        /// </summary>
        public UInt16 IsTextInit { get; set; }
        public UInt16 Rotate { get; set; }
        // Special Fields
    }
}
