/*
 * Holds the settings of one list wheel next to the ListWheelControl in Obj: owner screen, name,
 * position and size, colours, font, the List_File name, LineCount and the current Value as text.
 * It has no behaviour of its own.
 */
using ElvaVia;
using System;

namespace velrolia
{
    public class ListWhell
    {
        public ListWheelControl Obj { get; set; }
        public string OwnerScreen { get; set; }
        public string Name { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        /// <summary>
        /// Nullable, so an unset lock state stays null rather than false.
        /// </summary>
        public Boolean? Locked { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Active { get; set; }
        public Int32 Static { get; set; }
        public Boolean? VisibleDesign { get; set; }

        public Int32 SelectedColor { get; set; }
        public Int32 UnselectedColor { get; set; }
        public Int32 SeparatorColor { get; set; }
        public Int32 BackgroundColor { get; set; }
        public Int32 BorderColor { get; set; }
        public string List_File { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }

        public string FontName { get; set; }
        public Int32 FontHandle { get; set; }
        public Int32 BorderPenSize { get; set; }
        public Int32 LineCount { get; set; }
        public Int32 Order { get; set; }
        public string Value { get; set; }
    }
}
