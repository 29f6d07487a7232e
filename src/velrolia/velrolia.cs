/*
 * Defines the run-time model of a screen: VelroLia holds its settings, a Panel work space and
 * window handle, and per element kind a count and, for some kinds, an array of wrapper objects
 * such as TEveGauge, TListView, TGraph, TTimer and TPicocVariable. TEveGauge, TListView and TGraph
 * repeat the members of their screenjson counterparts and add Obj, a reference to the live
 * control, and setting their other members never touches Obj. Each count is a field separate from
 * its array, so code that adds or removes elements has to update both. VelroLia's arrays and the
 * Obj references have no initialisers and stay null until assigned.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace velrolia
{
    /// <summary>
    /// Pairs a gauge's settings with its live ElvaVia.GaugeControl in Obj. Every other member
    /// matches screenjson.EveGauge in name and type one for one, so copying between the two needs
    /// no conversion.
    /// </summary>
    public class TEveGauge
    {
        ElvaVia.GaugeControl obj;
        public ElvaVia.GaugeControl Obj { get => obj; set => obj = value; }
        /// <summary>
        /// Holds the Name of the VelroLia this gauge belongs to. It is a plain string with no
        /// reference to the screen object, so renaming a screen leaves this value stale.
        /// </summary>
        string ownerScreen;
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string name;
        public string Name { get => name; set => name = value; }
        int left;
        public int Left { get => left; set => left = value; }
        int top;
        public int Top { get => top; set => top = value; }
        bool? locked;
        public bool? Locked { get => locked; set => locked = value; }
        int stat;
        public int Static { get => stat; set => stat = value; }
        int width;
        public int Width { get => width; set => width = value; }
        int height;
        public int Height { get => height; set => height = value; }
        int value;
        /// <summary>
        /// Value is a stored copy; nothing in this class passes it to Obj, so changing Value alone
        /// does not change the live control.
        /// </summary>
        public int Value { get => value; set => this.value = value; }
        int pen_color;
        public int Pen_Color { get => pen_color; set => pen_color = value; }
        int visible;
        public int Visible { get => visible; set => visible = value; }
        int active;
        public int Active { get => active; set => active = value; }
        int opacity;
        public int Opacity { get => opacity; set => opacity = value; }
        int needleCenterColor;
        public int NeedleCenterColor { get => needleCenterColor; set => needleCenterColor = value; }
        int needleCenterSize;
        public int NeedleCenterSize { get => needleCenterSize; set => needleCenterSize = value; }
        int needleX;
        public int NeedleX { get => needleX; set => needleX = value; }
        int needleY;
        public int NeedleY { get => needleY; set => needleY = value; }
        int needleHeight;
        public int NeedleHeight { get => needleHeight; set => needleHeight = value; }
        int needleWidth;
        public int NeedleWidth { get => needleWidth; set => needleWidth = value; }
        int maxValue;
        public int MaxValue { get => maxValue; set => maxValue = value; }
        int minValue;
        public int MinValue { get => minValue; set => minValue = value; }
        int angleStart;
        public int AngleStart { get => angleStart; set => angleStart = value; }
        int angleEnd;
        public int AngleEnd { get => angleEnd; set => angleEnd = value; }
        int noPointer;
        public int NoPointer { get => noPointer; set => noPointer = value; }
        int noBackGround;
        public int NoBackGround { get => noBackGround; set => noBackGround = value; }
        int tag;
        public int Tag { get => tag; set => tag = value; }
        int order;
        public int Order { get => order; set => order = value; }
        string onUp;
        public string OnUp { get => onUp; set => onUp = value; }
        string onDown;
        public string OnDown { get => onDown; set => onDown = value; }
        string onClick;
        public string OnClick { get => onClick; set => onClick = value; }
        string onPress;
        public string OnPress { get => onPress; set => onPress = value; }
        string backImage;
        public string BackImage { get => backImage; set => backImage = value; }

    }
    /// <summary>
    /// Pairs list-view settings with its live ElvaVia.TableUserControl in Obj. The other members
    /// match screenjson.ListView in name and type, and, as in TEveGauge, setting them does not
    /// touch Obj.
    /// </summary>
    public class TListView
    {
        ElvaVia.TableUserControl obj;
        public ElvaVia.TableUserControl Obj { get => obj; set => obj = value; }
        string ownerScreen;
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string name;
        public string Name { get => name; set => name = value; }
        int left;
        public int Left { get => left; set => left = value; }
        int top;
        public int Top { get => top; set => top = value; }
        bool? locked;
        public bool? Locked { get => locked; set => locked = value; }
        int enabled;
        public int Enabled { get => enabled; set => enabled = value; }
        int visible;
        public int Visible { get => visible; set => visible = value; }
        bool? visibleDesing;
        public bool? VisibleDesing { get => visibleDesing; set => visibleDesing = value; }
        int header_BackGround_Color;
        public int Header_BackGround_Color { get => header_BackGround_Color; set => header_BackGround_Color = value; }
        int header_Font_Color;
        public int Header_Font_Color { get => header_Font_Color; set => header_Font_Color = value; }
        string caption;
        public string Caption { get => caption; set => caption = value; }
        int header_Font_Size;
        public int Header_Font_Size { get => header_Font_Size; set => header_Font_Size = value; }
        int header_Height;
        public int Header_Height { get => header_Height; set => header_Height = value; }
        string header_List;
        public string Header_List { get => header_List; set => header_List = value; }
        string header_List_Size;
        public string Header_List_Size { get => header_List_Size; set => header_List_Size = value; }
        string header_Type;
        public string Header_Type { get => header_Type; set => header_Type = value; }
        int grid_Vis;
        public int Grid_Vis { get => grid_Vis; set => grid_Vis = value; }
        int enable_Motion;
        public int Enable_Motion { get => enable_Motion; set => enable_Motion = value; }
        string grid_Font;
        public string Grid_Font { get => grid_Font; set => grid_Font = value; }
        int grid_Font_Size;
        public int Grid_Font_Size { get => grid_Font_Size; set => grid_Font_Size = value; }
        int grid_Font_Color;
        public int Grid_Font_Color { get => grid_Font_Color; set => grid_Font_Color = value; }
        int backGround_Color;
        public int BackGround_Color { get => backGround_Color; set => backGround_Color = value; }
        int selected_Item_Color;
        public int Selected_Item_Color { get => selected_Item_Color; set => selected_Item_Color = value; }
        string list_File;
        public string List_File { get => list_File; set => list_File = value; }
        int enable_Sort;
        public int Enable_Sort { get => enable_Sort; set => enable_Sort = value; }
        int width;
        public int Width { get => width; set => width = value; }
        int height;
        public int Height { get => height; set => height = value; }
        int order;
        public int Order { get => order; set => order = value; }
    }
    /// <summary>
    /// Run-time form of a variable entry. Unlike screenjson.PicocVariable, Data2 and Type are int,
    /// Data3 is a double and there is no Locked, so copying from the JSON form means parsing Data2
    /// and Type from strings, and a non-numeric string cannot be stored in them.
    /// </summary>
    public class TPicocVariable
    {
        string name;
        public string Name { get => name; set => name = value; }
        string data1;
        public string Data1 { get => data1; set => data1 = value; }
        int data2;
        public int Data2 { get => data2; set => data2 = value; }

        double data3;
        public double Data3 { get => data3; set => data3 = value; }
        int type;
        public int Type { get => type; set => type = value; }
        int data4Size;
        public int Data4Size { get => data4Size; set => data4Size = value; }
        /// <summary>
        /// Each instance allocates a zeroed 2048-byte buffer up front. Data4Size is a separate int:
        /// nothing here keeps it between 0 and 2048 or equal to the filled part, and the Data4
        /// setter can swap in an array of any length, or null, after which the 2048 size no longer
        /// holds.
        /// </summary>
        byte[] data4 = new byte[2048];
        public byte[] Data4 { get => data4; set => data4 = value; }

    }

    /// <summary>
    /// Run-time form of a timer: the JSON Timer's name, interval, enable text and event, plus obj
    /// for a timer object and a count that starts at 0 on a new instance.
    /// </summary>
    public class TTimer
    {
        Timer Obj;
        /// <summary>
        /// The casing is swapped here: the public properties are obj and count while their private
        /// fields are Obj and Count, so code outside the class must use the lower-case names.
        /// </summary>
        public Timer obj { get => Obj; set => Obj = value; }
        public string Name { get => name; set => name = value; }
        public int Interval { get => interval; set => interval = value; }
        public string Enable { get => enable; set => enable = value; }
        public string Event { get => @event; set => @event = value; }
        public int count { get => Count; set => Count = value; }

        string name;
        int interval;
        string enable;
        string @event;
        int Count;


    }
    /// <summary>
    /// Live graph. It mirrors the JSON EGraph and adds the Obj control, the IsCreated flag and the
    /// four current line values.
    /// </summary>
    public class TGraph
    {
        public GraphControl Obj { get => obj; set => obj = value; }
        GraphControl obj;
        /// <summary>
        /// IsCreated is an int rather than a bool and starts at 0; it is independent of Obj, so
        /// assigning Obj does not change it.
        /// </summary>
        int isCreated;
        public int IsCreated { get => isCreated; set => isCreated = value; }
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public int Width { get => width; set => width = value; }
        int width;
        public int Height { get => height; set => height = value; }
        int height;
        bool? locked;
        public bool? Locked { get => locked; set => locked = value; }
        int visible;
        public int Visible { get => visible; set => visible = value; }
        int grid_Vis;
        public int Grid_Vis { get => grid_Vis; set => grid_Vis = value; }
        int grid_X_Size;
        public int Grid_X_Size { get => grid_X_Size; set => grid_X_Size = value; }
        int grid_Y_Size;
        public int Grid_Y_Size { get => grid_Y_Size; set => grid_Y_Size = value; }
        int align;
        public int Align { get => align; set => align = value; }
        double scale_Multiple;
        public double Scale_Multiple { get => scale_Multiple; set => scale_Multiple = value; }
        int scale_Tick_Distance;
        public int Scale_Tick_Distance { get => scale_Tick_Distance; set => scale_Tick_Distance = value; }
        int scale_Offset;
        public int Scale_Offset { get => scale_Offset; set => scale_Offset = value; }
        int y_Offset;
        public int Y_Offset { get => y_Offset; set => y_Offset = value; }
        int line_Count;
        public int Line_Count { get => line_Count; set => line_Count = value; }
        int line1_Color;
        public int Line1_Color { get => line1_Color; set => line1_Color = value; }
        int line2_Color;
        public int Line2_Color { get => line2_Color; set => line2_Color = value; }
        int line3_Color;
        public int Line3_Color { get => line3_Color; set => line3_Color = value; }
        int line4_Color;
        public int Line4_Color { get => line4_Color; set => line4_Color = value; }
        string header_Font;
        public string Header_Font { get => header_Font; set => header_Font = value; }
        int header_Font_Size;
        public int Header_Font_Size { get => header_Font_Size; set => header_Font_Size = value; }
        int header_Color;
        public int Header_Color { get => header_Color; set => header_Color = value; }
        string header_Label;
        public string Header_Label { get => header_Label; set => header_Label = value; }
        int tag;
        public int Tag { get => tag; set => tag = value; }
        int order;
        public int Order { get => order; set => order = value; }
        string onUp;
        public string OnUp { get => onUp; set => onUp = value; }
        string onDown;
        public string OnDown { get => onDown; set => onDown = value; }
        string onClick;
        public string OnClick { get => onClick; set => onClick = value; }
        string onPress;
        public string OnPress { get => onPress; set => onPress = value; }
        /// <summary>
        /// The four line values are plain ints with no link to Line_Count, so a value placed in a
        /// slot beyond Line_Count is still stored.
        /// </summary>
        int line1_Val;
        public int Line1_Val { get => line1_Val; set => line1_Val = value; }
        int line2_Val;
        public int Line2_Val { get => line2_Val; set => line2_Val = value; }
        int line3_Val;
        public int Line3_Val { get => line3_Val; set => line3_Val = value; }
        int line4_Val;
        public int Line4_Val { get => line4_Val; set => line4_Val = value; }
        int stat;
        public int Static { get => stat; set => stat = value; }

    }
    /// <summary>
    /// One screen at run time. Counts are byte except LabelsCount and LabelBoxCount, which are
    /// ushort, so most kinds top out at 255 and labels at 65535. No member derives a count from an
    /// array's Length or the reverse; this class does not keep, for example, EveGaugesCount equal
    /// to EveGauges.Length.
    /// </summary>
    public class VelroLia
    {
        /// <summary>
        /// An auto-property, unlike the rest of the class, with no backing field declared; it is
        /// null until assigned.
        /// </summary>
        public System.Windows.Forms.Panel workSpace { get; set; }
        string name;
        public string Name { get => name; set => name = value; }
        IntPtr windowHandle;
        /// <summary>
        /// IntPtr defaults to IntPtr.Zero, so this holds zero until a handle is assigned.
        /// </summary>
        public IntPtr hWindow { get => windowHandle; set => windowHandle = value; }
        int color;
        public int Color { get => color; set => color = value; }
        ushort width;
        public ushort Width { get => width; set => width = value; }
        ushort height;
        public ushort Height { get => height; set => height = value; }
        int acilisLogoMS;
        public int AcilisLogoMS { get => acilisLogoMS; set => acilisLogoMS = value; }
        /// <summary>
        /// ObjectsCount, like the other byte counts, holds 0 to 255; under C#'s default unchecked
        /// arithmetic, adding 1 to 255 gives 0, so a count pushed past 255 restarts silently.
        /// </summary>
        byte objectsCount;
        public byte ObjectsCount { get => objectsCount; set => objectsCount = value; }
        byte buttonsCount;
        public byte ButtonsCount { get => buttonsCount; set => buttonsCount = value; }
        /// <summary>
        /// Like every array in this class, Buttons is null until assigned and its Length is not
        /// tied to ButtonsCount.
        /// </summary>
        TButton[] buttons;
        public TButton[] Buttons { get => buttons; set => buttons = value; }
        /// <summary>
        /// Buttons_RoundCount and Buttons_Round are both single bytes, not a count and an array
        /// like ButtonsCount and Buttons; the same pairing of two bytes recurs for CircleButtons,
        /// Lines, EveButtons and EveTexts.
        /// </summary>
        byte bRoundCount;
        public byte Buttons_RoundCount { get => bRoundCount; set => bRoundCount = value; }
        byte bRound;
        public byte Buttons_Round { get => bRound; set => bRound = value; }
        /// <summary>
        /// BackGroundsCount, EveClocksCount, EveKeysCount, EveDialsCount, EveScrollBarsCount,
        /// EveSpinnersCount and FontsCount have no array member in this class, so each is only a
        /// number.
        /// </summary>
        byte backGroundsCount;
        public byte BackGroundsCount { get => backGroundsCount; set => backGroundsCount = value; }
        byte eveClocksCount;
        public byte EveClocksCount { get => eveClocksCount; set => eveClocksCount = value; }
        byte eveGaugesCount;
        public byte EveGaugesCount { get => eveGaugesCount; set => eveGaugesCount = value; }
        TEveGauge[] eveGauges;
        public TEveGauge[] EveGauges { get => eveGauges; set => eveGauges = value; }

        byte eveKeysCount;
        public byte EveKeysCount { get => eveKeysCount; set => eveKeysCount = value; }
        byte eveDialsCount;
        public byte EveDialsCount { get => eveDialsCount; set => eveDialsCount = value; }

        byte picocVariablesCount;
        public byte PicocVariablesCount { get => picocVariablesCount; set => picocVariablesCount = value; }
        TPicocVariable[] picocVariables;
        public TPicocVariable[] PicocVariables { get => picocVariables; set => picocVariables = value; }

        byte eveScrollBarsCount;
        public byte EveScrollBarsCount { get => eveScrollBarsCount; set => eveScrollBarsCount = value; }
        byte eveSlidersCount;
        public byte EveSlidersCount { get => eveSlidersCount; set => eveSlidersCount = value; }
        TEveSlider[] eveSliders;
        public TEveSlider[] EveSliders { get => eveSliders; set => eveSliders = value; }
        byte togglesCount;
        public byte TogglesCount { get => togglesCount; set => togglesCount = value; }
        TToggle[] toggles;
        public TToggle[] Toggles { get => toggles; set => toggles = value; }
        byte eveProgressBarsCount;
        public byte EveProgressBarsCount { get => eveProgressBarsCount; set => eveProgressBarsCount = value; }
        TEveProgressBar[] eveProgressBars;
        public TEveProgressBar[] EveProgressBars { get => eveProgressBars; set => eveProgressBars = value; }
        byte eveSpinnersCount;
        public byte EveSpinnersCount { get => eveSpinnersCount; set => eveSpinnersCount = value; }
        ushort labelsCount;
        public ushort LabelsCount { get => labelsCount; set => labelsCount = value; }
        TLabel[] labels;
        public TLabel[] Labels { get => labels; set => labels = value; }
        ushort labelBoxCount;
        public ushort LabelBoxCount { get => labelBoxCount; set => labelBoxCount = value; }
        /// <summary>
        /// Label boxes use the same TLabel element type as Labels, even though the JSON side has
        /// separate Label and LabelBox classes.
        /// </summary>
        TLabel[] labelBox;
        public TLabel[] LabelBox { get => labelBox; set => labelBox = value; }
        byte imagesCount;
        public byte ImagesCount { get => imagesCount; set => imagesCount = value; }
        TImage[] images;
        public TImage[] Images { get => images; set => images = value; }
        byte shapesCount;
        public byte ShapesCount { get => shapesCount; set => shapesCount = value; }
        TShape[] shapes;
        public TShape[] Shapes { get => shapes; set => shapes = value; }
        /// <summary>
        /// ListView is declared ahead of ListViewCount, and ListWheel uses the element type
        /// ListWhell with the count ListWheelCount; neither pair is linked by any code here.
        /// </summary>
        TListView[] listView;
        public TListView[] ListView { get => listView; set => listView = value; }
        ListWhell[] listWheel;
        public ListWhell[] ListWheel { get => listWheel; set => listWheel = value; }

        byte listWheelCount;
        public byte ListWheelCount { get => listWheelCount; set => listWheelCount = value; }
        TGraph[] graph;
        public TGraph[] Graph { get => graph; set => graph = value; }

        byte graphCount;
        public byte GraphCount { get => graphCount; set => graphCount = value; }

        byte listViewCount;
        public byte ListViewCount { get => listViewCount; set => listViewCount = value; }
        byte circleButtonsCount;
        public byte CircleButtonsCount { get => circleButtonsCount; set => circleButtonsCount = value; }
        byte circleButtons;
        public byte CircleButtons { get => circleButtons; set => circleButtons = value; }
        byte linesCount;
        public byte LinesCount { get => linesCount; set => linesCount = value; }
        byte lines;
        public byte Lines { get => lines; set => lines = value; }
        byte eveButtonsCount;
        public byte EveButtonsCount { get => eveButtonsCount; set => eveButtonsCount = value; }
        byte eveButtons;
        public byte EveButtons { get => eveButtons; set => eveButtons = value; }
        byte eveTextsCount;
        public byte EveTextsCount { get => eveTextsCount; set => eveTextsCount = value; }
        byte eveTexts;
        public byte EveTexts { get => eveTexts; set => eveTexts = value; }

        /// <summary>
        /// DynResStart, ActiveObject and SniffObjectEvents are plain bytes, limited to 0 to 255 and
        /// not linked to any of the arrays above.
        /// </summary>
        byte dynResStart;
        public byte DynResStart { get => dynResStart; set => dynResStart = value; }
        byte activeObject;
        public byte ActiveObject { get => activeObject; set => activeObject = value; }
        byte sniffObjectEvents;
        public byte SniffObjectEvents { get => sniffObjectEvents; set => sniffObjectEvents = value; }
        /// <summary>
        /// Timers is the only TTimer storage in the class; TimersCount, declared after it, is set
        /// independently.
        /// </summary>
        TTimer[] timers;
        public TTimer[] Timers { get => timers; set => timers = value; }

        byte timersCount;
        public byte TimersCount { get => timersCount; set => timersCount = value; }
        byte fontsCount;
        public byte FontsCount { get => fontsCount; set => fontsCount = value; }


        /// <summary>
        /// Functions, Rotate and OnStart match screenjson.Screen in name and string type, as do
        /// Name, Width, Height and AcilisLogoMS, so these copy across with no conversion.
        /// </summary>
        string functions;
        public string Functions { get => functions; set => functions = value; }
        string rotate;
        public string Rotate { get => rotate; set => rotate = value; }
        string onStart;
        public string OnStart { get => onStart; set => onStart = value; }

        /// <summary>
        /// Both limits are private constants, so only code inside VelroLia can refer to them.
        /// </summary>
        const int MAX_FILE_NAME_SIZE = 255;
        /// <summary>
        /// MAX_OBJECT_SIZE is 100, below the 255 ceiling of the byte counters, so a count kept at
        /// or under it cannot wrap.
        /// </summary>
        const int MAX_OBJECT_SIZE = 100;

    }
}
