/*
 * Defines plain data classes for a saved screen layout: a Root holds a CalleDorFormSave, whose
 * Controls list holds Control entries, and each Control carries one reference per element kind,
 * from Screen and Timer through buttons, labels, gauges, lists, graphs and variables. Every
 * property is a bare get/set over its own private field, with no initialisers, validation or
 * cross-field checks, so pairs such as Value against MinValue and MaxValue are never enforced
 * here. Elements that have an OwnerScreen string link to a screen only by that text, not by an
 * object reference. Nothing in these types reads, writes or renders the data.
 */
using System;
using System.Collections.Generic;

namespace screenjson
{
    /// <summary>
    /// Holds form-level settings. Width and Height are ushort, so they take 0 to 65535 and cannot
    /// carry a negative value, while the element classes below use int for their sizes. OnStart and
    /// Functions are stored as raw text; this class neither parses nor runs them.
    /// </summary>
    public class Screen
    {
        public string OnStart { get => onStart; set => onStart = value; }
        string onStart;
        public string Functions { get => functions; set => functions = value; }
        string functions;
        /// <summary>
        /// BgColor matches the property VelroLia.Color. The differing name means this value has to
        /// be copied across by hand.
        /// </summary>
        public int BgColor { get => bgColor; set => bgColor = value; }
        int bgColor;
        public string Name { get => name; set => name = value; }
        string name;
        /// <summary>
        /// Rotate is a string, not a number, so whatever text is assigned is kept as is and nothing
        /// here checks it.
        /// </summary>
        public string Rotate { get => rotate; set => rotate = value; }
        string rotate;
        public ushort Width { get => width; set => width = value; }
        ushort width;
        public ushort Height { get => height; set => height = value; }
        ushort height;
        /// <summary>
        /// AcilisLogoMS has the same name and int type as VelroLia.AcilisLogoMS, so it can be
        /// copied across without conversion; no range check is applied to it here.
        /// </summary>
        public int AcilisLogoMS { get => acilisLogoMS; set => acilisLogoMS = value; }
        int acilisLogoMS;
    }

    /// <summary>
    /// One timer entry. Unlike the visual elements it has no OwnerScreen, so this type does not tie
    /// a timer to any screen. Enable is a string rather than a bool, so any text assigned is kept
    /// verbatim.
    /// </summary>
    public class Timer
    {
        /// <summary>
        /// The public property is the lower-case name and the private field is the capitalised
        /// Name, the opposite of the pattern in the other classes; anything that binds by property
        /// name sees name.
        /// </summary>
        public string name { get => Name; set => Name = value; }
        string Name;
        /// <summary>
        /// Interval is a plain int, so zero or a negative number is stored as given.
        /// </summary>
        public int Interval { get => interval; set => interval = value; }
        int interval;
        public string Enable { get => enable; set => enable = value; }
        string enable;
        /// <summary>
        /// The @ prefix lets the keyword event serve as an identifier; reflection and name-based
        /// serializers see the member as event, without the @.
        /// </summary>
        public string @event { get => Event; set => Event = value; }
        string Event;

    }
    /// <summary>
    /// Describes one button. Its colours, such as Color, ColorTo, Press_Color and Press_ColorTo,
    /// are plain ints with no format enforced here. Flags such as Visible, Active and Gradient are
    /// ints, not bools, so any integer is accepted. Position and size are independent ints, so
    /// nothing stops a negative Width or Height.
    /// </summary>
    public class Button
    {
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
        public int Center { get => center; set => center = value; }
        int center;
        public string Caption { get => caption; set => caption = value; }
        string caption;
        /// <summary>
        /// SoundName and SoundVolume are kept whatever SoundOnOff holds, and SoundVolume has no
        /// range check.
        /// </summary>
        public int SoundOnOff { get => soundOnOff; set => soundOnOff = value; }
        int soundOnOff;
        public string SoundName { get => soundName; set => soundName = value; }
        string soundName;
        public int SoundVolume { get => soundVolume; set => soundVolume = value; }
        int soundVolume;
        public string FontName { get => fontName; set => fontName = value; }
        string fontName;
        public string FontName2 { get => fontName2; set => fontName2 = value; }
        string fontName2;
        public string FontType { get => fontType; set => fontType = value; }
        string fontType;
        public int FontHandle { get => fontHandle; set => fontHandle = value; }
        int fontHandle;
        public int Font_Color { get => font_color; set => font_color = value; }
        int font_color;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        /// <summary>
        /// Declared as object, unlike the int Visible above, so it can hold a value of any type or
        /// null; code that reads it has to test the runtime type before using it.
        /// </summary>
        public object VisibleDesing { get => Visibledesing; set => Visibledesing = value; }
        object Visibledesing;
        public int Active { get => active; set => active = value; }
        int active;
        public int Opacity { get => opacity; set => opacity = value; }
        int opacity;
        public int Color { get => color; set => color = value; }
        int color;
        public int ColorTo { get => colorTo; set => colorTo = value; }
        int colorTo;
        public int Press_Color { get => press_Color; set => press_Color = value; }
        int press_Color;
        public int Press_ColorTo { get => press_ColorTo; set => press_ColorTo = value; }
        int press_ColorTo;
        public int Gradient { get => gradient; set => gradient = value; }
        int gradient;
        /// <summary>
        /// The backing field is named stat because static is a C# keyword and cannot be a bare
        /// identifier; the public property can still be called Static.
        /// </summary>
        public int Static { get => stat; set => stat = value; }
        int stat;
        public int Permanent { get => permanent; set => permanent = value; }
        int permanent;
        public int Pen_Color { get => pen_Color; set => pen_Color = value; }
        int pen_Color;
        public int Pen_Width { get => pen_Width; set => pen_Width = value; }
        int pen_Width;
        public int Effect { get => effect; set => effect = value; }
        int effect;
        public int EffectTime { get => effectTime; set => effectTime = value; }
        int effectTime;
        public int Placement { get => placement; set => placement = value; }
        int placement;
        public int Tag { get => tag; set => tag = value; }
        int tag;
        /// <summary>
        /// Order is a short here, range -32768 to 32767, while every other class with an Order
        /// stores it as int. Copying one of those values in needs an explicit cast, and in
        /// unchecked arithmetic a value such as 40000 wraps to a negative number.
        /// </summary>
        public short Order { get => order; set => order = value; }
        short order;
        /// <summary>
        /// OnUp, OnDown, OnClick and OnPress are strings, not delegates, so this class stores their
        /// text and invokes nothing.
        /// </summary>
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;
        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;
        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;
        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;
        /// <summary>
        /// PushPull, PressFontColor and PressCaption sit beside the normal Caption and colours;
        /// this class does not choose between the normal and pressed values, it only stores both.
        /// </summary>
        public int PushPull { get => pushPull; set => pushPull = value; }
        int pushPull;
        public int PressFontColor { get => pressFontColor; set => pressFontColor = value; }
        int pressFontColor;
        public string PressCaption { get => pressCaption; set => pressCaption = value; }
        string pressCaption;

    }
    /// <summary>
    /// Describes a text label placed by Left and Top, with no Width or Height of its own. Locked is
    /// declared as object rather than bool?, so it accepts a value of any type, or null, and the
    /// runtime type must be tested before use.
    /// </summary>
    public class Label

    {
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public object Locked { get => locked; set => locked = value; }
        object locked;
        public string Caption { get => caption; set => caption = value; }
        string caption;

        public string Keyboard { get => keyboard; set => keyboard = value; }
        string keyboard;


        /// <summary>
        /// FontName, FontName2, FontType and FontHandle are independent fields, and nothing here
        /// checks that they describe the same font or that FontHandle is set.
        /// </summary>
        public string FontName { get => fontName; set => fontName = value; }
        string fontName;

        public string FontName2 { get => fontName2; set => fontName2 = value; }
        string fontName2;

        public string FontType { get => fontType; set => fontType = value; }
        string fontType;

        public int FontHandle { get => fontHandle; set => fontHandle = value; }
        int fontHandle;

        public int Font_Color { get => font_Color; set => font_Color = value; }
        int font_Color;

        public int Center { get => center; set => center = value; }
        int center;

        public int Visible { get => visible; set => visible = value; }
        int visible;

        public int Active { get => active; set => active = value; }
        int active;

        public int Opacity { get => opacity; set => opacity = value; }
        int opacity;

        public int Static { get => stat; set => stat = value; }
        int stat;

        public int Tag { get => tag; set => tag = value; }
        int tag;

        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;


    }
    /// <summary>
    /// Holds every member of Label plus Width and Height, but does not derive from Label, so a
    /// member added to one class must be added to the other by hand to keep the two in step.
    /// </summary>
    public class LabelBox

    {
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
        /// <summary>
        /// Locked is object here, as in Label and Image, while EShape, EToggle and every later
        /// class use bool?; a reader that handles both kinds must expect a boxed value of any type
        /// in one and a nullable bool in the other.
        /// </summary>
        public object Locked { get => locked; set => locked = value; }
        object locked;
        public string Caption { get => caption; set => caption = value; }
        string caption;

        public string Keyboard { get => keyboard; set => keyboard = value; }
        string keyboard;


        public string FontName { get => fontName; set => fontName = value; }
        string fontName;

        public string FontName2 { get => fontName2; set => fontName2 = value; }
        string fontName2;

        public string FontType { get => fontType; set => fontType = value; }
        string fontType;

        public int FontHandle { get => fontHandle; set => fontHandle = value; }
        int fontHandle;

        public int Font_Color { get => font_Color; set => font_Color = value; }
        int font_Color;

        public int Center { get => center; set => center = value; }
        int center;

        public int Visible { get => visible; set => visible = value; }
        int visible;

        public int Active { get => active; set => active = value; }
        int active;

        public int Opacity { get => opacity; set => opacity = value; }
        int opacity;

        public int Static { get => stat; set => stat = value; }
        int stat;

        public int Tag { get => tag; set => tag = value; }
        int tag;

        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;


    }

    /// <summary>
    /// Describes one picture element. Static and StaticOrDynamic are two separate ints, as are
    /// PushPull and PushPullState, and no code links either pair, so each member must be set on its
    /// own.
    /// </summary>
    public class Image
    {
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
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Active { get => active; set => active = value; }
        int active;

        /// <summary>
        /// Backed by staticX instead of stat; only the public name Static is visible to name-based
        /// mapping, so the private name does not matter outside the class.
        /// </summary>
        public int Static { get => staticX; set => staticX = value; }
         
        int staticX;
        

        public object Locked { get => locked; set => locked = value; }
        object locked;


        /// <summary>
        /// ScaleX and ScaleY are ints, so they cannot hold fractional values; EGraph.Scale_Multiple
        /// is the only double among these classes.
        /// </summary>
        public int ScaleX { get => scaleX; set => scaleX = value; }
        int scaleX;



        public int ScaleY { get => scaleY; set => scaleY = value; }
        int scaleY;


        public int BlendColor { get => blendColor; set => blendColor = value; }
        int blendColor;



        public int Effect { get => effect; set => effect = value; }
        int effect;


        public int EffectTime { get => effectTime; set => effectTime = value; }
        int effectTime;



        public int Placement { get => placement; set => placement = value; }
        int placement;


        public int Order { get => order; set => order = value; }
        int order;



        public int ChoosingMode { get => choosingMode; set => choosingMode = value; }
        int choosingMode;

        /// <summary>
        /// Stored only as a string; nothing here checks that the named picture exists or opens it.
        /// </summary>
        public string Picture_Name { get => picture_Name; set => picture_Name = value; }
        string picture_Name;



        public int PictureRatio { get => pictureRatio; set => pictureRatio = value; }
        int pictureRatio;


        /// <summary>
        /// RotationAngle, RotationCenterLeft and RotationCenterTop are ints with no range check, so
        /// any angle, and centre coordinates outside Width and Height, are stored as given.
        /// </summary>
        public int RotationAngle { get => rotationAngle; set => rotationAngle = value; }
        int rotationAngle;


        public int RotationCenterLeft { get => rotationCenterLeft; set => rotationCenterLeft = value; }
        int rotationCenterLeft;


        public int RotationCenterTop { get => rotationCenterTop; set => rotationCenterTop = value; }
        int rotationCenterTop;


        public int StaticOrDynamic { get => staticOrDynamic; set => staticOrDynamic = value; }
        int staticOrDynamic;



        public int Tag { get => tag; set => tag = value; }
        int tag;


        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;

        public int PushPull { get => pushPull; set => pushPull = value; }
        int pushPull;

        public int PushPullState { get => pushPullState; set => pushPullState = value; }
        int pushPullState;



    }

    /// <summary>
    /// Describes a shape element: position, size, AutoSize, Order and the four handler strings,
    /// with no colour or Static member. Locked is bool?, so it has three states and stays null
    /// until assigned.
    /// </summary>
    public class EShape
    {
        
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Active { get => active; set => active = value; }
        int active;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public int Width { get => width; set => width = value; }
        int width;
        public int Height { get => height; set => height = value; }
        int height;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        public int AutoSize { get => autoSize; set => autoSize = value; }
        int autoSize;
        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;
    }

    /// <summary>
    /// Describes a two-state toggle. State is an int, and StateOffCaption and StateOnCaption are
    /// separate strings; this class does not pick a caption from State. It uses FontSize where
    /// Button and Label use FontHandle, and its only handler string is OnPress.
    /// </summary>
    public class EToggle
    {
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
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        public int Static { get => stat; set => stat = value; }
        int stat;
        public int State { get => state; set => state = value; }
        int state;
        public string StateOffCaption { get => stateOffCaption; set => stateOffCaption = value; }
        string stateOffCaption;
        public string StateOnCaption { get => stateOnCaption; set => stateOnCaption = value; }
        string stateOnCaption;
        public string FontName { get => fontName; set => fontName = value; }
        string fontName;
        public int FontSize { get => fontSize; set => fontSize = value; }
        int fontSize;
        public int Font_Color { get => font_Color; set => font_Color = value; }
        int font_Color;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Active { get => active; set => active = value; }
        int active;
        public int Color { get => color; set => color = value; }
        int color;
        public int Press_Color { get => press_Color; set => press_Color = value; }
        int press_Color;
        /// <summary>
        /// Type is free text; any string is accepted and this class maps it to nothing.
        /// </summary>
        public string Type { get => type; set => type = value; }
        string type;
        public int BackGroundColorOn { get => backGroundColorOn; set => backGroundColorOn = value; }
        int backGroundColorOn;
        public int BackGroundColorOff { get => backGroundColorOff; set => backGroundColorOff = value; }
        int backGroundColorOff;
        public int Flat { get => flat; set => flat = value; }
        int flat;
        public int Tag { get => tag; set => tag = value; }
        int tag;
        public int Order { get => order; set => order = value; }
        int order;
        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;

    }
    /// <summary>
    /// Describes a slider. Value and Range are independent ints, so, for example, a Value of 120
    /// with a Range of 100, or a negative Value, is stored unchanged. Direction is free text.
    /// </summary>
    public class EveSlider
    {
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public string Direction { get => direction; set => direction = value; }
        string direction;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public int Width { get => width; set => width = value; }
        int width;
        public int Height { get => height; set => height = value; }
        int height;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        /// <summary>
        /// The field shares the name value with the setter's implicit parameter, so the setter must
        /// write this.value; a bare value = value would assign the parameter to itself and leave
        /// the field unchanged.
        /// </summary>
        public int Value { get => value; set => this.value = value; }
        int value;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Static { get => stat; set => stat = value; }
        int stat;
        public int Active { get => active; set => active = value; }
        int active;
        public int Color { get => color; set => color = value; }
        int color;
        public int Press_Color { get => press_Color; set => press_Color = value; }
        int press_Color;
        public int BackGround_Color { get => backGround_Color; set => backGround_Color = value; }
        int backGround_Color;
        public int Thumb_Color { get => thumb_Color; set => thumb_Color = value; }
        int thumb_Color;
        public int Range { get => range; set => range = value; }
        int range;
        public int Flat { get => flat; set => flat = value; }
        int flat;
        public int Tag { get => tag; set => tag = value; }
        int tag;
        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;

    }

    /// <summary>
    /// Describes a progress bar that, like EveSlider, stores Value and Range with no clamping. It
    /// adds Style, direction, font and border settings that EveSlider lacks, and it has no handler
    /// strings at all.
    /// </summary>
    public class EveProgressBar
    {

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
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        public int Value { get => value; set => this.value = value; }
        int value;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Static { get => stat; set => stat = value; }
        int stat;
        public int Color { get => color; set => color = value; }
        int color;
        public int BackGround_Color { get => backGround_Color; set => backGround_Color = value; }
        int backGround_Color;
        public int Range { get => range; set => range = value; }
        int range;
        public int Flat { get => flat; set => flat = value; }
        int flat;
        public int Tag { get => tag; set => tag = value; }
        int tag;
        public int Order { get => order; set => order = value; }
        int order;
        public string Style { get => style; set => style = value; }
        string style;
        /// <summary>
        /// The public property is the lower-case direction while EveSlider exposes Direction, so
        /// code that reads both classes by property name has to use the two spellings.
        /// </summary>
        public string direction { get => Direction; set => Direction = value; }
        string Direction;
        public int Font_Color { get => font_Color; set => font_Color = value; }
        int font_Color;

        public int FontSize { get => fontSize; set => fontSize = value; }
        int fontSize;
        public int BorderColor { get => borderColor; set => borderColor = value; }
        int borderColor;
        public int BorderSize { get => borderSize; set => borderSize = value; }
        int borderSize;


    }


    /// <summary>
    /// Describes a list element. List_File is only a stored name string; nothing here opens or
    /// reads it. SelectedColor, UnselectedColor, SeparatorColor, BackgroundColor and BorderColor
    /// are separate ints, and the class has no handler strings.
    /// </summary>
    public class EListWhell
    {
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;

        public int Visible { get => visible; set => visible = value; }
        int visible;

        public int Active { get => active; set => active = value; }
        int active;

        public int Static { get => stat; set => stat = value; }
        int stat;

        /// <summary>
        /// Spelled VisibleDesign here but VisibleDesing in Button and ListView, and typed bool?
        /// rather than Button's object, so name-based mapping treats these as different members.
        /// </summary>
        public bool? VisibleDesign { get => visibleDesign; set => visibleDesign = value; }
        bool? visibleDesign;

        public int SelectedColor { get => selectedColor; set => selectedColor = value; }
        int selectedColor;

        public int UnselectedColor { get => unselectedColor; set => unselectedColor = value; }
        int unselectedColor;

        public int SeparatorColor { get => separatorColor; set => separatorColor = value; }
        int separatorColor;

        public int BackgroundColor { get => backgroundColor; set => backgroundColor = value; }
        int backgroundColor;

        public int BorderColor { get => borderColor; set => borderColor = value; }
        int borderColor;

        public string List_File { get => list_File; set => list_File = value; }
        string list_File;

        public int Width { get => width; set => width = value; }
        int width;

        public int Height { get => height; set => height = value; }
        int height;

        public string FontName { get => fontName; set => fontName = value; }
        string fontName;

        public int FontHandle { get => fontHandle; set => fontHandle = value; }
        int fontHandle;

        public int BorderPenSize { get => borderPenSize; set => borderPenSize = value; }
        int borderPenSize;
        /// <summary>
        /// LineCount is an int with no link to List_File or any other member; zero or a negative
        /// value is stored as given.
        /// </summary>
        public int LineCount { get => lineCount; set => lineCount = value; }
        int lineCount;

        public int Order { get => order; set => order = value; }
        int order;
    }
    /// <summary>
    /// Describes a gauge with needle settings. MinValue, MaxValue, AngleStart and AngleEnd are
    /// independent ints, so this class does not check that MinValue is below MaxValue or that Value
    /// lies between them; for example, a Value of 150 with MinValue 0 and MaxValue 100 is stored
    /// unchanged. NoPointer and NoBackGround are ints, not bools.
    /// </summary>
    public class EveGauge
    {
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        public int Static { get => stat; set => stat = value; }
        int stat;
        public int Width { get => width; set => width = value; }
        int width;
        public int Height { get => height; set => height = value; }
        int height;
        public int Value { get => value; set => this.value = value; }
        int value;
        public int Pen_Color { get => pen_Color; set => pen_Color = value; }
        int pen_Color;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Active { get => active; set => active = value; }
        int active;
        public int Opacity { get => opacity; set => opacity = value; }
        int opacity;
        public int NeedleCenterColor { get => needleCenterColor; set => needleCenterColor = value; }
        int needleCenterColor;
        public int NeedleCenterSize { get => needleCenterSize; set => needleCenterSize = value; }
        int needleCenterSize;
        public int NeedleX { get => needleX; set => needleX = value; }
        int needleX;
        public int NeedleY { get => needleY; set => needleY = value; }
        int needleY;
        public int NeedleHeight { get => needleHeight; set => needleHeight = value; }
        int needleHeight;
        public int NeedleWidth { get => needleWidth; set => needleWidth = value; }
        int needleWidth;
        public int MaxValue { get => maxValue; set => maxValue = value; }
        int maxValue;
        public int MinValue { get => minValue; set => minValue = value; }
        int minValue;
        public int AngleStart { get => angleStart; set => angleStart = value; }
        int angleStart;
        public int AngleEnd { get => angleEnd; set => angleEnd = value; }
        int angleEnd;
        public int NoPointer { get => noPointer; set => noPointer = value; }
        int noPointer;
        public int NoBackGround { get => noBackGround; set => noBackGround = value; }
        int noBackGround;

        public int Tag { get => tag; set => tag = value; }
        int tag;
        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;

        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;
        public string BackImage { get => backImage; set => backImage = value; }
        string backImage;


    }

    /// <summary>
    /// Describes a list view. Header_List, Header_List_Size and Header_Type are each a single
    /// string, not a collection, so this class neither splits them nor checks that they hold
    /// matching numbers of items.
    /// </summary>
    public class ListView
    {
        public string OwnerScreen { get => ownerScreen; set => ownerScreen = value; }
        string ownerScreen;
        public string Name { get => name; set => name = value; }
        string name;
        public int Left { get => left; set => left = value; }
        int left;
        public int Top { get => top; set => top = value; }
        int top;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        /// <summary>
        /// This class uses Enabled where most others use Active, and it has no Static, Tag or
        /// handler members.
        /// </summary>
        public int Enabled { get => enabled; set => enabled = value; }
        int enabled;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public bool? VisibleDesing { get => visibleDesing; set => visibleDesing = value; }
        bool? visibleDesing;
        public int Header_BackGround_Color { get => header_BackGround_Color; set => header_BackGround_Color = value; }
        int header_BackGround_Color;
        public int Header_Font_Color { get => header_Font_Color; set => header_Font_Color = value; }
        int header_Font_Color;
        public string Caption { get => caption; set => caption = value; }
        string caption;
        public int Header_Font_Size { get => header_Font_Size; set => header_Font_Size = value; }
        int header_Font_Size;
        public int Header_Height { get => header_Height; set => header_Height = value; }
        int header_Height;
        public string Header_List { get => header_List; set => header_List = value; }
        string header_List;
        public string Header_List_Size { get => header_List_Size; set => header_List_Size = value; }
        string header_List_Size;
        public string Header_Type { get => header_Type; set => header_Type = value; }
        string header_Type;
        public int Grid_Vis { get => grid_Vis; set => grid_Vis = value; }
        int grid_Vis;
        public int Enable_Motion { get => enable_Motion; set => enable_Motion = value; }
        int enable_Motion;
        public string Grid_Font { get => grid_Font; set => grid_Font = value; }
        string grid_Font;
        public int Grid_Font_Size { get => grid_Font_Size; set => grid_Font_Size = value; }
        int grid_Font_Size;
        public int Grid_Font_Color { get => grid_Font_Color; set => grid_Font_Color = value; }
        int grid_Font_Color;
        public int BackGround_Color { get => backGround_Color; set => backGround_Color = value; }
        int backGround_Color;
        public int Selected_Item_Color { get => selected_Item_Color; set => selected_Item_Color = value; }
        int selected_Item_Color;
        public string List_File { get => list_File; set => list_File = value; }
        string list_File;
        public int Enable_Sort { get => enable_Sort; set => enable_Sort = value; }
        int enable_Sort;
        public int Width { get => width; set => width = value; }
        int width;
        public int Height { get => height; set => height = value; }
        int height;
        public int Order { get => order; set => order = value; }
        int order;

    }

    /// <summary>
    /// Holds one variable entry entirely as strings: Name, Data1, Data2 and Type are all text, so
    /// any numeric content stays unparsed. The run-time TPicocVariable stores Data2 and Type as
    /// int, so copying an entry across means parsing those two strings.
    /// </summary>
    public class PicocVariable
    {
        public string Name { get => name; set => name = value; }
        string name;
        public string Data1 { get => data1; set => data1 = value; }
        string data1;
        public string Data2 { get => data2; set => data2 = value; }
        string data2;
        public string Type { get => type; set => type = value; }
        string type;
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;

    }

    /// <summary>
    /// Describes a graph with four fixed colour slots, Line1_Color to Line4_Color. Line_Count is a
    /// separate int, so nothing here keeps it between 0 and 4 or matches it to the slots in use.
    /// </summary>
    public class EGraph
    {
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
        public bool? Locked { get => locked; set => locked = value; }
        bool? locked;
        public int Visible { get => visible; set => visible = value; }
        int visible;
        public int Grid_Vis { get => grid_Vis; set => grid_Vis = value; }
        int grid_Vis;
        public int Grid_X_Size { get => grid_X_Size; set => grid_X_Size = value; }
        int grid_X_Size;
        public int Grid_Y_Size { get => grid_Y_Size; set => grid_Y_Size = value; }
        int grid_Y_Size;
        public int Align { get => align; set => align = value; }
        int align;
        /// <summary>
        /// Scale_Multiple is the only double among these classes, so it can hold fractional values
        /// such as 0.5; every other numeric member of EGraph is an int.
        /// </summary>
        public double Scale_Multiple { get => scale_Multiple; set => scale_Multiple = value; }
        double scale_Multiple;

        public int Scale_Tick_Distance { get => scale_Tick_Distance; set => scale_Tick_Distance = value; }
        int scale_Tick_Distance;
        public int Scale_Offset { get => scale_Offset; set => scale_Offset = value; }
        int scale_Offset;
        public int Y_Offset { get => y_Offset; set => y_Offset = value; }
        int y_Offset;
        public int Line_Count { get => line_Count; set => line_Count = value; }
        int line_Count;
        public int Line1_Color { get => line1_Color; set => line1_Color = value; }
        int line1_Color;
        public int Line2_Color { get => line2_Color; set => line2_Color = value; }
        int line2_Color;
        public int Line3_Color { get => line3_Color; set => line3_Color = value; }
        int line3_Color;
        public int Line4_Color { get => line4_Color; set => line4_Color = value; }
        int line4_Color;

        public string Header_Font { get => header_Font; set => header_Font = value; }
        string header_Font;
        public int Header_Font_Size { get => header_Font_Size; set => header_Font_Size = value; }
        int header_Font_Size;
        public int Header_Color { get => header_Color; set => header_Color = value; }
        int header_Color;
        public string Header_Label { get => header_Label; set => header_Label = value; }
        string header_Label;

        public int Tag { get => tag; set => tag = value; }
        int tag;
        public int Order { get => order; set => order = value; }
        int order;
        public string OnUp { get => onUp; set => onUp = value; }
        string onUp;

        public string OnDown { get => onDown; set => onDown = value; }
        string onDown;

        public string OnClick { get => onClick; set => onClick = value; }
        string onClick;


        public string OnPress { get => onPress; set => onPress = value; }
        string onPress;

        /// <summary>
        /// Backed by staticX as in Image; only the public name Static is seen by name-based
        /// mapping.
        /// </summary>
        public int Static { get => staticX; set => staticX = value; }
        int staticX;

    }
    /// <summary>
    /// One entry of the saved list. It has one property per element kind, each null until assigned,
    /// and nothing in the type limits how many are set, so a reader must test every property rather
    /// than assume exactly one.
    /// </summary>
    public class Control
    {
        public Screen Screen { get => screen; set => screen = value; }
        Screen screen;
        public Timer Timer { get => timer; set => timer = value; }
        Timer timer;
        public Button Button { get => button; set => button = value; }
        Button button;
        public Label Label { get => label; set => label = value; }
        Label label;
        public LabelBox LabelBox { get => labelBox; set => labelBox = value; }
        LabelBox labelBox;
        public EShape EShape { get => eShape; set => eShape = value; }
        EShape eShape;
        public Image Image { get => image; set => image = value; }
        Image image;

        public EToggle EToggle { get => eToggle; set => eToggle = value; }
        EToggle eToggle;

        public EveSlider EveSlider { get => eveSlider; set => eveSlider = value; }
        EveSlider eveSlider;

        public EveProgressBar EveProgressBar { get => eveProgressBar; set => eveProgressBar = value; }
        EveProgressBar eveProgressBar;

        public EListWhell EListWhell { get => eListWhell; set => eListWhell = value; }
        EListWhell eListWhell;
        public EveGauge EveGauge { get => eveGauge; set => eveGauge = value; }
        EveGauge eveGauge;
        public ListView ListView { get => listView; set => listView = value; }
        ListView listView;
        public PicocVariable PicocVariable { get => picocVariable; set => picocVariable = value; }
        PicocVariable picocVariable;

        /// <summary>
        /// Typed the same as PicocVariable above; only the property it sits in tells a global entry
        /// from a plain one, so code must check which of the two is non-null.
        /// </summary>
        public PicocVariable GlobalPicocVariable { get => globalPicocVariable; set => globalPicocVariable = value; }
        PicocVariable globalPicocVariable;
        public EGraph EGraph { get => eGraph; set => eGraph = value; }
        EGraph eGraph;


    }

    /// <summary>
    /// Wraps the list of Control entries. Controls has no initialiser, so it is null until
    /// assigned, and a null list and an empty list are different states a reader has to handle
    /// separately.
    /// </summary>
    public class CalleDorFormSave
    {
        public List<Control> Controls { get => controls; set => controls = value; }
        List<Control> controls;


    }
    /// <summary>
    /// Top-level JSON object. The file's outermost key must be CalleDorFormSave for anything to
    /// load.
    /// </summary>
    public class Root
    {
        public CalleDorFormSave CalleDorFormSave { get => calleDorFormSave; set => calleDorFormSave = value; }
        CalleDorFormSave calleDorFormSave;
    }


    /// <summary>
    /// Internal and empty: it declares no members and is visible only inside its own assembly.
    /// </summary>
    internal class ScreenJson
    {
    }
}
