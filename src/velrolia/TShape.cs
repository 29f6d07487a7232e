/*
 * Describes one shape by owner screen, name, layout, flags and four event-name strings. Unlike the
 * other element records, it holds no control reference.
 */
using System;
using static ElvaVia.Form1;
namespace velrolia
{
    public class TShape
    {
        public string OwnerScreen { get; set; }
        public string Name { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Active { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
        /// <summary>
        /// Locked is a plain Int32 here, where the other records that have it use Boolean?.
        /// </summary>
        public Int32 Locked { get; set; }
        public Int32 AutoSize { get; set; }
        public Int32 Order { get; set; }
        public string OnUp { get; set; }
        public string OnDown { get; set; }
        public string OnClick { get; set; }
        public string OnPress { get; set; }
    }
}
