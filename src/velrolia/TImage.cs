/*
 * Keeps one image element's state as settable properties: the PictureBox in obj with a separate
 * originalImage reference, picture data and names, placement, rotation and scale, and OnDown, OnUp
 * and OnPress strings with matching PFileContent text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velrolia
{
    public class TImage
    {
        public PictureBox obj { get; set; }
        /// <summary>
        /// A second Image reference, apart from the PictureBox's own image. The class itself does
        /// nothing with either.
        /// </summary>
        public Image originalImage { get; set; }

        public Int32 IsShowed { get; set; }
        public Int32 ImageVal { get; set; }
        public Int32 Raw0Jpeg1 { get; set; }
        public string OwnerScreen { get; set; }
        public string Name { get; set; }
        public Int32 ChoosingMode { get; set; }
        public Int32 Order { get; set; }
        public Int32 Visible { get; set; }
        public Int32 Opacity { get; set; }
        public Int32 Tag { get; set; }
        public Int32 Left { get; set; }
        public Int32 Top { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }

        public string PictureData { get; set; }

        public Int32 PictureSize { get; set; }

        public string PictureName { get; set; }

        public string ReplacePictureName { get; set; }

        /// <summary>
        /// Picture size is held twice, as the Int32 PictureSize and the UInt32 PictureSize2, and
        /// nothing in this class keeps the two in step.
        /// </summary>
        public UInt32 PictureSize2 { get; set; }
        public Int32 PictureType { get; set; }
        public Int32 PictureRatio { get; set; }
        public UInt32 PictureGramAddr { get; set; }
        public UInt32 PictureGramEndAddr { get; set; }
        public UInt32 PictureIsOnGram { get; set; }
        public UInt32 BlendColor { get; set; }
        public Int32 Source { get; set; }
        /// <summary>
        /// Rotation is stored as an angle and a centre point in Int32 values; scale is stored as
        /// separate X and Y doubles.
        /// </summary>
        public Int32 RotationAngle { get; set; }
        public Int32 RotationCenterLeft { get; set; }
        public Int32 RotationCenterTop { get; set; }
        public Double ScaleX { get; set; }
        public Double ScaleY { get; set; }
        public Int32 ActiveObject { get; set; }
        public Int32 IsLoadedGRAM { get; set; }
        public Int32 StaticOrDynamic { get; set; }

        public string OnDown { get; set; }

        public string OnUp { get; set; }

        public string OnPress { get; set; }
        public Int32 Effect { get; set; }
        public Int32 Placement { get; set; }
        public Int32 PlCount { get; set; }
        public UInt16 PlX { get; set; }
        public UInt16 PlY { get; set; }
        public UInt16 EffectTime { get; set; }
        public Int32 Animating { get; set; }

        /// <summary>
        /// These are strings here, whereas TButton holds fields of the same names as byte arrays.
        /// </summary>
        public string PFileContentOnDown { get; set; }
        public string PFileContentOnUp { get; set; }
        public string PFileContentOnPress { get; set; }
        public Int32 Drawed { get; set; }
        public Int32 Static { get; set; }
        public Int32 PushPull { get; set; }
        public Int32 PushPullState { get; set; }
    }
}
