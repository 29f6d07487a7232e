/*
 * Describes one button as plain settable properties: the ButtonCalledor in Obj, a WinForms Button
 * in btn, a handle in hButton, plus position, normal and pressed colours, captions, font,
 * placement and effect values. Each of OnDown, OnUp and OnPress has a matching byte array in
 * PFileContentOnDown, PFileContentOnUp and PFileContentOnPress.
 */
using ElvaVia;
using System;
namespace velrolia
{
    public class TButton
    {

        private const int MAX_FILE_NAME_SIZE = 255;
        public ButtonCalledor Obj { get; set; }
        public System.Windows.Forms.Button btn { get; set; }
        public byte IsPressed { get; set; }
        public string OwnerScreen { get; set; }

        /// <summary>
        /// IntPtr holds a platform handle and stays IntPtr.Zero until something assigns one.
        /// </summary>
        public IntPtr hButton { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Order is Int16 here, while every other element record in this namespace uses Int32.
        /// </summary>
        public Int16 Order { get; set; }

        public Int32 Visible { get; set; }

        public byte Opacity { get; set; }

        public byte Tag { get; set; }

        public Int32 Left { get; set; }

        public Int32 Top { get; set; }

        public Int32 Width { get; set; }

        public Int32 Height { get; set; }

        public Int32 Center { get; set; }

        public Int32 PenWidth { get; set; }

        public Int32 PenColor { get; set; }

        public Int32 Color { get; set; }

        public Int32 PressColor { get; set; }

        public Int32 ColorTo { get; set; }

        public Int32 PressColorTo { get; set; }

        public Int32 Gradient { get; set; }

        public string Caption { get; set; }

        public byte TextAlign { get; set; }

        public string FontName { get; set; }

        public Int32 FontColor { get; set; }

        public Int32 FontHandle { get; set; }

        public byte Source { get; set; }

        public Int32 ActiveObject { get; set; }

        public string OnDown { get; set; }

        public string OnUp { get; set; }

        public string OnPress { get; set; }

        public byte Effect { get; set; }

        public byte Placement { get; set; }

        public byte PlCount { get; set; }

        public UInt16 PlX { get; set; }

        public UInt16 PlY { get; set; }

        public UInt16 EffectTime { get; set; }

        public byte Animating { get; set; }

        public byte[] PFileContentOnDown { get; set; }

        public byte[] PFileContentOnUp { get; set; }

        public byte[] PFileContentOnPress { get; set; }

        public Int32 Static { get; set; }

        public Int32 PushPull { get; set; }

        public Int32 PushPullState { get; set; }

        /// <summary>
        /// Pressed-state text settings, which sit alongside PressColor and PressColorTo for the
        /// pressed fill.
        /// </summary>
        public Int32 PressFontColor { get; set; }

        public string PressCaption { get; set; }

    }
}
