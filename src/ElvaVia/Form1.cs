/*
 * Loads JSON screen descriptions from a project folder into two parallel sets of screen models,
 * builds a panel of Windows Forms controls for each screen and shows one panel at a time.
 * Form_Init runs the startup order: init_screens, options.ini, global variables and timers, the
 * start-screen choice, DrawScreen for every screen, the socket servers, then ChangeScreenSet. A
 * switch happens by changing SC.CurrenvelroLia. The polling timer then calls ChangeScreenSet,
 * which stops old timers, shows the new panel, restores non-Static objects from backupScreen and
 * runs the OnStart script through Picoc. The lower panel sends typed commands to PicocParser or
 * exchanges data over a serial port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Authentication.ExtendedProtection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using Timer = System.Windows.Forms.Timer;
using SC = ElvaVia.SharedState;

namespace ElvaVia
{
    public partial class Form1 : Form
    {

       
        private Timer timer;
        /// <summary>
        /// DrawScreen reassigns this field for every graph it creates, so once drawing is done it
        /// refers only to the last graph built. Each graph's own control is kept in its TGraph.Obj,
        /// and ChangeScreenSet reaches graphs through that.
        /// </summary>
        GraphControl graphControl; // Tüm grafiklerin çözeceği ortak grafik kontrolü
        Random random;
        private NamedPipeServer server = null;
        private NamedPipeServerPirintf serverPrintf = null;
        int graphControlCreated = 0;
        /// <summary>
        /// Holds the bare .js file names from files.ini in file order, filled by Read_Files_ini.
        /// init_screens walks this array, so a file's position here becomes its slot index in both
        /// SC.screens and SC.backupScreen.
        /// </summary>
        string[] jsFilesArray;
        /// <summary>
        /// Is true while the serial port opened by the Start button is open. The same button reads
        /// it to choose between opening and closing, and UpdateRichTextBox2 sends text to the port
        /// only while it is true.
        /// </summary>
        bool isPortOpen = false;
        /// <summary>
        /// Holds the most recently deserialized JSON document. init_screens, GlobalVarsInit,
        /// GlobalTimersInit and Read_ScreenJs each overwrite it and read it straight after
        /// assigning it, so no loader relies on what an earlier one left here.
        /// </summary>
        private screenjson.Root root;
        /// <summary>
        /// Holds key and value pairs from options.ini, filled by Options_File_Read. Form_Init and
        /// timerStartup_Tick read the OpenFirsvelroLia key from it to choose the first screen. A
        /// missing options file leaves it empty, and both lookups then fall back to slot 0.
        /// </summary>
        Dictionary<string, string> settings = new Dictionary<string, string>();
        const int MAX_OBJECT_SIZE = 100;
     

        public Form1()
        {
            // The designer controls are built first, so the combo boxes, radio buttons and text
            // boxes already exist when Form1_Load runs Form_Init.
            InitializeComponent();
            
            // A fixed default folder is used only when nothing has set SC.ProjectDirectory before
            // this form is built. Every loader appends a bare file name straight onto this value,
            // so any directory set elsewhere has to end with a separator. For example, proj\ plus
            // files.ini gives proj\files.ini, while proj without the separator would give
            // projfiles.ini.
            if (SC.ProjectDirectory == null)
                SC.ProjectDirectory = @"C:\Users\Public\calledor\simulator\";
            

        }
        #region InivelroLia

        //Projede bulunan ekranların js uzantılı isimlerini okuyan fonksiyon
        private void Read_Files_ini()
        {
            // INI dosyasının tam yolu
            string filePath = SC.ProjectDirectory + "files.ini";

          
            // .js dosyalarını saklamak için bir liste oluştur
            List<string> jsFiles = new List<string>();

            // Satırları oku ve dosya adlarını listeye ekle
            string[] lines = File.ReadAllLines(filePath);
            // Reads every line of files.ini from the project directory. If the file is missing,
            // File.ReadAllLines throws FileNotFoundException up through init_screens to Form_Init.
            // Line order is kept, and that order fixes each screen's slot number.
            foreach (string line in lines)
            {
                // Only lines ending in .js are kept, and the test is case-sensitive, so Main.JS or
                // a line with trailing spaces is dropped. The two global files are excluded by
                // comparing the whole line, so they are left out only when the line is exactly the
                // bare name. A line such as sub/Globalvars.js is kept and later loaded as a
                // screen.
                if (line.EndsWith(".js")&&line!="Globalvars.js"&&line!="GlobalTimers.js")
                {
                    
                    // Path.GetFileName strips any folder part, so screens/Main.js becomes Main.js.
                    // init_screens joins the bare name with SC.ProjectDirectory, so every screen
                    // file must sit directly in that folder whatever path files.ini gives.
                    string fileName = Path.GetFileName(line);
                    jsFiles.Add(fileName); // Listeye ekle
                    
                }
            }

            // Listeyi bir array'e çevir
            jsFilesArray = jsFiles.ToArray();

          

            // Array'deki .js dosyalarını yazdır
            foreach (string fileName in jsFilesArray)
            {
                // Writes each kept name to the console. This output has no effect on what is
                // loaded.
                Console.WriteLine(fileName);
            }
        }

        // İstenilen javascript file içindeki verileri okuyan fonksiyon
        private void Read_ScreenJs(string name)
        {
            // JSON dosyasını okuma
            string jsonData = File.ReadAllText(name);

            // JSON verisini C# nesnesine dönüştürme
            root = JsonConvert.DeserializeObject<screenjson.Root>(jsonData);
            
                 // Formun içindeki tüm öğeleri dön
                foreach (var control in root.CalleDorFormSave.Controls) 
                {
                   // The path is used as given rather than joined with SC.ProjectDirectory. One
                   // entry may carry several kinds of object, so the checks are independent ifs
                   // rather than else-ifs, and each kind present is printed.
                   if (control.Screen != null)
                   {
                        Console.WriteLine($"Screen BgColor: {control.Screen.BgColor}");
                   }
                   if (control.Timer != null)
                   {
                        Console.WriteLine($"Timer Interval: {control.Timer.Interval}");
                   }
                   if (control.Button != null)
                   {
                        Console.WriteLine($"Button Caption: {control.Button.Caption}");
                   }

            }

        }

        // Window dizini altındaki optinos.ini dosyasını okuyan fonksiyon
        private void Options_File_Read()
        {
            // options.ini is read from the project directory. When it is absent the method returns
            // with settings unchanged, and the later OpenFirsvelroLia lookups then fall back to
            // screen slot 0.
            string filePath = SC.ProjectDirectory + "options.ini";

          
                if (File.Exists(filePath))
                {
                    string[] lines = File.ReadAllLines(filePath);
                    foreach (var line in lines)
                    {
                        // Each line is split at every colon, and only lines giving exactly two
                        // parts are kept. "OpenFirsvelroLia: Main" gives key OpenFirsvelroLia and
                        // value Main, with spaces trimmed. A value that itself holds a colon, such
                        // as a drive path, splits into three parts and the whole line is skipped.
                        // A line with no colon gives one part and is skipped too.
                        string[] parts = line.Split(':');
                        if (parts.Length == 2)
                        {
                            string key = parts[0].Trim();
                            string value = parts[1].Trim();
                            // Assigning through the indexer lets a later line with the same key
                            // replace an earlier one instead of throwing, as Dictionary.Add would.
                            // The last occurrence in the file therefore wins.
                            settings[key] = value;
                        }
                    }
                }
            
        }

        //Globalvars form
        private void GlobalVarsInit()
        {
            // index counts only entries that carry a GlobalPicocVariable. Variables are therefore
            // packed from slot 0 in file order, however many other entries lie between them.
            int index = 0;
            // Globalvars.js is read from the project directory. Without it the method returns
            // before the reset loop below, so every slot of SC.GlobalPicocVariables stays null as
            // Form_Init allocated it.
            string filePath = SC.ProjectDirectory + "\\Globalvars.js";
            if (!File.Exists(filePath))
            {
                return;
            }

            // A file that exists but is not valid JSON for screenjson.Root makes JsonConvert throw
            // here, and the exception reaches Form_Init.
            string jsonData = File.ReadAllText(filePath);

            // JSON verisini C# nesnesine dönüştürme
            root = JsonConvert.DeserializeObject<screenjson.Root>(jsonData);

            // Every slot of the 250-slot array from Form_Init is first given a fresh default
            // TPicocVariable. Slots after the last declared variable therefore hold default
            // objects rather than null.
            for (int i = 0; i < SC.GlobalPicocVariables.Length; i++)
            {
                SC.GlobalPicocVariables[i] = new velrolia.TPicocVariable();
            }

            // Formun içindeki tüm öğeleri dön
            foreach (var control in root.CalleDorFormSave.Controls)
            {

                // Entries of other kinds in Globalvars.js are ignored here, so the file may mix
                // kinds without shifting the variable slots.
                if (control.GlobalPicocVariable != null)
                {

                    // An empty Data2 is replaced with "0" so the two conversions below parse a
                    // number instead of throwing FormatException. The change is made on the
                    // deserialized entry itself.
                    if (control.GlobalPicocVariable.Data2 == "")
                        control.GlobalPicocVariable.Data2 = "0";
                    // Data2 is parsed as an invariant-culture double, so a dot is always the
                    // decimal separator whatever the machine's locale. Data3 keeps that double,
                    // and Data2 keeps it converted to int, which rounds to the nearest integer
                    // with halves going to the even neighbour. So "3.7" gives 4 and 3.7, and "2.5"
                    // gives 2 and 2.5. A 251st variable throws IndexOutOfRangeException.
                    SC.GlobalPicocVariables[index] = new velrolia.TPicocVariable()
                    {
                        Name = control.GlobalPicocVariable.Name,
                        Data1 = control.GlobalPicocVariable.Data1,
                        Data2 = Convert.ToInt32(Convert.ToDouble(control.GlobalPicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture)),
                        Data3 = Convert.ToDouble(control.GlobalPicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture),
                        Type = Convert.ToInt32(control.GlobalPicocVariable.Type)
                    };
                    // index advances only after a slot is filled, so it always equals the number
                    // of global variables loaded so far.
                    index++;

                }
            }
        }

  
        //GlobalTimers form
        private void GlobalTimersInit()
        {
            // Follows GlobalVarsInit but for GlobalTimers.js. index packs Timer entries from slot
            // 0, and each packed slot also gets its own form timer in SC.FormGlobalTimer at the
            // same index.
            int index = 0;
            // Without GlobalTimers.js the method returns early, no global form timers are created
            // and every SC.GlobalTimers slot stays null.
            string filePath = SC.ProjectDirectory + "\\GlobalTimers.js";
            if (!File.Exists(filePath))
            {
                return;
            }

            string jsonData = File.ReadAllText(filePath);

            // JSON verisini C# nesnesine dönüştürme
            root = JsonConvert.DeserializeObject<screenjson.Root>(jsonData);

            // All 250 TTimer slots are reset to defaults first, so slots after the last declared
            // timer are not null.
            for (int i = 0; i < SC.GlobalTimers.Length; i++)
            {
                SC.GlobalTimers[i] = new velrolia.TTimer();
            }

            // Formun içindeki tüm öğeleri dön
            foreach (var control in root.CalleDorFormSave.Controls)
            {

                // Only Timer entries count toward index; any other kind in the file is passed
                // over.
                if (control.Timer != null)
                {

                   
                    // In the JSON model the name field is spelled in lowercase and the event field
                    // needs the C# keyword escape @event. Interval is compared in Timer_Tick
                    // against a count that grows in steps of 50.
                    SC.GlobalTimers[index] = new velrolia.TTimer()
                    {
                        Name = control.Timer.name,
                        Interval = control.Timer.Interval,
                        Enable = control.Timer.Enable,
                        Event = control.Timer.@event
                    };

                    // timerIndex is a fresh local for each entry, so each lambda keeps its own
                    // value. Capturing index directly would hand every handler the final count
                    // reached after the loop, because index is declared outside it.
                    int timerIndex = index;

                    SC.FormGlobalTimer[index] = new Timer();
                    // Every global timer ticks every 50 ms whatever its configured Interval, and
                    // Timer_Tick counts those ticks against Interval. An Interval of 120 therefore
                    // fires on the third tick, at 150 ms, so intervals are rounded up to the next
                    // multiple of 50.
                    SC.FormGlobalTimer[index].Interval = 50; // Timer interval'ı 50 ms
                    // The handler receives timerIndex + 1 and Timer_Tick subtracts 1 again, so the
                    // two offsets have to change together.
                    SC.FormGlobalTimer[index].Tick += (sender, e) => Timer_Tick(sender, e, timerIndex + 1); // Doğru index ile çağırıyoruz
                    // The timer starts during Form_Init, but its ticks are handled on the UI
                    // thread and so none arrives until Form_Init has returned. By then a current
                    // screen and its Functions file exist for Timer_Tick to use.
                    SC.FormGlobalTimer[index].Start();


                    // index advances only for Timer entries, keeping SC.GlobalTimers and
                    // SC.FormGlobalTimer aligned slot by slot.
                    index++;

                }
            }
        }



        //Tablo okuyan fonksiyon
        private List<List<string>> LoadDataFromFile(string filePath)
        {
            // Returns one list of cells per line, split on the caret character. The line a^b^c
            // gives ["a", "b", "c"], an empty line gives one empty cell, and rows may have
            // different lengths.
            List<List<string>> data = new List<List<string>>();

            try
            {
                // File.ReadLines reads lazily, so if reading fails partway the rows already added
                // stay in the result.
                foreach (string line in File.ReadLines(filePath))
                {
                    string[] entries = line.Split('^');
                    data.Add(new List<string>(entries));
                }
            }
            catch (Exception ex)
            {
                // The error is only reported. The caller still gets the rows read so far, possibly
                // none, and never null.
                MessageBox.Show("Veri yüklenirken hata oluştu: " + ex.Message);
            }

            return data;
        }

        //List Wheel Okunduğu yer
        private List<string> ReadItemsFromFile(string filePath)
        {
            // Builds the item list for a ListWheelControl, one item per line with leading and
            // trailing whitespace removed. Blank lines are kept as empty items, so they take up
            // places in the wheel.
            List<string> items = new List<string>();

            // ReadAllLines loads the whole file before the loop, so a read error leaves the list
            // empty. The message box reports the error, and the empty list is returned rather than
            // null.
            try
            {
                // Dosyadaki tüm satırları oku
                string[] lines = File.ReadAllLines(filePath);

                // Her satırı kontrol et
                foreach (string line in lines)
                {
                    // Boşlukları temizle ve listeye ekle
                    items.Add(line.Trim());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading the file: " + ex.Message);
            }

            return items;
        }

        //Ekranlardaki öğeleri okuyan fonksiyon
        private void init_screens()
        {
            // j is the screen slot and advances once per file, not once per Screen entry. The nth
            // name in jsFilesArray therefore always lands in slot n of both SC.screens and
            // SC.backupScreen.
            int j = 0;

            
            
             // Read_Files_ini has to run first because it fills jsFilesArray, which this loop
             // walks.
             Read_Files_ini();
             foreach (string fileName in jsFilesArray)
            {
                // The file is looked up by bare name in the project folder. A screen listed in
                // files.ini but absent from the folder makes ReadAllText throw
                // FileNotFoundException to Form_Init.
                string filePath = SC.ProjectDirectory + fileName;
             
                // JSON dosyasını okuma
                string jsonData = File.ReadAllText(filePath);

                // JSON verisini C# nesnesine dönüştürme
                root = JsonConvert.DeserializeObject<screenjson.Root>(jsonData);


                // Entries are handled in file order. The Screen entry creates the slot's models
                // and object arrays, so it has to come before every other entry of that file. A
                // second Screen entry in the same file would replace the arrays and reset the
                // counts, dropping the objects read before it.
                foreach (var control in root.CalleDorFormSave.Controls)
                {
                    

                    if (control.Screen != null)
                    {

                       
                        // Two separate models are built from the same entry. screens is the live
                        // copy that scripts and handlers change, and backupScreen keeps the loaded
                        // values that ChangeScreenSet copies back whenever the screen is shown.
                        // Name is the file name without extension, so Main.js gives Main, which
                        // the logo and OpenFirsvelroLia lookups compare against.
                        SC.screens[j] = new velrolia.VelroLia();
                        SC.screens[j].Name = Path.GetFileNameWithoutExtension(fileName);
                        SC.backupScreen[j] = new velrolia.VelroLia();
                        SC.backupScreen[j].Name = Path.GetFileNameWithoutExtension(fileName);
                        SC.screens[j].Width = control.Screen.Width;
                        SC.screens[j].Height = control.Screen.Height;
                        // AcilisLogoMS is used by Form_Init as the interval of timerStartup when
                        // this screen is the logo screen.
                        SC.screens[j].AcilisLogoMS = control.Screen.AcilisLogoMS;
                        SC.screens[j].Color = control.Screen.BgColor;
                        // Functions and OnStart hold script file names. Only their bare file names
                        // are used, joined with the project folder, when ChangeScreenSet and the
                        // timer handlers run scripts.
                        SC.screens[j].Functions = control.Screen.Functions;
                        SC.screens[j].Rotate = control.Screen.Rotate;
                        SC.screens[j].OnStart = control.Screen.OnStart;


                        SC.backupScreen[j].Width = control.Screen.Width;
                        SC.backupScreen[j].Height = control.Screen.Height;
                        SC.backupScreen[j].AcilisLogoMS = control.Screen.AcilisLogoMS;
                        SC.backupScreen[j].Color = control.Screen.BgColor;
                        SC.backupScreen[j].Functions = control.Screen.Functions;
                        SC.backupScreen[j].Rotate = control.Screen.Rotate;
                        SC.backupScreen[j].OnStart = control.Screen.OnStart;

                        // Capacities are fixed at 500 objects of each kind and 20 graphs per
                        // screen. Each kind has its own count, and a 501st entry of one kind, or a
                        // 21st graph, throws IndexOutOfRangeException.
                        SC.screens[j].Buttons = new velrolia.TButton[500];
                        SC.screens[j].Labels = new velrolia.TLabel[500];
                        SC.screens[j].Images = new velrolia.TImage[500];
                        SC.screens[j].Shapes = new velrolia.TShape[500];
                        SC.screens[j].Toggles = new velrolia.TToggle[500];
                        SC.screens[j].EveSliders = new velrolia.TEveSlider[500];
                        SC.screens[j].EveProgressBars = new velrolia.TEveProgressBar[500];
                        SC.screens[j].ListWheel = new velrolia.ListWhell[500];
                        SC.screens[j].EveGauges = new velrolia.TEveGauge[500];
                        SC.screens[j].ListView = new velrolia.TListView[500];
                        SC.screens[j].PicocVariables = new velrolia.TPicocVariable[500];
                        SC.screens[j].Timers = new velrolia.TTimer[500];
                        SC.screens[j].LabelBox = new velrolia.TLabel[500];
                        SC.screens[j].Graph = new velrolia.TGraph[20];


                        // The backup arrays have the same sizes, so an object's index is the same
                        // in both copies. ChangeScreenSet depends on this when it restores object
                        // i from backup object i.
                        SC.backupScreen[j].Buttons = new velrolia.TButton[500];
                        SC.backupScreen[j].Labels = new velrolia.TLabel[500];
                        SC.backupScreen[j].Images = new velrolia.TImage[500];
                        SC.backupScreen[j].Shapes = new velrolia.TShape[500];
                        SC.backupScreen[j].Toggles = new velrolia.TToggle[500];
                        SC.backupScreen[j].EveSliders = new velrolia.TEveSlider[500];
                        SC.backupScreen[j].EveProgressBars = new velrolia.TEveProgressBar[500];
                        SC.backupScreen[j].ListWheel = new velrolia.ListWhell[500];
                        SC.backupScreen[j].EveGauges = new velrolia.TEveGauge[500];
                        SC.backupScreen[j].ListView = new velrolia.TListView[500];
                        SC.backupScreen[j].PicocVariables = new velrolia.TPicocVariable[500];
                        SC.backupScreen[j].Timers = new velrolia.TTimer[500];
                        SC.backupScreen[j].LabelBox = new velrolia.TLabel[500];
                        SC.backupScreen[j].Graph = new velrolia.TGraph[20];

                        // Each screen gets its own panel, sized from the screen's Width and Height
                        // and placed at a fixed offset in the form. The color is packed RGB read
                        // as an integer: 16711680 (0xFF0000) gives alpha 0 and red 255, and the
                        // outer FromArgb forces alpha to 255, so the panel is opaque red.
                        SC.screens[j].workSpace = new Panel
                        {
                            Size = new System.Drawing.Size(SC.screens[j].Width, SC.screens[j].Height),
                            Location = new System.Drawing.Point(12, 12),
                            BackColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[j].Color))),
                        };
                        // WorkSpace'in MouseDown ve MouseUp olaylarına WorkSpace_MouseDown ve WorkSpace_MouseUp metodlarını bağla

                        SC.screens[j].workSpace.MouseDown += new MouseEventHandler(WorkSpace_MouseDown);
                        // Mouse events on the bare panel go to the same TransShapeObject handlers
                        // that labels forward to.
                        SC.screens[j].workSpace.MouseUp += new MouseEventHandler(WorkSpace_MouseUp);

                        // Every panel is added to the form here. ChangeScreenSet later hides all
                        // of them except the current screen's.
                        this.Controls.Add(SC.screens[j].workSpace);



                        // Each count is the number of filled slots for its kind. The drawing and
                        // restore loops walk these counts, not the array lengths.
                        SC.screens[j].ButtonsCount = 0;
                        SC.screens[j].LabelsCount = 0;
                        SC.screens[j].ImagesCount = 0;
                        SC.screens[j].ShapesCount = 0;
                        SC.screens[j].TogglesCount = 0;
                        SC.screens[j].EveSlidersCount = 0;
                        SC.screens[j].EveProgressBarsCount = 0;
                        SC.screens[j].ListWheelCount = 0;
                        SC.screens[j].EveGaugesCount = 0;
                        SC.screens[j].ListViewCount = 0;
                        SC.screens[j].PicocVariablesCount = 0;
                        SC.screens[j].TimersCount = 0;
                        SC.screens[j].LabelBoxCount = 0;
                        SC.screens[j].GraphCount = 0;

                        SC.backupScreen[j].ButtonsCount = 0;
                        SC.backupScreen[j].LabelsCount = 0;
                        SC.backupScreen[j].ImagesCount = 0;
                        SC.backupScreen[j].ShapesCount = 0;
                        SC.backupScreen[j].TogglesCount = 0;
                        SC.backupScreen[j].EveSlidersCount = 0;
                        SC.backupScreen[j].EveProgressBarsCount = 0;
                        SC.backupScreen[j].ListWheelCount = 0;
                        SC.backupScreen[j].EveGaugesCount = 0;
                        SC.backupScreen[j].ListViewCount = 0;
                        SC.backupScreen[j].PicocVariablesCount = 0;
                        SC.backupScreen[j].TimersCount = 0;
                        SC.backupScreen[j].LabelBoxCount = 0;
                        SC.backupScreen[j].GraphCount = 0;

                    }

                    // From here on each kind appends to the next free slot of the live array and
                    // then, separately, of the backup array. The two counts advance in step, so
                    // object k of a kind has index k in both copies.
                    if (control.Timer != null)
                    {

                        // Screen timers only store settings here. ChangeScreenSet creates the form
                        // timer that drives each one when the screen is shown.
                        SC.screens[j].Timers[SC.screens[j].TimersCount] = new velrolia.TTimer()
                        {
                            Name = control.Timer.name,
                            Interval = control.Timer.Interval,
                            Enable = control.Timer.Enable,
                            Event = control.Timer.@event
                        };

                        SC.screens[j].TimersCount++;
                        // Backup
                        SC.backupScreen[j].Timers[SC.backupScreen[j].TimersCount] = new velrolia.TTimer()
                        {
                            Name = control.Timer.name,
                            Interval = control.Timer.Interval,
                            Enable = control.Timer.Enable,
                            Event = control.Timer.@event
                        };

                        SC.backupScreen[j].TimersCount++;


                    }

                    if (control.Button != null)
                    {

                        // Fields are copied from the JSON entry, a few under new names: Font_Color
                        // becomes FontColor, Active becomes ActiveObject, and the Press_ and Pen_
                        // fields lose their underscores. Both copies are built from the entry
                        // instead of one being copied from the other, so changes to a live button
                        // object do not reach its backup.
                        SC.screens[j].Buttons[SC.screens[j].ButtonsCount] = new velrolia.TButton()
                        {
                            OwnerScreen = control.Button.OwnerScreen,
                            Name = control.Button.Name,
                            Left = control.Button.Left,
                            Top = control.Button.Top,
                            Width = control.Button.Width,
                            Height = control.Button.Height,
                            Center = control.Button.Center,
                            Caption = control.Button.Caption,
                            FontName = control.Button.FontName,
                            FontHandle = control.Button.FontHandle,
                            FontColor = control.Button.Font_Color,
                            Visible = control.Button.Visible,
                            ActiveObject = control.Button.Active,
                            Color = control.Button.Color,
                            ColorTo = control.Button.ColorTo,
                            PressColor = control.Button.Press_Color,
                            PressColorTo = control.Button.Press_ColorTo,
                            Gradient = control.Button.Gradient,
                            Static = control.Button.Static,
                            PenColor = control.Button.Pen_Color,
                            PenWidth = control.Button.Pen_Width,
                            Order = control.Button.Order,
                            OnUp = control.Button.OnUp,
                            OnDown = control.Button.OnDown,
                            PushPull = control.Button.PushPull,
                            PressFontColor = control.Button.PressFontColor,
                            PressCaption = control.Button.PressCaption

                        };

                        SC.screens[j].ButtonsCount++;

                        // Backup
                        SC.backupScreen[j].Buttons[SC.backupScreen[j].ButtonsCount] = new velrolia.TButton()
                        {
                            OwnerScreen = control.Button.OwnerScreen,
                            Name = control.Button.Name,
                            Left = control.Button.Left,
                            Top = control.Button.Top,
                            Width = control.Button.Width,
                            Height = control.Button.Height,
                            Center = control.Button.Center,
                            Caption = control.Button.Caption,
                            FontName = control.Button.FontName,
                            FontHandle = control.Button.FontHandle,
                            FontColor = control.Button.Font_Color,
                            Visible = control.Button.Visible,
                            ActiveObject = control.Button.Active,
                            Color = control.Button.Color,
                            ColorTo = control.Button.ColorTo,
                            PressColor = control.Button.Press_Color,
                            PressColorTo = control.Button.Press_ColorTo,
                            Gradient = control.Button.Gradient,
                            Static = control.Button.Static,
                            PenColor = control.Button.Pen_Color,
                            PenWidth = control.Button.Pen_Width,
                            Order = control.Button.Order,
                            OnUp = control.Button.OnUp,
                            OnDown = control.Button.OnDown,
                            PushPull = control.Button.PushPull,
                            PressFontColor = control.Button.PressFontColor,
                            PressCaption = control.Button.PressCaption

                        };

                        SC.backupScreen[j].ButtonsCount++;

                    }

                    if (control.Label != null)
                    {
                        // Labels take no Width or Height from the file. DrawScreen sizes them from
                        // the measured caption, and ChangeScreenSet copies back whatever Width and
                        // Height the backup holds.
                        SC.screens[j].Labels[SC.screens[j].LabelsCount] = new velrolia.TLabel()
                        {
                            OwnerScreen = control.Label.OwnerScreen,
                            Name = control.Label.Name,
                            Left = control.Label.Left,
                            Top = control.Label.Top,
                            Caption = control.Label.Caption,
                            Center = control.Label.Center,
                            Keyboard = control.Label.Keyboard,
                            FontName = control.Label.FontName,
                            FontHandle = control.Label.FontHandle,
                            FontColor = control.Label.Font_Color,
                            Visible = control.Label.Visible,
                            ActiveObject = control.Label.Active,
                            Static = control.Label.Static,
                            Order = control.Label.Order

                        };
                        SC.screens[j].LabelsCount++;

                        SC.backupScreen[j].Labels[SC.backupScreen[j].LabelsCount] = new velrolia.TLabel()
                        {
                            OwnerScreen = control.Label.OwnerScreen,
                            Name = control.Label.Name,
                            Left = control.Label.Left,
                            Top = control.Label.Top,
                            Caption = control.Label.Caption,
                            Center = control.Label.Center,
                            Keyboard = control.Label.Keyboard,
                            FontName = control.Label.FontName,
                            FontHandle = control.Label.FontHandle,
                            FontColor = control.Label.Font_Color,
                            Visible = control.Label.Visible,
                            ActiveObject = control.Label.Active,
                            Static = control.Label.Static,
                            Order = control.Label.Order

                        };
                        SC.backupScreen[j].LabelsCount++;
                    }

                    if (control.LabelBox != null)
                    {
                        // LabelBox entries reuse the TLabel model but do keep the file's Width and
                        // Height, which DrawScreen uses as a fixed box size. Center later picks
                        // the text alignment.
                        SC.screens[j].LabelBox[SC.screens[j].LabelBoxCount] = new velrolia.TLabel()
                        {
                            OwnerScreen = control.LabelBox.OwnerScreen,
                            Name = control.LabelBox.Name,
                            Left = control.LabelBox.Left,
                            Top = control.LabelBox.Top,
                            Width = control.LabelBox.Width,
                            Height = control.LabelBox.Height,
                            Caption = control.LabelBox.Caption,
                            Center = control.LabelBox.Center,
                            Keyboard = control.LabelBox.Keyboard,
                            FontName = control.LabelBox.FontName,
                            FontHandle = control.LabelBox.FontHandle,
                            FontColor = control.LabelBox.Font_Color,
                            Visible = control.LabelBox.Visible,
                            ActiveObject = control.LabelBox.Active,
                            Static = control.LabelBox.Static,
                            Order = control.LabelBox.Order

                        };
                        SC.screens[j].LabelBoxCount++;

                        SC.backupScreen[j].LabelBox[SC.backupScreen[j].LabelBoxCount] = new velrolia.TLabel()
                        {
                            OwnerScreen = control.LabelBox.OwnerScreen,
                            Name = control.LabelBox.Name,
                            Left = control.LabelBox.Left,
                            Top = control.LabelBox.Top,
                            Width = control.LabelBox.Width,
                            Height = control.LabelBox.Height,
                            Caption = control.LabelBox.Caption,
                            Center = control.LabelBox.Center,
                            Keyboard = control.LabelBox.Keyboard,
                            FontName = control.LabelBox.FontName,
                            FontHandle = control.LabelBox.FontHandle,
                            FontColor = control.LabelBox.Font_Color,
                            Visible = control.LabelBox.Visible,
                            ActiveObject = control.LabelBox.Active,
                            Static = control.LabelBox.Static,
                            Order = control.LabelBox.Order

                        };
                        SC.backupScreen[j].LabelBoxCount++;
                    }

                    if (control.Image != null)
                    {
                        // PictureName is the picture's file name, which DrawScreen loads from the
                        // project folder. Images whose Name contains _backImage are stored like
                        // the rest but skipped by DrawScreen's picture loop. A gauge can still
                        // load any image by name through its BackImage.
                        SC.screens[j].Images[SC.screens[j].ImagesCount] = new velrolia.TImage()
                        {
                            OwnerScreen = control.Image.OwnerScreen,
                            Name = control.Image.Name,
                            Left = control.Image.Left,
                            Top = control.Image.Top,
                            Width = control.Image.Width,
                            Height = control.Image.Height,
                            ActiveObject = control.Image.Active,
                            Visible = control.Image.Visible,
                            Order = control.Image.Order,
                            PictureName = control.Image.Picture_Name,
                            Static = control.Image.Static,
                            OnUp = control.Image.OnUp,
                            OnDown = control.Image.OnDown,
                            OnPress = control.Image.OnPress,
                            PushPull = control.Image.PushPull,



                        };
                        SC.screens[j].ImagesCount++;
                        //Backup
                        SC.backupScreen[j].Images[SC.backupScreen[j].ImagesCount] = new velrolia.TImage()
                        {
                            OwnerScreen = control.Image.OwnerScreen,
                            Name = control.Image.Name,
                            Left = control.Image.Left,
                            Top = control.Image.Top,
                            Width = control.Image.Width,
                            Height = control.Image.Height,
                            ActiveObject = control.Image.Active,
                            Visible = control.Image.Visible,
                            Order = control.Image.Order,
                            PictureName = control.Image.Picture_Name,
                            Static = control.Image.Static,
                            OnUp = control.Image.OnUp,
                            OnDown = control.Image.OnDown,
                            OnPress = control.Image.OnPress,
                            PushPull = control.Image.PushPull,


                        };
                        SC.backupScreen[j].ImagesCount++;

                    }

                    if (control.EShape != null)
                    {
                        SC.screens[j].Shapes[SC.screens[j].ShapesCount] = new velrolia.TShape()
                        {
                            OwnerScreen = control.EShape.OwnerScreen,
                            Name = control.EShape.Name,
                            Left = control.EShape.Left,
                            Top = control.EShape.Top,
                            Width = control.EShape.Width,
                            Height = control.EShape.Height,
                            Active = control.EShape.Active,
                            Visible = control.EShape.Visible,
                            Order = control.EShape.Order,
                            OnUp = control.EShape.OnUp,
                            OnDown = control.EShape.OnDown,
                            OnPress = control.EShape.OnPress

                        };
                        SC.screens[j].ShapesCount++;

                        //Backup
                        SC.backupScreen[j].Shapes[SC.backupScreen[j].ShapesCount] = new velrolia.TShape()
                        {
                            OwnerScreen = control.EShape.OwnerScreen,
                            Name = control.EShape.Name,
                            Left = control.EShape.Left,
                            Top = control.EShape.Top,
                            Width = control.EShape.Width,
                            Height = control.EShape.Height,
                            Active = control.EShape.Active,
                            Visible = control.EShape.Visible,
                            Order = control.EShape.Order,
                            OnUp = control.EShape.OnUp,
                            OnDown = control.EShape.OnDown,
                            OnPress = control.EShape.OnPress

                        };
                        SC.backupScreen[j].ShapesCount++;


                    }

                    if (control.EToggle != null)
                    {
                        // State, captions, colors and type are all stored. DrawScreen hands the
                        // whole TToggle to ToggleSwitch, and ChangeScreenSet restores State,
                        // colors, Active, position and visibility from the backup.
                        SC.screens[j].Toggles[SC.screens[j].TogglesCount] = new velrolia.TToggle()
                        {
                            OwnerScreen = control.EToggle.OwnerScreen,
                            Name = control.EToggle.Name,
                            Left = control.EToggle.Left,
                            Top = control.EToggle.Top,
                            Width = control.EToggle.Width,
                            Height = control.EToggle.Height,
                            Active = control.EToggle.Active,
                            Visible = control.EToggle.Visible,
                            Order = control.EToggle.Order,
                            Static = control.EToggle.Static,
                            State = control.EToggle.State,
                            StateOffCaption = control.EToggle.StateOffCaption,
                            StateOnCaption = control.EToggle.StateOnCaption,
                            FontName = control.EToggle.FontName,
                            FontSize = control.EToggle.FontSize,
                            Font_Color = control.EToggle.Font_Color,
                            Color = control.EToggle.Color,
                            Press_Color = control.EToggle.Press_Color,
                            Type = control.EToggle.Type,
                            BackGroundColorOn = control.EToggle.BackGroundColorOn,
                            BackGroundColorOff = control.EToggle.BackGroundColorOff,
                            OnPress = control.EToggle.OnPress,

                        };
                        SC.screens[j].TogglesCount++;

                        //Backup
                        SC.backupScreen[j].Toggles[SC.backupScreen[j].TogglesCount] = new velrolia.TToggle()
                        {
                            OwnerScreen = control.EToggle.OwnerScreen,
                            Name = control.EToggle.Name,
                            Left = control.EToggle.Left,
                            Top = control.EToggle.Top,
                            Width = control.EToggle.Width,
                            Height = control.EToggle.Height,
                            Active = control.EToggle.Active,
                            Visible = control.EToggle.Visible,
                            Order = control.EToggle.Order,
                            Static = control.EToggle.Static,
                            State = control.EToggle.State,
                            StateOffCaption = control.EToggle.StateOffCaption,
                            StateOnCaption = control.EToggle.StateOnCaption,
                            FontName = control.EToggle.FontName,
                            FontSize = control.EToggle.FontSize,
                            Font_Color = control.EToggle.Font_Color,
                            Color = control.EToggle.Color,
                            Press_Color = control.EToggle.Press_Color,
                            Type = control.EToggle.Type,
                            BackGroundColorOn = control.EToggle.BackGroundColorOn,
                            BackGroundColorOff = control.EToggle.BackGroundColorOff,
                            OnPress = control.EToggle.OnPress,

                        };
                        SC.backupScreen[j].TogglesCount++;


                    }

                    if (control.EveSlider != null)
                    {
                        // Direction is kept as text. DrawScreen reacts only to the exact strings
                        // horizontal and vertical.
                        SC.screens[j].EveSliders[SC.screens[j].EveSlidersCount] = new velrolia.TEveSlider()
                        {
                            OwnerScreen = control.EveSlider.OwnerScreen,
                            Name = control.EveSlider.Name,
                            Left = control.EveSlider.Left,
                            Top = control.EveSlider.Top,
                            Width = control.EveSlider.Width,
                            Height = control.EveSlider.Height,
                            Active = control.EveSlider.Active,
                            Visible = control.EveSlider.Visible,
                            Order = control.EveSlider.Order,
                            Static = control.EveSlider.Static,
                            Value = control.EveSlider.Value,
                            Range = control.EveSlider.Range,
                            Color = control.EveSlider.Color,
                            Press_Color = control.EveSlider.Press_Color,
                            BackGround_Color = control.EveSlider.BackGround_Color,
                            Thumb_Color = control.EveSlider.Thumb_Color,
                            OnPress = control.EveSlider.OnPress,
                            OnClick = control.EveSlider.OnClick,
                            OnUp = control.EveSlider.OnUp,
                            OnDown = control.EveSlider.OnDown,
                            Direction = control.EveSlider.Direction,

                        };
                        SC.screens[j].EveSlidersCount++;

                        //Backup

                        SC.backupScreen[j].EveSliders[SC.backupScreen[j].EveSlidersCount] = new velrolia.TEveSlider()
                        {
                            OwnerScreen = control.EveSlider.OwnerScreen,
                            Name = control.EveSlider.Name,
                            Left = control.EveSlider.Left,
                            Top = control.EveSlider.Top,
                            Width = control.EveSlider.Width,
                            Height = control.EveSlider.Height,
                            Active = control.EveSlider.Active,
                            Visible = control.EveSlider.Visible,
                            Order = control.EveSlider.Order,
                            Static = control.EveSlider.Static,
                            Value = control.EveSlider.Value,
                            Range = control.EveSlider.Range,
                            Color = control.EveSlider.Color,
                            Press_Color = control.EveSlider.Press_Color,
                            BackGround_Color = control.EveSlider.BackGround_Color,
                            Thumb_Color = control.EveSlider.Thumb_Color,
                            OnPress = control.EveSlider.OnPress,
                            OnClick = control.EveSlider.OnClick,
                            OnUp = control.EveSlider.OnUp,
                            OnDown = control.EveSlider.OnDown,
                            Direction = control.EveSlider.Direction,

                        };
                        SC.backupScreen[j].EveSlidersCount++;


                    }

                    if (control.EveProgressBar != null)
                    {
                        // Flat is stored as a number, and DrawScreen and ChangeScreenSet turn it
                        // into a bool, with 1 meaning true and any other value false.
                        SC.screens[j].EveProgressBars[SC.screens[j].EveProgressBarsCount] = new velrolia.TEveProgressBar()
                        {
                            OwnerScreen = control.EveProgressBar.OwnerScreen,
                            Name = control.EveProgressBar.Name,
                            Left = control.EveProgressBar.Left,
                            Top = control.EveProgressBar.Top,
                            Width = control.EveProgressBar.Width,
                            Height = control.EveProgressBar.Height,
                            Locked = control.EveProgressBar.Locked,
                            Value = control.EveProgressBar.Value,
                            Visible = control.EveProgressBar.Visible,
                            Static = control.EveProgressBar.Static,
                            Color = control.EveProgressBar.Color,
                            BackGround_Color = control.EveProgressBar.BackGround_Color,
                            Range = control.EveProgressBar.Range,
                            Flat = control.EveProgressBar.Flat,
                            Tag = control.EveProgressBar.Tag,
                            Order = control.EveProgressBar.Order,
                            Style = control.EveProgressBar.Style,
                            direction = control.EveProgressBar.direction,
                            Font_Color = control.EveProgressBar.Font_Color,
                            FontSize = control.EveProgressBar.FontSize,
                            BorderColor = control.EveProgressBar.BorderColor,
                            BorderSize = control.EveProgressBar.BorderSize

                        };
                        SC.screens[j].EveProgressBarsCount++;

                        //Backup

                        SC.backupScreen[j].EveProgressBars[SC.backupScreen[j].EveProgressBarsCount] = new velrolia.TEveProgressBar()
                        {
                            OwnerScreen = control.EveProgressBar.OwnerScreen,
                            Name = control.EveProgressBar.Name,
                            Left = control.EveProgressBar.Left,
                            Top = control.EveProgressBar.Top,
                            Width = control.EveProgressBar.Width,
                            Height = control.EveProgressBar.Height,
                            Locked = control.EveProgressBar.Locked,
                            Value = control.EveProgressBar.Value,
                            Visible = control.EveProgressBar.Visible,
                            Static = control.EveProgressBar.Static,
                            Color = control.EveProgressBar.Color,
                            BackGround_Color = control.EveProgressBar.BackGround_Color,
                            Range = control.EveProgressBar.Range,
                            Flat = control.EveProgressBar.Flat,
                            Tag = control.EveProgressBar.Tag,
                            Order = control.EveProgressBar.Order,
                            Style = control.EveProgressBar.Style,
                            direction = control.EveProgressBar.direction,
                            Font_Color = control.EveProgressBar.Font_Color,
                            FontSize = control.EveProgressBar.FontSize,
                            BorderColor = control.EveProgressBar.BorderColor,
                            BorderSize = control.EveProgressBar.BorderSize

                        };
                        SC.backupScreen[j].EveProgressBarsCount++;


                    }

                    if (control.EListWhell != null)
                    {
                        // List_File names a text file of items, one per line, that DrawScreen
                        // reads by bare name from the project folder.
                        SC.screens[j].ListWheel[SC.screens[j].ListWheelCount] = new velrolia.ListWhell()
                        {
                            OwnerScreen = control.EListWhell.OwnerScreen,
                            Name = control.EListWhell.Name,
                            Left = control.EListWhell.Left,
                            Top = control.EListWhell.Top,
                            Width = control.EListWhell.Width,
                            Height = control.EListWhell.Height,
                            Locked = control.EListWhell.Locked,
                            Visible = control.EListWhell.Visible,
                            Active = control.EListWhell.Active,
                            Static = control.EListWhell.Static,
                            SelectedColor = control.EListWhell.SelectedColor,
                            UnselectedColor = control.EListWhell.UnselectedColor,
                            SeparatorColor = control.EListWhell.SeparatorColor,
                            BackgroundColor = control.EListWhell.BackgroundColor,
                            BorderColor = control.EListWhell.BorderColor,
                            List_File = control.EListWhell.List_File,
                            FontName = control.EListWhell.FontName,
                            FontHandle = control.EListWhell.FontHandle,
                            BorderPenSize = control.EListWhell.BorderPenSize,
                            LineCount = control.EListWhell.LineCount,
                            Order = control.EListWhell.Order,
                        };

                        SC.screens[j].ListWheelCount++;

                        //Backup
                        SC.backupScreen[j].ListWheel[SC.backupScreen[j].ListWheelCount] = new velrolia.ListWhell()
                        {
                            OwnerScreen = control.EListWhell.OwnerScreen,
                            Name = control.EListWhell.Name,
                            Left = control.EListWhell.Left,
                            Top = control.EListWhell.Top,
                            Width = control.EListWhell.Width,
                            Height = control.EListWhell.Height,
                            Locked = control.EListWhell.Locked,
                            Visible = control.EListWhell.Visible,
                            Active = control.EListWhell.Active,
                            Static = control.EListWhell.Static,
                            SelectedColor = control.EListWhell.SelectedColor,
                            UnselectedColor = control.EListWhell.UnselectedColor,
                            SeparatorColor = control.EListWhell.SeparatorColor,
                            BackgroundColor = control.EListWhell.BackgroundColor,
                            BorderColor = control.EListWhell.BorderColor,
                            List_File = control.EListWhell.List_File,
                            FontName = control.EListWhell.FontName,
                            FontHandle = control.EListWhell.FontHandle,
                            BorderPenSize = control.EListWhell.BorderPenSize,
                            LineCount = control.EListWhell.LineCount,
                            Order = control.EListWhell.Order,
                        };
                        SC.backupScreen[j].ListWheelCount++;

                    }

                    if (control.EveGauge != null)
                    {
                        // BackImage names an Image entry of the same screen, matched by Name in
                        // DrawScreen, which loads that image's file as the gauge background.
                        SC.screens[j].EveGauges[SC.screens[j].EveGaugesCount] = new velrolia.TEveGauge()
                        {
                            OwnerScreen = control.EveGauge.OwnerScreen,
                            Name = control.EveGauge.Name,
                            Left = control.EveGauge.Left,
                            Top = control.EveGauge.Top,
                            Width = control.EveGauge.Width,
                            Height = control.EveGauge.Height,
                            Value = control.EveGauge.Value,
                            Pen_Color = control.EveGauge.Pen_Color,
                            Visible = control.EveGauge.Visible,
                            Active = control.EveGauge.Active,
                            Static = control.EveGauge.Static,
                            Opacity = control.EveGauge.Opacity,
                            NeedleCenterColor = control.EveGauge.NeedleCenterColor,
                            NeedleCenterSize = control.EveGauge.NeedleCenterSize,
                            NeedleX = control.EveGauge.NeedleX,
                            NeedleY = control.EveGauge.NeedleY,
                            NeedleHeight = control.EveGauge.NeedleHeight,
                            NeedleWidth = control.EveGauge.NeedleWidth,
                            MaxValue = control.EveGauge.MaxValue,
                            MinValue = control.EveGauge.MinValue,
                            AngleStart = control.EveGauge.AngleStart,
                            AngleEnd = control.EveGauge.AngleEnd,
                            NoPointer = control.EveGauge.NoPointer,
                            NoBackGround = control.EveGauge.NoBackGround,
                            Tag = control.EveGauge.Tag,
                            Order = control.EveGauge.Order,
                            OnUp = control.EveGauge.OnUp,
                            OnDown = control.EveGauge.OnDown,
                            OnClick = control.EveGauge.OnClick,
                            OnPress = control.EveGauge.OnPress,
                            BackImage = control.EveGauge.BackImage,
                        };
                        SC.screens[j].EveGaugesCount++;

                        //Backup
                        SC.backupScreen[j].EveGauges[SC.backupScreen[j].EveGaugesCount] = new velrolia.TEveGauge()
                        {
                            OwnerScreen = control.EveGauge.OwnerScreen,
                            Name = control.EveGauge.Name,
                            Left = control.EveGauge.Left,
                            Top = control.EveGauge.Top,
                            Width = control.EveGauge.Width,
                            Height = control.EveGauge.Height,
                            Value = control.EveGauge.Value,
                            Pen_Color = control.EveGauge.Pen_Color,
                            Visible = control.EveGauge.Visible,
                            Active = control.EveGauge.Active,
                            Static = control.EveGauge.Static,
                            Opacity = control.EveGauge.Opacity,
                            NeedleCenterColor = control.EveGauge.NeedleCenterColor,
                            NeedleCenterSize = control.EveGauge.NeedleCenterSize,
                            NeedleX = control.EveGauge.NeedleX,
                            NeedleY = control.EveGauge.NeedleY,
                            NeedleHeight = control.EveGauge.NeedleHeight,
                            NeedleWidth = control.EveGauge.NeedleWidth,
                            MaxValue = control.EveGauge.MaxValue,
                            MinValue = control.EveGauge.MinValue,
                            AngleStart = control.EveGauge.AngleStart,
                            AngleEnd = control.EveGauge.AngleEnd,
                            NoPointer = control.EveGauge.NoPointer,
                            NoBackGround = control.EveGauge.NoBackGround,
                            Tag = control.EveGauge.Tag,
                            Order = control.EveGauge.Order,
                            OnUp = control.EveGauge.OnUp,
                            OnDown = control.EveGauge.OnDown,
                            OnClick = control.EveGauge.OnClick,
                            OnPress = control.EveGauge.OnPress,
                            BackImage = control.EveGauge.BackImage

                        };
                        SC.backupScreen[j].EveGaugesCount++;





                    }

                    if (control.ListView != null)
                    {
                        // Header_List and Header_List_Size go as given to the table's column
                        // setup. List_File names a caret-separated data file that DrawScreen loads
                        // through LoadDataFromFile.
                        SC.screens[j].ListView[SC.screens[j].ListViewCount] = new velrolia.TListView()
                        {
                            OwnerScreen = control.ListView.OwnerScreen,
                            Name = control.ListView.Name,
                            Left = control.ListView.Left,
                            Top = control.ListView.Top,
                            Locked = control.ListView.Locked,
                            Enabled = control.ListView.Enabled,
                            Visible = control.ListView.Visible,
                            VisibleDesing = control.ListView.VisibleDesing,
                            Header_BackGround_Color = control.ListView.Header_BackGround_Color,
                            Header_Font_Color = control.ListView.Header_Font_Color,
                            Caption = control.ListView.Caption,
                            Header_Font_Size = control.ListView.Header_Font_Size,
                            Header_Height = control.ListView.Header_Height,
                            Header_List = control.ListView.Header_List,
                            Header_List_Size = control.ListView.Header_List_Size,
                            Header_Type = control.ListView.Header_Type,
                            Grid_Vis = control.ListView.Grid_Vis,
                            Enable_Motion = control.ListView.Enable_Motion,
                            Grid_Font = control.ListView.Grid_Font,
                            Grid_Font_Size = control.ListView.Grid_Font_Size,
                            Grid_Font_Color = control.ListView.Grid_Font_Color,
                            BackGround_Color = control.ListView.BackGround_Color,
                            Selected_Item_Color = control.ListView.Selected_Item_Color,
                            List_File = control.ListView.List_File,
                            Enable_Sort = control.ListView.Enable_Sort,
                            Width = control.ListView.Width,
                            Height = control.ListView.Height,
                            Order = control.ListView.Order

                        };
                        SC.screens[j].ListViewCount++;

                        //Backup
                        SC.backupScreen[j].ListView[SC.backupScreen[j].ListViewCount] = new velrolia.TListView()
                        {
                            OwnerScreen = control.ListView.OwnerScreen,
                            Name = control.ListView.Name,
                            Left = control.ListView.Left,
                            Top = control.ListView.Top,
                            Locked = control.ListView.Locked,
                            Enabled = control.ListView.Enabled,
                            Visible = control.ListView.Visible,
                            VisibleDesing = control.ListView.VisibleDesing,
                            Header_BackGround_Color = control.ListView.Header_BackGround_Color,
                            Header_Font_Color = control.ListView.Header_Font_Color,
                            Caption = control.ListView.Caption,
                            Header_Font_Size = control.ListView.Header_Font_Size,
                            Header_Height = control.ListView.Header_Height,
                            Header_List = control.ListView.Header_List,
                            Header_List_Size = control.ListView.Header_List_Size,
                            Header_Type = control.ListView.Header_Type,
                            Grid_Vis = control.ListView.Grid_Vis,
                            Enable_Motion = control.ListView.Enable_Motion,
                            Grid_Font = control.ListView.Grid_Font,
                            Grid_Font_Size = control.ListView.Grid_Font_Size,
                            Grid_Font_Color = control.ListView.Grid_Font_Color,
                            BackGround_Color = control.ListView.BackGround_Color,
                            Selected_Item_Color = control.ListView.Selected_Item_Color,
                            List_File = control.ListView.List_File,
                            Enable_Sort = control.ListView.Enable_Sort,
                            Width = control.ListView.Width,
                            Height = control.ListView.Height,
                            Order = control.ListView.Order

                        };
                        SC.backupScreen[j].ListViewCount++;


                    }

                    if (control.PicocVariable != null)
                    {

                        // Screen variables get the same conversions as GlobalVarsInit: an empty
                        // Data2 becomes "0", Data3 keeps the invariant-culture double and Data2
                        // keeps its int rounded to the nearest even on halves.
                        if (control.PicocVariable.Data2 == "")
                            control.PicocVariable.Data2 = "0";
                        SC.screens[j].PicocVariables[SC.screens[j].PicocVariablesCount] = new velrolia.TPicocVariable()
                        {
                            Name = control.PicocVariable.Name,
                            Data1 = control.PicocVariable.Data1,
                            Data2 = Convert.ToInt32(Convert.ToDouble(control.PicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture)),
                            Data3 = Convert.ToDouble(control.PicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture),
                            Type = Convert.ToInt32(control.PicocVariable.Type)
                        };
                        SC.screens[j].PicocVariablesCount++;
                        //Backup
                        SC.backupScreen[j].PicocVariables[SC.backupScreen[j].PicocVariablesCount] = new velrolia.TPicocVariable()
                        {
                            Name = control.PicocVariable.Name,
                            Data1 = control.PicocVariable.Data1,
                            Data2 = Convert.ToInt32(Convert.ToDouble(control.PicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture)),
                            Data3 = Convert.ToDouble(control.PicocVariable.Data2, System.Globalization.CultureInfo.InvariantCulture),
                            Type = Convert.ToInt32(control.PicocVariable.Type)
                        };
                        SC.backupScreen[j].PicocVariablesCount++;
                    }

                    if (control.EGraph != null)
                    {
                        // Graph entries fill at most 20 slots per screen. The line colors, grid
                        // sizes and Scale_Offset and Scale_Multiple are what DrawScreen turns into
                        // chart settings.
                        SC.screens[j].Graph[SC.screens[j].GraphCount] = new velrolia.TGraph()
                        {
                            OwnerScreen = control.EGraph.OwnerScreen,
                            Name = control.EGraph.Name,
                            Left = control.EGraph.Left,
                            Top = control.EGraph.Top,
                            Width = control.EGraph.Width,
                            Height = control.EGraph.Height,
                            Locked = control.EGraph.Locked,
                            Visible = control.EGraph.Visible,
                            Grid_Vis = control.EGraph.Grid_Vis,
                            Grid_X_Size = control.EGraph.Grid_X_Size,
                            Grid_Y_Size = control.EGraph.Grid_Y_Size,
                            Align = control.EGraph.Align,
                            Scale_Multiple = control.EGraph.Scale_Multiple,
                            Scale_Tick_Distance = control.EGraph.Scale_Tick_Distance,
                            Scale_Offset = control.EGraph.Scale_Offset,
                            Y_Offset = control.EGraph.Y_Offset,
                            Line_Count = control.EGraph.Line_Count,
                            Line1_Color = control.EGraph.Line1_Color,
                            Line2_Color = control.EGraph.Line2_Color,
                            Line3_Color = control.EGraph.Line3_Color,
                            Line4_Color = control.EGraph.Line4_Color,
                            Header_Font = control.EGraph.Header_Font,
                            Header_Font_Size = control.EGraph.Header_Font_Size,
                            Header_Color = control.EGraph.Header_Color,
                            Header_Label = control.EGraph.Header_Label,
                            Tag = control.EGraph.Tag,
                            Order = control.EGraph.Order,
                            Static = control.EGraph.Static

                        };
                        SC.screens[j].GraphCount++;

                        SC.backupScreen[j].Graph[SC.backupScreen[j].GraphCount] = new velrolia.TGraph()
                        {
                            OwnerScreen = control.EGraph.OwnerScreen,
                            Name = control.EGraph.Name,
                            Left = control.EGraph.Left,
                            Top = control.EGraph.Top,
                            Width = control.EGraph.Width,
                            Height = control.EGraph.Height,
                            Locked = control.EGraph.Locked,
                            Visible = control.EGraph.Visible,
                            Grid_Vis = control.EGraph.Grid_Vis,
                            Grid_X_Size = control.EGraph.Grid_X_Size,
                            Grid_Y_Size = control.EGraph.Grid_Y_Size,
                            Align = control.EGraph.Align,
                            Scale_Multiple = control.EGraph.Scale_Multiple,
                            Scale_Tick_Distance = control.EGraph.Scale_Tick_Distance,
                            Scale_Offset = control.EGraph.Scale_Offset,
                            Y_Offset = control.EGraph.Y_Offset,
                            Line_Count = control.EGraph.Line_Count,
                            Line1_Color = control.EGraph.Line1_Color,
                            Line2_Color = control.EGraph.Line2_Color,
                            Line3_Color = control.EGraph.Line3_Color,
                            Line4_Color = control.EGraph.Line4_Color,
                            Header_Font = control.EGraph.Header_Font,
                            Header_Font_Size = control.EGraph.Header_Font_Size,
                            Header_Color = control.EGraph.Header_Color,
                            Header_Label = control.EGraph.Header_Label,
                            Tag = control.EGraph.Tag,
                            Order = control.EGraph.Order,
                            Static = control.EGraph.Static

                        };
                        SC.backupScreen[j].GraphCount++;
                    }



                }

                // j advances after every file, so slot numbers follow jsFilesArray even for a file
                // that adds nothing to its slot.
                j++;
            }
           
        }

        //Açılan ekranlardaki öğelerin arayüzde gözükmesini sağlayan fonksiyon
        private void DrawScreen(int i)
        {

            // Controller'ları ekleme işlemleri için kullanılan kontrolcüleri oluştur
            for (int z = 0; z < 1000; z++)
            {
                // The enclosing loop runs z over Order values 0 to 999, and each kind's inner loop
                // builds only objects whose Order equals z. Controls of all kinds are thus created
                // and added in ascending Order. An object whose Order lies outside 0..999 is never
                // built, so its control field stays null.
                for (int v = 0; v < SC.screens[i].ImagesCount; v++)
                {
                    // Images whose Name contains _backImage are skipped, so no PictureBox is made
                    // and obj stays null. The visibility loop after the z loop and ChangeScreenSet
                    // skip them for the same reason.
                    if (SC.screens[i].Images[v] != null && SC.screens[i].Images[v].Order == z)
                    {
                        //Eger resim backImage ise kullanmiyor
                        if (SC.screens[i].Images[v].Name != null && SC.screens[i].Images[v].Name.Contains("_backImage"))
                            continue;


                        // Only the file name part of PictureName is used, joined to the project
                        // folder, so pictures must sit directly in that folder.
                        string imageFilePath = SC.ProjectDirectory + Path.GetFileName(SC.screens[i].Images[v].PictureName);


                        int imageWidth = SC.screens[i].Images[v].Width;
                        int imageHeight = SC.screens[i].Images[v].Height;
                        System.Drawing.Image uploadImage = null;


                        string extension = Path.GetExtension(imageFilePath).ToLower();

                        // The extension is lowercased first, so .RAW also matches. A raw file is
                        // read as headerless RGB565 pixels of two bytes each, low byte first, row
                        // by row. Its size comes from the entry's Width and Height, so the file
                        // needs at least Width × Height × 2 bytes: a 100 × 50 image reads 10000
                        // bytes.
                        if (extension == ".raw")
                        {
                            // RAW dosyasını oku
                            byte[] rawData = File.ReadAllBytes(imageFilePath);

                            // Bitmap nesnesi oluştur
                            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imageWidth, imageHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                            // RAW verisini Bitmap'e aktar
                            int rawIndex = 0;
                            for (int y = 0; y < imageHeight; y++)
                            {
                                for (int x = 0; x < imageWidth; x++)
                                {
                                    // RGB565 formatında okuma
                                    ushort pixel = (ushort)(rawData[rawIndex] | (rawData[rawIndex + 1] << 8));

                                    // RGB565'ten ayrıştırma
                                    int r = (pixel >> 11) & 0x1F;
                                    // Red is the top 5 bits, green the middle 6 and blue the low
                                    // 5. For bytes 0x00 then 0xF8 the pixel is 0xF800, which gives
                                    // r = 31, g = 0 and b = 0.
                                    int g = (pixel >> 5) & 0x3F;
                                    int b = pixel & 0x1F;

                                    // 5, 6, 5 bit değerlerini 8 bit'e dönüştürme
                                    r = (r << 3) | (r >> 2);
                                    // Each channel is widened to 8 bits by shifting it left and
                                    // copying its top bits into the freed low bits. So 31 becomes
                                    // 248 | 7 = 255, 16 becomes 128 | 4 = 132, and green 63
                                    // becomes 252 | 3 = 255. With shifting alone, full intensity
                                    // would stop at 248 or 252 instead of 255.
                                    g = (g << 2) | (g >> 4);
                                    b = (b << 3) | (b >> 2);

                                    System.Drawing.Color color = System.Drawing.Color.FromArgb(r, g, b);
                                    // SetPixel writes one pixel per call, so the bitmap is filled
                                    // pixel by pixel in row order.
                                    bitmap.SetPixel(x, y, color);

                                    rawIndex += 2;
                                }
                            }

                            uploadImage = bitmap;
                        }
                        else
                        {
                            // Diğer formatlar için Image.FromFile kullanma

                            uploadImage = System.Drawing.Image.FromFile(imageFilePath);

                        }

                        // Each drawn image gets a new PictureBox in AutoSize mode, so its size
                        // follows the loaded picture rather than the entry's Width and Height. For
                        // raw files the two agree, because the bitmap was built at that size.
                        SC.screens[i].Images[v].obj = new PictureBox();
                        SC.screens[i].Images[v].obj.Image = uploadImage;
                        SC.screens[i].Images[v].obj.SizeMode = PictureBoxSizeMode.AutoSize;
                        SC.screens[i].Images[v].obj.Name = SC.screens[i].Images[v].Name;
                        SC.screens[i].Images[v].obj.Visible = true;
                        // The picture box is placed one pixel up and left of the stored position.
                        // ChangeScreenSet applies the same one-pixel offset when it restores an
                        // image, so the two places must change together.
                        SC.screens[i].Images[v].obj.Location = new System.Drawing.Point(SC.screens[i].Images[v].Left - 1, SC.screens[i].Images[v].Top - 1);

                        // A separate ImageObject per image carries that image's PushPull setting
                        // into its mouse handlers.
                        ImageObject instance = new ImageObject();
                        instance.PushPull = SC.screens[i].Images[v].PushPull;
                        SC.screens[i].Images[v].obj.MouseDown += instance.ImageObject_MouseDown;
                        SC.screens[i].Images[v].obj.MouseUp += instance.ImageObject_MouseUp;

                        // originalImage refers to the same loaded picture that the box shows, so
                        // it stays available even if obj.Image is later replaced.
                        SC.screens[i].Images[v].originalImage = uploadImage;

                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].Images[v].obj);

                        // SetChildIndex moves the control to the position given by Order in the
                        // panel's Controls collection. In Windows Forms that position sets the
                        // control's z-order among its siblings.
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].Images[v].obj, SC.screens[i].Images[v].Order);

                    }

                }



                // This runs after the image loop of the same z, so Images[0].obj has just been
                // built. When the first image read from the file has a PictureName containing
                // back, its picture also becomes the panel's stretched background. The test is
                // case-sensitive and matches anywhere, so background.png and feedback.png both
                // qualify while Back.png does not.
                if (SC.screens[i].ImagesCount > 0&&SC.screens[i].Images[0].Order==z)
                {
                    if ( SC.screens[i].Images[0].PictureName.Contains("back") )
                    {
                        SC.screens[i].workSpace.BackgroundImage = SC.screens[i].Images[0].obj.Image;
                        SC.screens[i].workSpace.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }

                //Bütün butonları oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].ButtonsCount; v++)
                {
                    // Buttons use a flat style with border color and width from PenColor and
                    // PenWidth. Every color field uses the same packed-RGB-to-opaque conversion as
                    // the panel.
                    if (SC.screens[i].Buttons[v] != null && SC.screens[i].Buttons[v].Order == z)
                    {

                        SC.screens[i].Buttons[v].btn = new System.Windows.Forms.Button();
                        SC.screens[i].Buttons[v].btn.Text = SC.screens[i].Buttons[v].Caption;
                        SC.screens[i].Buttons[v].btn.Name = SC.screens[i].Buttons[v].Name;
                        SC.screens[i].Buttons[v].btn.Size = new System.Drawing.Size(SC.screens[i].Buttons[v].Width, SC.screens[i].Buttons[v].Height);
                        SC.screens[i].Buttons[v].btn.Location = new System.Drawing.Point(SC.screens[i].Buttons[v].Left, SC.screens[i].Buttons[v].Top);
                        SC.screens[i].Buttons[v].btn.BackColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Buttons[v].Color)));
                        SC.screens[i].Buttons[v].btn.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Buttons[v].FontColor)));
                        SC.screens[i].Buttons[v].btn.Font = new Font("Roboto", SC.screens[i].Buttons[v].FontHandle, FontStyle.Regular);
                        // PushPullState starts at −1 here, while ChangeScreenSet sets it to 1 when
                        // it restores a non-Static button.
                        SC.screens[i].Buttons[v].PushPullState = -1;

                        // Set the FlatStyle property to Flat
                        SC.screens[i].Buttons[v].btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        SC.screens[i].Buttons[v].btn.FlatAppearance.BorderColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Buttons[v].PenColor)));
                        SC.screens[i].Buttons[v].btn.FlatAppearance.BorderSize = SC.screens[i].Buttons[v].PenWidth;
                        // Each button gets its own ButtonCalledor. Its paint and mouse handlers
                        // read PushPull and the colours set on it below.
                        SC.screens[i].Buttons[v].Obj = new ButtonCalledor();
                        SC.screens[i].Buttons[v].Obj.PushPull = SC.screens[i].Buttons[v].PushPull;
                        SC.screens[i].Buttons[v].Obj.PressFontColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Buttons[v].PressFontColor)));

                        SC.screens[i].Buttons[v].Obj.FontColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Buttons[v].FontColor)));

                        // Paint and both mouse events go to this button's own ButtonCalledor, so
                        // pressed-state drawing and push-pull handling are tracked per button.
                        SC.screens[i].Buttons[v].btn.Paint += new PaintEventHandler(SC.screens[i].Buttons[v].Obj.DynamicButton_Paint);
                        SC.screens[i].Buttons[v].btn.MouseDown += new MouseEventHandler(SC.screens[i].Buttons[v].Obj.DynamicButton_MouseDown);
                        SC.screens[i].Buttons[v].btn.MouseUp += new MouseEventHandler(SC.screens[i].Buttons[v].Obj.DynamicButton_MouseUp);
                        // Buttons take part in the Order-based z-order through SetChildIndex, just
                        // as images do.
                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].Buttons[v].btn);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].Buttons[v].btn, SC.screens[i].Buttons[v].Order);




                    }
                }


                //Bütün Text Box öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].LabelsCount; v++)
                {
                    // The caption is measured with a Graphics made from the form and disposed by
                    // the using block. The label is then 20 percent wider than the measured text
                    // and exactly as tall, so a caption measuring 50 × 18 gives a 60 × 18 label.
                    if (SC.screens[i].Labels[v] != null && SC.screens[i].Labels[v].Order == z)
                    {

                        Font font = new Font("Roboto", SC.screens[i].Labels[v].FontHandle, FontStyle.Regular);
                        SizeF size;
                        using (Graphics g = this.CreateGraphics())
                        {
                            size = g.MeasureString(SC.screens[i].Labels[v].Caption, font);
                        }

                        SC.screens[i].Labels[v].obj = new Label();
                        SC.screens[i].Labels[v].obj.Text = SC.screens[i].Labels[v].Caption;
                        SC.screens[i].Labels[v].obj.Name = SC.screens[i].Labels[v].Name;
                        SC.screens[i].Labels[v].obj.Size = new System.Drawing.Size((int)(size.Width * 1.2), (int)size.Height);
                        SC.screens[i].Labels[v].obj.Location = new System.Drawing.Point(SC.screens[i].Labels[v].Left, SC.screens[i].Labels[v].Top);
                        SC.screens[i].Labels[v].obj.BackColor = Color.Transparent;
                        SC.screens[i].Labels[v].obj.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Labels[v].FontColor)));
                        SC.screens[i].Labels[v].obj.Font = new Font("Roboto", SC.screens[i].Labels[v].FontHandle, FontStyle.Regular);
                        SC.screens[i].Labels[v].obj.TextAlign = ContentAlignment.MiddleCenter;
                        // Visible is an int flag, and only 1 shows the control while any other
                        // value hides it. The same rule is used for every kind below and in
                        // ChangeScreenSet.
                        SC.screens[i].Labels[v].obj.Visible = SC.screens[i].Labels[v].Visible == 1 ? true : false;
                        LabelObject instance = new LabelObject();
                        // A click goes to a per-label LabelObject, while mouse down and up are
                        // forwarded to the same handlers the panel uses, with the label as sender.
                        SC.screens[i].Labels[v].obj.Click += new EventHandler(instance.label_Click);
                        SC.screens[i].Labels[v].obj.MouseDown += (labelSender, e) => { WorkSpace_MouseDown(labelSender, e); };
                        SC.screens[i].Labels[v].obj.MouseUp += (labelSender, e) => { WorkSpace_MouseUp(labelSender, e); };

                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].Labels[v].obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].Labels[v].obj, SC.screens[i].Labels[v].Order);
                    }
                }

                //Bütün LabelBox öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].LabelBoxCount; v++)
                {
                    // LabelBox controls use the stored Width and Height rather than a measured
                    // caption size, so long captions are cut off or wrapped inside the box.
                    if (SC.screens[i].LabelBox[v] != null && SC.screens[i].LabelBox[v].Order == z)
                    {
                        Font fontLabelBox = new Font("Roboto", SC.screens[i].LabelBox[v].FontHandle, FontStyle.Regular);
                        SC.screens[i].LabelBox[v].obj = new Label();
                        SC.screens[i].LabelBox[v].obj.Text = SC.screens[i].LabelBox[v].Caption;
                        SC.screens[i].LabelBox[v].obj.Name = SC.screens[i].LabelBox[v].Name;
                        SC.screens[i].LabelBox[v].obj.Size = new System.Drawing.Size(SC.screens[i].LabelBox[v].Width, SC.screens[i].LabelBox[v].Height);
                        SC.screens[i].LabelBox[v].obj.Location = new System.Drawing.Point(SC.screens[i].LabelBox[v].Left, SC.screens[i].LabelBox[v].Top);
                        SC.screens[i].LabelBox[v].obj.BackColor = Color.Transparent;
                        SC.screens[i].LabelBox[v].obj.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].LabelBox[v].FontColor)));

                        SC.screens[i].LabelBox[v].obj.Font = new Font("Roboto", SC.screens[i].LabelBox[v].FontHandle, FontStyle.Regular);
                        SC.screens[i].LabelBox[v].obj.Visible = SC.screens[i].LabelBox[v].Visible == 1 ? true : false;

                        // Center picks the alignment: 1 is centered, 0 is left and 2 is right,
                        // each centered vertically. Any other value leaves the Label default of
                        // TopLeft.
                        if (SC.screens[i].LabelBox[v].Center == 1)
                            SC.screens[i].LabelBox[v].obj.TextAlign = ContentAlignment.MiddleCenter;
                        else if (SC.screens[i].LabelBox[v].Center == 0)
                            SC.screens[i].LabelBox[v].obj.TextAlign = ContentAlignment.MiddleLeft;
                        else if (SC.screens[i].LabelBox[v].Center == 2)
                            SC.screens[i].LabelBox[v].obj.TextAlign = ContentAlignment.MiddleRight;
                        LabelObject instance = new LabelObject();
                        SC.screens[i].LabelBox[v].obj.Click += new EventHandler(instance.label_Click);
                        SC.screens[i].LabelBox[v].obj.MouseDown += (labelSender, e) => { WorkSpace_MouseDown(labelSender, e); };
                        SC.screens[i].LabelBox[v].obj.MouseUp += (labelSender, e) => { WorkSpace_MouseUp(labelSender, e); };
                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].LabelBox[v].obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].LabelBox[v].obj, SC.screens[i].LabelBox[v].Order);
                    }
                }


                //Bütün Toggle öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].TogglesCount; v++)
                {
                    if (SC.screens[i].Toggles[v] != null && SC.screens[i].Toggles[v].Order == z)
                    {

                        // The toggle gets the first image's picture when that image has a built
                        // picture box, otherwise null.
                        ToggleSwitch toggle = null;


                        // Images[0] is the first image read from the file, whatever its role. Its
                        // obj is null when that image was skipped as _backImage or has an Order
                        // above the current z, and in that case the toggle gets no background
                        // image.
                        if (SC.screens[i]?.Images[0] != null && SC.screens[i].Images.Length > 0 && SC.screens[i].Images[0].obj?.Image != null)
                        {


                            System.Drawing.Image uploadImage = SC.screens[i].Images[0].obj.Image;
                            // The toggle receives the panel and the picture along with its model,
                            // so it can paint its own background to match what lies behind it.
                            toggle = new ToggleSwitch(SC.screens[i].Toggles[v], SC.screens[i].workSpace, uploadImage); // Yeni Toggle öğesi oluşturuluyor

                        }
                        else
                        {
                            toggle = new ToggleSwitch(SC.screens[i].Toggles[v], SC.screens[i].workSpace, null); // Yeni Toggle öğesi oluşturuluyor
                        }

                        toggle.Location = new System.Drawing.Point(SC.screens[i].Toggles[v].Left, SC.screens[i].Toggles[v].Top); // Konumu ayarla
                        toggle.Name = SC.screens[i].Toggles[v].Name;

                        // The control is kept in the model's Obj so later code, such as
                        // ChangeScreenSet, can change it. Active is copied onto it after
                        // construction.
                        SC.screens[i].Toggles[v].Obj = toggle; // `TToggle`'a `ToggleSwitch` objesi atanıyor
                        SC.screens[i].Toggles[v].Obj.Active = SC.screens[i].Toggles[v].Active; // Aktif durumu ayarlanıyor

                        SC.screens[i].workSpace.Controls.Add(toggle); // Çalışma alanına ekleniyor
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].Toggles[v].Obj, SC.screens[i].Toggles[v].Order);
                    }
                }



                //Bütün Eve Slider öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].EveSlidersCount; v++)
                {
                    if (SC.screens[i].EveSliders[v] != null && SC.screens[i].EveSliders[v].Order == z)
                    {
                        // The constructor's first argument is true only for the exact text
                        // horizontal.
                        SliderControl slider = new SliderControl(
                                    SC.screens[i].EveSliders[v].Direction == "horizontal",
                                    SC.screens[i].EveSliders[v].Width,
                                    SC.screens[i].EveSliders[v].Height,
                                    Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveSliders[v].Thumb_Color)))
                                );
                        // The thumb colour is passed to the constructor and then set again through
                        // ThumbColor.
                        slider.ThumbColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveSliders[v].Thumb_Color)));
                        slider.ColorBefore = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveSliders[v].BackGround_Color)));
                        slider.TrackBarColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveSliders[v].Color)));
                        // Orientation is then set from the same field, and only the exact text
                        // vertical gives Vertical. Any other text gives Horizontal.
                        slider.Orientation = (SC.screens[i].EveSliders[v].Direction == "vertical") ? SliderControl.SliderOrientation.Vertical : SliderControl.SliderOrientation.Horizontal;
                        slider.Location = new System.Drawing.Point(SC.screens[i].EveSliders[v].Left, SC.screens[i].EveSliders[v].Top);
                        slider.Size = new System.Drawing.Size(SC.screens[i].EveSliders[v].Width, SC.screens[i].EveSliders[v].Height);
                        slider.ObjectName = SC.screens[i].EveSliders[v].Name;
                        // Value is set before Range here.
                        slider.Value = SC.screens[i].EveSliders[v].Value;
                        slider.Range = SC.screens[i].EveSliders[v].Range;


                        // When the first image has a picture, the slider gets the part of it under
                        // its own rectangle. The crop uses the slider's Location and Size as
                        // source pixel coordinates, so a slider at (100, 50) with size 200 × 30
                        // takes pixels 100..299 across and 50..79 down. This matches the screen
                        // only when that picture is drawn unscaled from the panel's top-left
                        // corner.
                        if (SC.screens[i]?.Images[0] != null && SC.screens[i].Images.Length > 0 && SC.screens[i].Images[0].obj?.Image != null)
                        {
                            System.Drawing.Image backgroundImageOriginal = SC.screens[i].Images[0].obj.Image;
                            Rectangle cropArea = new Rectangle(slider.Location.X, slider.Location.Y, slider.Width, slider.Height);

                            System.Drawing.Bitmap croppedImage = new System.Drawing.Bitmap(cropArea.Width, cropArea.Height);
                            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(croppedImage))
                            {
                                graphics.DrawImage(backgroundImageOriginal, new Rectangle(0, 0, croppedImage.Width, croppedImage.Height), cropArea, GraphicsUnit.Pixel);
                            }

                            // Kırpılmış resmi backgroundSliderImage olarak atayın
                            slider.BackgroundSliderImage = croppedImage;
                            // Stretch layout scales the cropped piece to the slider's size; since
                            // the crop already has that size, it is drawn one to one.
                            slider.BackgroundSliderImageLayout = ImageLayout.Stretch; 
                        }


                        SC.screens[i].EveSliders[v].Obj = slider;
                        SC.screens[i].EveSliders[v].Obj.Active = SC.screens[i].EveSliders[v].Active;
                        // Value is assigned once more after Active is set.
                        slider.Value = SC.screens[i].EveSliders[v].Value;

                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].EveSliders[v].Obj);
                        // Sliders take their place in the Order-based z-order like every other
                        // kind.
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].EveSliders[v].Obj, SC.screens[i].EveSliders[v].Order);
                    }
                }

                //Bütün Eve Progress Bar öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].EveProgressBarsCount; v++)
                {

                    if (SC.screens[i].EveProgressBars[v] != null && SC.screens[i].EveProgressBars[v].Order == z)
                    {

                        // Each bar is a new RoundedProgressBar configured from its model. Its
                        // colors are converted from packed RGB to opaque colors like the other
                        // kinds.
                        RoundedProgressBar progressBar = new RoundedProgressBar();
                        progressBar.Location = new System.Drawing.Point(SC.screens[i].EveProgressBars[v].Left, SC.screens[i].EveProgressBars[v].Top);
                        progressBar.Size = new System.Drawing.Size(SC.screens[i].EveProgressBars[v].Width, SC.screens[i].EveProgressBars[v].Height);
                        progressBar.Value = SC.screens[i].EveProgressBars[v].Value;
                        progressBar.Name = SC.screens[i].EveProgressBars[v].Name;


                        if (SC.screens[i]?.Images[0] != null && SC.screens[i].Images.Length > 0 && SC.screens[i].Images[0].obj?.Image != null)
                        {
                            // The whole first-image picture is passed, and ImageOffset, set just
                            // below, gives the bar's position within the panel.
                            progressBar.PanelBackgroundImage = SC.screens[i].Images[0].obj.Image;
                        }
                        progressBar.ImageOffset = progressBar.Location;
                        progressBar.Style = SC.screens[i].EveProgressBars[v].Style;
                        // Flat is 1 for true and anything else for false.
                        progressBar.Flat = SC.screens[i].EveProgressBars[v].Flat == 1 ? true : false;
                        progressBar.direction = SC.screens[i].EveProgressBars[v].direction;
                        progressBar.Range = SC.screens[i].EveProgressBars[v].Range;

                        progressBar.Font_Color = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveProgressBars[v].Font_Color)));
                        progressBar.Font_Size = SC.screens[i].EveProgressBars[v].FontSize;
                        progressBar.BorderColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveProgressBars[v].BorderColor)));
                        progressBar.BorderSize = SC.screens[i].EveProgressBars[v].BorderSize;
                        progressBar.BackgroundColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveProgressBars[v].BackGround_Color)));
                        progressBar.FillColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveProgressBars[v].Color)));

                        SC.screens[i].EveProgressBars[v].Obj = progressBar;

                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].EveProgressBars[v].Obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].EveProgressBars[v].Obj, SC.screens[i].EveProgressBars[v].Order);





                    }

                }

                //Bütün ListWheel öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].ListWheelCount; v++)
                {

                    if (SC.screens[i].ListWheel[v] != null && SC.screens[i].ListWheel[v].Order == z)
                    {

                        // The list file is looked up by bare name in the project folder. When it
                        // does not exist, the wheel keeps the items it was constructed with.
                        ListWheelControl listWheel = new ListWheelControl
                        {
                            Size = new System.Drawing.Size(SC.screens[i].ListWheel[v].Width, SC.screens[i].ListWheel[v].Height),
                            Location = new System.Drawing.Point(SC.screens[i].ListWheel[v].Left, SC.screens[i].ListWheel[v].Top)
                        };
                        listWheel.ListWheelFont = new Font("Roboto", SC.screens[i].ListWheel[v].FontHandle, FontStyle.Regular);
                        // Dosya adı ve dosyanın bulunduğu dizini belirleyin
                        string fileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[i].ListWheel[v].List_File);
                        listWheel.backColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].ListWheel[v].BackgroundColor)));
                        // Dosya yolunu oluşturun
                        if (File.Exists(fileName))
                        {
                            // Dosyadaki satırları oku
                            List<string> items = ReadItemsFromFile(fileName);

                            // Eğer dosya başarıyla okunduysa items listesine ekleyin
                            if (items != null)
                            {
                                // ReadItemsFromFile never returns null, so after a read error the
                                // wheel gets an empty list.
                                listWheel.Items = items;
                                listWheel.ListWheelFont = new Font("Roboto", SC.screens[i].ListWheel[v].FontHandle, FontStyle.Regular);

                            }
                        }

                        SC.screens[i].ListWheel[v].Obj = listWheel;
                        // Active and visibility are applied after the items, and the control then
                        // joins the panel in Order position.
                        SC.screens[i].ListWheel[v].Obj.Active = SC.screens[i].ListWheel[v].Active;
                        SC.screens[i].ListWheel[v].Obj.Visible = SC.screens[i].ListWheel[v].Visible == 1 ? true : false;
                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].ListWheel[v].Obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].ListWheel[v].Obj, SC.screens[i].ListWheel[v].Order);

                    }

                }

                //Bütün Eve Gauge öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].EveGaugesCount; v++)
                {
                    // backgroundImage is reset for each gauge, so a gauge with no matching image
                    // gets none rather than the previous gauge's picture.
                    System.Drawing.Image backgroundImage = null;
                    if (SC.screens[i].EveGauges[v] != null && SC.screens[i].EveGauges[v].Order == z)
                    {

                        //arkaplan resim isimi bakılıyor
                        if (SC.screens[i].EveGauges[v].BackImage != "")
                        {
                            // Every image of the screen is searched by Name, including _backImage
                            // ones that got no picture box, and the file is loaded again here.
                            // When several images share the name, the last match wins.
                            for (int vv = 0; vv < SC.screens[i].ImagesCount; vv++)

                            {
                                if (SC.screens[i].Images[vv].Name == SC.screens[i].EveGauges[v].BackImage)
                                {
                                    string imageFilePath = SC.ProjectDirectory + Path.GetFileName(SC.screens[i].Images[vv].PictureName);


                                    int imageWidth = SC.screens[i].Images[vv].Width;
                                    int imageHeight = SC.screens[i].Images[vv].Height;
                                    System.Drawing.Image uploadImage = null;


                                    string extension = Path.GetExtension(imageFilePath).ToLower();

                                    // The RGB565 decoding here is the same as in the image loop
                                    // above, so the two copies must stay in step.
                                    if (extension == ".raw")
                                    {
                                        // RAW dosyasını oku
                                        byte[] rawData = File.ReadAllBytes(imageFilePath);

                                        // Bitmap nesnesi oluştur
                                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(imageWidth, imageHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                                        // RAW verisini Bitmap'e aktar
                                        int rawIndex = 0;
                                        for (int y = 0; y < imageHeight; y++)
                                        {
                                            for (int x = 0; x < imageWidth; x++)
                                            {
                                                // RGB565 formatında okuma
                                                ushort pixel = (ushort)(rawData[rawIndex] | (rawData[rawIndex + 1] << 8));

                                                // RGB565'ten ayrıştırma
                                                int r = (pixel >> 11) & 0x1F;
                                                int g = (pixel >> 5) & 0x3F;
                                                int b = pixel & 0x1F;

                                                // 5, 6, 5 bit değerlerini 8 bit'e dönüştürme
                                                r = (r << 3) | (r >> 2);
                                                g = (g << 2) | (g >> 4);
                                                b = (b << 3) | (b >> 2);

                                                System.Drawing.Color color = System.Drawing.Color.FromArgb(r, g, b);
                                                bitmap.SetPixel(x, y, color);

                                                rawIndex += 2;
                                            }
                                        }

                                        uploadImage = bitmap;
                                    }
                                    else
                                    {
                                        // Diğer formatlar için Image.FromFile kullanma
                                        uploadImage = System.Drawing.Image.FromFile(imageFilePath);
                                    }
                                    // The loaded picture becomes the gauge's BackgroundImage. No
                                    // picture box is made for it here.
                                    backgroundImage = uploadImage;
                                }
                            }
                        }

                        // NeedleColor is fixed to blue. The file's Pen_Color and NeedleCenterColor
                        // go to penColor and needleCenterColor through the usual opaque
                        // conversion.
                        GaugeControl gaugeDisplay = new GaugeControl
                        {
                            Location = new System.Drawing.Point(SC.screens[i].EveGauges[v].Left, SC.screens[i].EveGauges[v].Top),
                            Size = new System.Drawing.Size(SC.screens[i].EveGauges[v].Width, SC.screens[i].EveGauges[v].Height),
                            Value = SC.screens[i].EveGauges[v].Value,
                            NeedleColor = Color.Blue,
                            NeedleX = SC.screens[i].EveGauges[v].NeedleX,
                            NeedleY = SC.screens[i].EveGauges[v].NeedleY,
                            maxValue = SC.screens[i].EveGauges[v].MaxValue,
                            minValue = SC.screens[i].EveGauges[v].MinValue,
                            angleend = SC.screens[i].EveGauges[v].AngleEnd,
                            anglestart = SC.screens[i].EveGauges[v].AngleStart,
                            needleHeight = SC.screens[i].EveGauges[v].NeedleHeight,
                            needleWidth = SC.screens[i].EveGauges[v].NeedleWidth,
                            needleCenterColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveGauges[v].NeedleCenterColor))),
                            needleCenterSize = SC.screens[i].EveGauges[v].NeedleCenterSize,
                            penColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].EveGauges[v].Pen_Color))),
                            BackgroundImage = backgroundImage

                        };

                        // The gauge is kept in Obj so that ChangeScreenSet can later reset its
                        // value, position, size and colors.
                        SC.screens[i].EveGauges[v].Obj = gaugeDisplay;
                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].EveGauges[v].Obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].EveGauges[v].Obj, SC.screens[i].EveGauges[v].Order);

                    }
                }

                //Bütün ListView öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].ListViewCount; v++)
                {

                    if (SC.screens[i].ListView[v] != null && SC.screens[i].ListView[v].Order == z)
                    {


                        // The table's inner area is placed at 0,0 with the control's full size, so
                        // it fills the control.
                        TableUserControl table = new TableUserControl();
                        table.Location = new System.Drawing.Point(SC.screens[i].ListView[v].Left, SC.screens[i].ListView[v].Top);
                        table.Size = new System.Drawing.Size(SC.screens[i].ListView[v].Width, SC.screens[i].ListView[v].Height); // Tablo boyutunu ayarlayın

                        table.SetTableLocationAndSize(0, 0, SC.screens[i].ListView[v].Width, SC.screens[i].ListView[v].Height);



                        // Sütun isimlerini belirleme
                        string columnNames = SC.screens[i].ListView[v].Header_List;
                        // Column names come from the header string as stored, and the column
                        // widths from Header_List_Size.
                        table.SetColumnNamesFromString(columnNames);
                        table.SetColumnWidths(SC.screens[i].ListView[v].Header_List_Size);

                        // This call sets fixed colors first. SetHeaderAndCellStyle then passes the
                        // file's header and grid colors and fonts, with a white cell background.
                        table.SetHeaderAndCellColors(Color.Blue, Color.White, Color.LightGray, Color.Black);
                        table.SetHeaderHeight(40); // Başlık yüksekliğini ayarlayın (örneğin 40)

                        table.SetHeaderAndCellStyle(Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].ListView[v].Header_BackGround_Color))), //Arka Renk
                                               Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].ListView[v].Header_Font_Color))),                           //Yazı Renk
                                               new System.Drawing.Font("Roboto", SC.screens[i].ListView[v].Header_Font_Size, System.Drawing.FontStyle.Bold),                      //Yazı boyutu
                                               Color.White,                                                                                                                             //alt arka renk hücre
                                               Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].ListView[v].Grid_Font_Color))),                                    //Yazı Renk Hücre
                                               new System.Drawing.Font("Roboto", SC.screens[i].ListView[v].Grid_Font_Size));                                                     //Font hücre

                        // Dinamik olarak satır ekleme

                        if (File.Exists(SC.ProjectDirectory + Path.GetFileName(SC.screens[i].ListView[v].List_File)))
                        {
                            // Rows come from the caret-separated file. If reading fails partway,
                            // the table receives the rows read before the error.
                            List<List<string>> dataList = LoadDataFromFile(SC.ProjectDirectory + Path.GetFileName(SC.screens[i].ListView[v].List_File));

                            table.AddDynamicRows(dataList);

                        }

                        // The table's Name is set through Obj so that code searching by control
                        // name can find it.
                        SC.screens[i].ListView[v].Obj = table;
                        SC.screens[i].ListView[v].Obj.Name = SC.screens[i].ListView[v].Name;



                        SC.screens[i].workSpace.Controls.Add(table);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].ListView[v].Obj, SC.screens[i].ListView[v].Order);


                    }
                }

                //Bütün Graph öğelerini oluşturan fonksiyon
                for (int v = 0; v < SC.screens[i].GraphCount; v++)
                {

                    // IsCreated stops a graph from being built twice if DrawScreen runs again for
                    // the same screen.
                    if (SC.screens[i].Graph[v] != null && SC.screens[i].Graph[v].IsCreated == 0 && SC.screens[i].Graph[v].Order == z)
                    {
                        // SuspendLayout and ResumeLayout bracket the chart setup, so the panel
                        // lays out once after the graph is added instead of after each change.
                        SC.screens[i].workSpace.SuspendLayout();

                        // Every graph gets its own GraphControl, and the form field only ever
                        // holds the most recent one.
                        graphControl = new GraphControl();

                        // Grafik çizgisi sayısını belirleyin

                        graphControl.SetLineCount(SC.screens[i].Graph[v].Line_Count);



                        // Her çizginin rengini ayarlayın

                        graphControl.SetLineColor(0, Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Graph[v].Line1_Color))));
                        // All four line colors are set whatever Line_Count says, so up to four
                        // series have colors ready.
                        graphControl.SetLineColor(1, Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Graph[v].Line2_Color))));
                        graphControl.SetLineColor(2, Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Graph[v].Line3_Color))));
                        graphControl.SetLineColor(3, Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.screens[i].Graph[v].Line4_Color))));



                        // Grid_X_Size and Grid_Y_Size set the grid spacing, and
                        // Scale_Tick_Distance sets the Y tick step.
                        graphControl.XAxisInterval = SC.screens[i].Graph[v].Grid_X_Size; // Grid Aralığı değerleri Eve dan
                        graphControl.YAxisGridSize = SC.screens[i].Graph[v].Grid_Y_Size; // Grid Aralığı değerleri Eve dan

                        graphControl.YAxisInterval = SC.screens[i].Graph[v].Scale_Tick_Distance;
                        // The X axis always spans 0 to 10, whatever the graph's width.
                        graphControl.XAxisMinimum = 0; // X Ekseni başlangıç değeri 
                        graphControl.XAxisMaximum = 10;  // X Ekseni bitiş değeri
                        //Y ekseninin alt ve üst değerleri hesaplamaları

                        //Y Ekseni alt noktası
                        graphControl.YAxisMinimum = (0 - SC.screens[i].Graph[v].Scale_Offset) * SC.screens[i].Graph[v].Scale_Multiple; //Scale_Offset ve Scale_Multiple değerlerine 0 dan Yükseklik değeri
                        // The Y range maps the graph's pixel height through Scale_Offset and
                        // Scale_Multiple. With Height 200, Scale_Offset 50 and Scale_Multiple 2,
                        // the minimum is (0 − 50) × 2 = −100 and the maximum is (200 − 50) × 2 =
                        // 300.
                        graphControl.YAxisMaximum = (SC.screens[i].Graph[v].Height - SC.screens[i].Graph[v].Scale_Offset) * SC.screens[i].Graph[v].Scale_Multiple; //Scale_Offset ve Scale_Multiple değerlerine 0 dan Yükseklik değeri

                        // Grafik Kontrolünü manuel olarak ekleme

                        graphControl.Location = new System.Drawing.Point(SC.screens[i].Graph[v].Left, SC.screens[i].Graph[v].Top);
                        graphControl.Size = new System.Drawing.Size(SC.screens[i].Graph[v].Width, SC.screens[i].Graph[v].Height);


                        // SetChartSize gets the same size as the control, and RefreshGraphSettings
                        // then applies everything set above.
                        graphControl.SetChartSize(SC.screens[i].Graph[v].Width, SC.screens[i].Graph[v].Height);
                        // Grid_Vis uses the same rule as Visible: only 1 shows the grid.
                        graphControl.GridVisible = SC.screens[i].Graph[v].Grid_Vis == 1 ? true : false;

                        graphControl.RefreshGraphSettings(); // Ayarları yenileyin


                        SC.screens[i].Graph[v].Obj = graphControl;
                        // The chart is reachable through the model's Obj, which ChangeScreenSet
                        // uses to clear its series.
                        SC.screens[i].Graph[v].Obj.Name = SC.screens[i].Graph[v].Name;

                        // Kontrolü form üzerinde gösterin (örneğin panel üzerinde)
                        SC.screens[i].workSpace.Controls.Add(SC.screens[i].Graph[v].Obj);
                        SC.screens[i].workSpace.Controls.SetChildIndex(SC.screens[i].Graph[v].Obj, SC.screens[i].Graph[v].Order);


                        SC.screens[i].workSpace.ResumeLayout();

                        // Marking the graph as built makes a later DrawScreen call for this screen
                        // skip it. The other kinds have no such guard and would be built again.
                        SC.screens[i].Graph[v].IsCreated = 1;


                    }
                }



            }


            //Bütün Resim öğelerinin görünürlügünü kontrol eden fonksiyon
            for (int v = 0; v < SC.screens[i].ImagesCount; v++)
            {
                // Once all z passes are done, visibility is applied from the Visible flags of
                // images, sliders, toggles and graphs. These loops expect every counted object,
                // other than _backImage images, to have been built, which needs its Order to lie
                // in 0..999.
                if (SC.screens[i].Images[v].Name != null && SC.screens[i].Images[v].Name.Contains("_backImage"))
                    continue;
                SC.screens[i].Images[v].obj.Visible = SC.screens[i].Images[v].Visible == 1 ? true : false;
            }

            //Bütün EveSlider öğelerinin görünürlügünü kontrol eden fonksiyon
            for (int v = 0; v < SC.screens[i].EveSlidersCount; v++)
            {
                // Slider visibility is applied here, after the control already exists, rather than
                // while it is being built.
                SC.screens[i].EveSliders[v].Obj.Visible = SC.screens[i].EveSliders[v].Visible == 1 ? true : false;
            }

            //Bütün Toggle öğelerinin görünürlügünü kontrol eden fonksiyon
            for (int v = 0; v < SC.screens[i].TogglesCount; v++)
            {
                // Toggles, like sliders, get their visibility only at this point.
                SC.screens[i].Toggles[v].Obj.Visible = SC.screens[i].Toggles[v].Visible == 1 ? true : false;
            }

            //Bütün Graph öğelerinin görünürlügünü kontrol eden fonksiyon
            for (int v = 0; v < SC.screens[i].GraphCount; v++)
            {
                // Graph controls get their visibility from the model flag.
                SC.screens[i].Graph[v].Obj.Visible = SC.screens[i].Graph[v].Visible == 1 ? true : false;
            }



            //workspace
            if (SC.screens[i]?.Images[0] != null && SC.screens[i].Images[0].PictureName.Contains("back"))
            {
                // When the first image is a background picture, its own picture box goes to the
                // back of the panel so that every other control draws over it.
                SC.screens[i].Images[0].obj.SendToBack();
            }





        }

        // Genişlik ve Yükseklik'e göre yazı boyutlarını hesaplayan fonk
        public SizeF GetTextSize(string text, int fontSize, int i, int j)
        {

            // Measures text the same way labels are sized, with a Graphics from the form that is
            // disposed after use. The result is the raw measured size, without the 20 percent that
            // labels add.
            Font fontLabel = new Font("Roboto", fontSize, FontStyle.Regular); // Font'ı istediğiniz gibi değiştirin
            SizeF size;
            using (System.Drawing.Graphics g = this.CreateGraphics())
            {
                size = g.MeasureString(text, fontLabel);
            }

            return size;
        }

        #endregion InivelroLia

        private void button1_Click(object sender, EventArgs e)
        {

            // Screen 1 is the second entry in files.ini order. ChangeScreenSet runs its OnStart
            // script; both indices are equal afterwards, so timer1_ScreenChange_Tick does not
            // repeat the switch.
            SC.CurrenvelroLia = 1;
            ChangeScreenSet();
            SC.CurrenvelroLiaOld = SC.CurrenvelroLia;
        }

        /// <summary>
        /// Reads Screen1.js from the process's working directory, not from SC.ProjectDirectory,
        /// into a local root that hides the form's field, and prints three fields per entry to the
        /// console.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // JSON dosyasının yolu
            string filePath = "Screen1.js";
            // JSON dosyasını okuma
            string jsonData = File.ReadAllText(filePath);

            // JSON verisini C# nesnesine dönüştürme
            screenjson.Root root = JsonConvert.DeserializeObject<screenjson.Root>(jsonData);


            // Formun içindeki tüm öğeleri dön
            foreach (var control in root.CalleDorFormSave.Controls)
            {
                if (control.Screen != null)
                {
                    Console.WriteLine($"Screen BgColor: {control.Screen.BgColor}");
                }
                if (control.Timer != null)
                {
                    Console.WriteLine($"Timer Interval: {control.Timer.Interval}");
                }
                if (control.Button != null)
                {
                    Console.WriteLine($"Button Caption: {control.Button.Caption}");
                }

            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Sends the current screen's first picture box to the back, as DrawScreen does for a
            // background image.
            SC.screens[SC.CurrenvelroLia].Images[0].obj.SendToBack();
        }

        /// <summary>
        /// Reads sd//files.ini relative to the working directory and prints every .js name, without
        /// the exclusions that Read_Files_ini applies. The local jsFilesArray hides the form's
        /// field, which stays unchanged.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // INI dosyasının tam yolu
            string filePath = "sd//files.ini";

            // .js dosyalarını saklamak için bir liste oluştur
            List<string> jsFiles = new List<string>();

            // Satırları oku ve dosya adlarını listeye ekle
            string[] lines = File.ReadAllLines(filePath);
            foreach (string line in lines)
            {
                if (line.EndsWith(".js"))
                {
                    string fileName = Path.GetFileName(line);
                    jsFiles.Add(fileName); // Listeye ekle
                }
            }

            // Dosya adlarını yazdır
            Console.WriteLine("Bulunan .js dosyaları (klasör dizini olmadan):");
            foreach (string fileName in jsFiles)
            {
                Console.WriteLine(fileName);
            }

            // Listeyi bir array'e çevir
            string[] jsFilesArray = jsFiles.ToArray();

            // Array'deki .js dosyalarını yazdır
            Console.WriteLine("\nArray'deki .js dosyaları:");
            foreach (string fileName in jsFilesArray)
            {
                Console.WriteLine(fileName);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // init_screens needs the SC arrays that Form_Init allocates. Only screen 0 is drawn
            // here.
            init_screens();
            DrawScreen(0);
        }

        // Screen Değiştirildiğinde çağrılan fonksiyon
        public void ChangeScreenSet()
        {

            //Mevcut Screenin Timerlarını kapatma

            if (SC.screens[SC.CurrenvelroLiaOld]?.Timers != null)
            {
                // The outgoing screen's timers are stopped and disposed by walking the whole
                // 500-slot array with null checks. obj is cleared so the next visit to that screen
                // creates fresh timers.
                for (int i = 0; i < SC.screens[SC.CurrenvelroLiaOld].Timers.Length; i++)
                {
                    var timer = SC.screens[SC.CurrenvelroLiaOld].Timers[i]?.obj;
                    if (timer != null)
                    {
                        timer.Stop();
                        timer.Dispose();
                        SC.screens[SC.CurrenvelroLiaOld].Timers[i].obj = null; // Timer objesini sıfırlama
                    }
                }
            }

            // Tüm screen workspace gorünemez yapma

            for (int i = 0; i < SC.screens.Length; i++)
            {
                // All panels are hidden first and then only the current one is shown. This leaves
                // a single visible panel however many switches came before.
                if (SC.screens[i] != null)
                    SC.screens[i].workSpace.Visible = false;

            }


            // Seçili screen workspace gorünür yapma

            SC.screens[SC.CurrenvelroLia].workSpace.Visible = true;

            //Local Timerları çalıştırma
            if (SC.screens[SC.CurrenvelroLia]?.Timers != null)
            {
                // Each local timer of the new screen gets a 50 ms form timer unless it already has
                // one. The count field is not reset here, so a timer resumes from the count it had
                // when the screen was left.
                for (int i = 0; i < SC.screens[SC.CurrenvelroLia].TimersCount; i++)
                {
                    if (SC.screens[SC.CurrenvelroLia].Timers[i]?.obj == null)
                    {
                        Timer localTimer = new Timer()
                        {
                            Interval = 50
                        };

                        // Lambda ifadesi ile timer nesnesi ve Name özelliğini belirleme
                        int screenIndex = SC.CurrenvelroLia; // Capture edilen değişkenler için yerel bir kopya oluşturuluyor
                        // These copies fix the screen and timer the lambda refers to. The loop
                        // variable and CurrenvelroLia both change later.
                        int timerIndex = i;
                        // The handler looks up the timer's Name when it fires, and TimerLocal_Tick
                        // then searches the current screen for that name.
                        localTimer.Tick += (sender, e) => TimerLocal_Tick(sender, e, SC.screens[screenIndex].Timers[timerIndex].Name);

                        // Timers start only now, when the screen is shown, and are stopped again
                        // by the next switch away from it.
                        localTimer.Start();

                        // Timer objesini Timers dizisine kaydediyoruz
                        SC.screens[screenIndex].Timers[timerIndex].obj = localTimer;
                    }
                }
            }

            // For every non-Static label, both the live model and its Label control are reset from
            // backupScreen. Changes that scripts made the last time the screen was shown are
            // undone, while Static labels keep them. The size is measured from the backup caption
            // as in DrawScreen.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].LabelsCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Labels[i].Static == 0)
                {
                    Font font = new Font("Roboto", SC.backupScreen[SC.CurrenvelroLia].Labels[i].FontHandle, FontStyle.Regular);
                    SizeF size;
                    using (Graphics g = this.CreateGraphics())
                    {
                        size = g.MeasureString(SC.backupScreen[SC.CurrenvelroLia].Labels[i].Caption, font);
                    }

                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.Text = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Caption;
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.Size = new System.Drawing.Size((int)(size.Width * 1.2), (int)size.Height);
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].Labels[i].Left, SC.backupScreen[SC.CurrenvelroLia].Labels[i].Top);
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.BackColor = Color.Transparent;
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Labels[i].FontColor)));
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.Font = font;
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.TextAlign = ContentAlignment.MiddleCenter;
                    SC.screens[SC.CurrenvelroLia].Labels[i].obj.Visible = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Visible == 1 ? true : false;


                    // The live model is updated as well as the control, so later code reading the
                    // model sees the restored values.
                    SC.screens[SC.CurrenvelroLia].Labels[i].Caption = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Caption;
                    SC.screens[SC.CurrenvelroLia].Labels[i].Top = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Top;
                    SC.screens[SC.CurrenvelroLia].Labels[i].Left = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Left;
                    SC.screens[SC.CurrenvelroLia].Labels[i].Width = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Width;
                    SC.screens[SC.CurrenvelroLia].Labels[i].Height = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Height;
                    SC.screens[SC.CurrenvelroLia].Labels[i].FontColor = SC.backupScreen[SC.CurrenvelroLia].Labels[i].FontColor;
                    SC.screens[SC.CurrenvelroLia].Labels[i].FontHandle = SC.backupScreen[SC.CurrenvelroLia].Labels[i].FontHandle;
                    SC.screens[SC.CurrenvelroLia].Labels[i].Visible = SC.backupScreen[SC.CurrenvelroLia].Labels[i].Visible;
                    SC.screens[SC.CurrenvelroLia].Labels[i].ActiveObject = SC.backupScreen[SC.CurrenvelroLia].Labels[i].ActiveObject;
                }

            }

            // LabelBox restore follows the label pattern but uses the backup's fixed Width and
            // Height. Alignment is recomputed from the live Center, which itself is not restored.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].LabelBoxCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].LabelBox[i].Static == 0)
                {
                    Font font = new Font("Roboto", SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].FontHandle, FontStyle.Regular);

                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.Text = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Caption;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.Size = new System.Drawing.Size(SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Width, SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Height);
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Left, SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Top);
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.BackColor = Color.Transparent;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].FontColor)));

                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.Font = font;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.Visible = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Visible == 1 ? true : false;

                    if (SC.screens[SC.CurrenvelroLia].LabelBox[i].Center == 1)
                        SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.TextAlign = ContentAlignment.MiddleCenter;
                    else if (SC.screens[SC.CurrenvelroLia].LabelBox[i].Center == 0)
                        SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.TextAlign = ContentAlignment.MiddleLeft;
                    else if (SC.screens[SC.CurrenvelroLia].LabelBox[i].Center == 2)
                        SC.screens[SC.CurrenvelroLia].LabelBox[i].obj.TextAlign = ContentAlignment.MiddleRight;


                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Caption = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Caption;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Top = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Top;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Left = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Left;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Width = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Width;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Height = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Height;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].FontColor = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].FontColor;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].FontHandle = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].FontHandle;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].Visible = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].Visible;
                    SC.screens[SC.CurrenvelroLia].LabelBox[i].ActiveObject = SC.backupScreen[SC.CurrenvelroLia].LabelBox[i].ActiveObject;
                }

            }

            // Non-Static buttons get their text, name, size, position, colors, font, visibility
            // and flat border back from the backup. The ButtonCalledor's selectedButton is
            // cleared, and Invalidate makes the button repaint with the restored values.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ButtonsCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Buttons[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Text = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Caption;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Name = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Name;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new System.Drawing.Size(SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Width, SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Height);
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Left, SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Top);
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.BackColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Color)));
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Buttons[i].FontColor)));
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font = new Font("Roboto", SC.backupScreen[SC.CurrenvelroLia].Buttons[i].FontHandle, FontStyle.Regular);
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Visible == 1 ? true : false;
                    // Set the FlatStyle property to Flat
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.FlatAppearance.BorderColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Buttons[i].PenColor)));
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.FlatAppearance.BorderSize = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].PenWidth;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Obj.selectedButton = null;

                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Invalidate();

                    // The model fields are restored after the control, including the press colors,
                    // PushPull and ActiveObject that the button's handlers read.
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Caption = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Caption;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Width = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Width;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Height = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Height;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Left = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Left;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Top = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Top;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Visible = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Visible;

                    SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].PressColor;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].PressColorTo;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].Color = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].Color;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].ColorTo;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].FontColor = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].FontColor;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].FontHandle = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].FontHandle;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].PushPull = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].PushPull;
                    SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject = SC.backupScreen[SC.CurrenvelroLia].Buttons[i].ActiveObject;
                    // Restored buttons get PushPullState 1, whereas DrawScreen starts them at −1.
                    SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState = 1;



                }

            }



            // _backImage images are skipped because they have no picture box. The remaining
            // non-Static images get back their visibility, active flag and position, with the same
            // one-pixel offset DrawScreen uses.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ImagesCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Images[i].Name != null && SC.screens[SC.CurrenvelroLia].Images[i].Name.Contains("_backImage"))
                    continue;



                if (SC.screens[SC.CurrenvelroLia].Images[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].Images[i].obj.Visible = SC.backupScreen[SC.CurrenvelroLia].Images[i].Visible == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].Images[i].obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].Images[i].Left - 1, SC.backupScreen[SC.CurrenvelroLia].Images[i].Top - 1);
                    SC.screens[SC.CurrenvelroLia].Images[i].ActiveObject = SC.backupScreen[SC.CurrenvelroLia].Images[i].ActiveObject;
                    SC.screens[SC.CurrenvelroLia].Images[i].Left = SC.backupScreen[SC.CurrenvelroLia].Images[i].Left;
                    SC.screens[SC.CurrenvelroLia].Images[i].Top = SC.backupScreen[SC.CurrenvelroLia].Images[i].Top;
                    SC.screens[SC.CurrenvelroLia].Images[i].Visible = SC.backupScreen[SC.CurrenvelroLia].Images[i].Visible;
                }
            }



            // Non-Static toggles get position, visibility, colors, Active and their on or off
            // state back. isOn follows the backup State, where 1 means on.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].TogglesCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Toggles[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Left, SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Top);
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.Visible = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Visible == 1 ? true : false;

                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.isOn = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].State == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.switchColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Color)));
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.offBackColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Toggles[i].BackGroundColorOff)));
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.onBackColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Toggles[i].BackGroundColorOn)));
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.Active = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Active;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Obj.Font_Color = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Font_Color)));

                    SC.screens[SC.CurrenvelroLia].Toggles[i].Color = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Color;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].BackGroundColorOff = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].BackGroundColorOff;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].BackGroundColorOn = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].BackGroundColorOn;

                    SC.screens[SC.CurrenvelroLia].Toggles[i].State = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].State;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Active = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Active;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Left = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Left;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Top = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Top;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Visible = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Visible;
                    SC.screens[SC.CurrenvelroLia].Toggles[i].Font_Color = SC.backupScreen[SC.CurrenvelroLia].Toggles[i].Font_Color;
                }
            }


            // Non-Static sliders get size, visibility, position, value, active flag, colors and
            // range back, and Invalidate forces a repaint.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].EveSlidersCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].EveSliders[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Size = new System.Drawing.Size(SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Width, SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Height);
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Visible = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Visible == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Left, SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Top);

                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Value = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Value;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Active = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Active;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.ColorBefore = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].BackGround_Color)));
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.TrackBarColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Color)));
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Range = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Range;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.ThumbColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Thumb_Color)));

                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Visible = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Visible;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Width = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Width;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Height = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Height;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Top = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Top;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Left = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Left;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Active = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Active;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Thumb_Color = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Thumb_Color;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].BackGround_Color = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].BackGround_Color;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Color = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Color;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Range = SC.backupScreen[SC.CurrenvelroLia].EveSliders[i].Range;
                    SC.screens[SC.CurrenvelroLia].EveSliders[i].Obj.Invalidate();
                }
            }

            // Non-Static progress bars get value, geometry, colors, style, direction, range,
            // border and font settings back on both the control and the model.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].EveProgressBarsCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Visible = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Visible == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Value = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Value;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Left, SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Top);
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Size = new System.Drawing.Size(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Width, SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Height);
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.BackgroundColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BackGround_Color)));
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.FillColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Color)));
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Flat = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Flat == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Style = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Style;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.direction = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].direction;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Range = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Range;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.BorderColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BorderColor)));
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.BorderSize = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BorderSize;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Font_Color = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Font_Color)));
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Obj.Font_Size = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].FontSize;

                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Visible = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Visible;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Width = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Width;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Height = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Height;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Top = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Top;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Left = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Left;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].BackGround_Color = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BackGround_Color;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Color = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Color;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Flat = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Flat;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Style = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Style;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].direction = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].direction;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Range = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Range;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].BorderColor = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BorderColor;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].BorderSize = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].BorderSize;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].Font_Color = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].Font_Color;
                    SC.screens[SC.CurrenvelroLia].EveProgressBars[i].FontSize = SC.backupScreen[SC.CurrenvelroLia].EveProgressBars[i].FontSize;


                }
            }

            // List wheels are reset through Reset, and their visibility and Active are restored.
            // Top and Left are restored on the model only, so the control's Location is left as it
            // is.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ListWheelCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].ListWheel[i].Static == 0)
                {
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Obj.Visible = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Visible == 1 ? true : false;
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Obj.Active = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Active;
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Obj.Reset();
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Top = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Top;
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Left = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Left;
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Active = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Active;
                    SC.screens[SC.CurrenvelroLia].ListWheel[i].Visible = SC.backupScreen[SC.CurrenvelroLia].ListWheel[i].Visible;

                }
            }

            // Non-Static gauges get value, position, size, pen and needle-center colors and
            // visibility back.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].EveGaugesCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].EveGauges[i].Static == 0)
                {

                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.Value = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Value;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.Location = new System.Drawing.Point(SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Left, SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Top);
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.Size = new System.Drawing.Size(SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Width, SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Height);
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.penColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Pen_Color)));
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.needleCenterColor = Color.FromArgb(255, System.Drawing.Color.FromArgb(Convert.ToInt32(SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].NeedleCenterColor)));
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Obj.Visible = (SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Visible == 1 ? true : false);


                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Visible = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Visible;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Top = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Top;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Left = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Left;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Pen_Color = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Pen_Color;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].NeedleCenterColor = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].NeedleCenterColor;
                    SC.screens[SC.CurrenvelroLia].EveGauges[i].Visible = SC.backupScreen[SC.CurrenvelroLia].EveGauges[i].Visible;

                }
            }

            // Graph models get every listed field back, but the chart control gets only its
            // visibility. Color, grid and scale changes are therefore not reapplied to the chart.
            // The four series are cleared, so each graph must have at least four series.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].GraphCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Graph[i].Static == 0)
                {


                    SC.screens[SC.CurrenvelroLia].Graph[i].Left = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Left;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Top = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Top;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Width = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Width;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Height = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Height;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Grid_X_Size = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Grid_X_Size;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Grid_Y_Size = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Grid_Y_Size;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Grid_Vis = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Grid_Vis;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Header_Color = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Header_Color;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Header_Font = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Header_Font;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Header_Font_Size = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Header_Font_Size;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Header_Label = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Header_Label;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line1_Color = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line1_Color;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line2_Color = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line2_Color;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line3_Color = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line3_Color;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line4_Color = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line4_Color;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line1_Val = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line1_Val;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line2_Val = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line2_Val;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line3_Val = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line3_Val;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line4_Val = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line4_Val;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Line_Count = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Line_Count;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Visible = SC.backupScreen[SC.CurrenvelroLia].Graph[i].Visible;
                    SC.screens[SC.CurrenvelroLia].Graph[i].Obj.Visible = (SC.screens[SC.CurrenvelroLia].Graph[i].Visible == 1 ? true : false);
                    SC.screens[SC.CurrenvelroLia].Graph[i].Obj.chart1.Series[0].Points.Clear();
                    SC.screens[SC.CurrenvelroLia].Graph[i].Obj.chart1.Series[1].Points.Clear();
                    SC.screens[SC.CurrenvelroLia].Graph[i].Obj.chart1.Series[2].Points.Clear();
                    SC.screens[SC.CurrenvelroLia].Graph[i].Obj.chart1.Series[3].Points.Clear();
                }
            }
            //Variables
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].PicocVariablesCount; i++)
            {
                // Screen variables are always restored, with no Static check, so a screen's
                // variables start from their loaded values every time it is shown.
                SC.screens[SC.CurrenvelroLia].PicocVariables[i].Data1 = SC.backupScreen[SC.CurrenvelroLia].PicocVariables[i].Data1;
                SC.screens[SC.CurrenvelroLia].PicocVariables[i].Data2 = SC.backupScreen[SC.CurrenvelroLia].PicocVariables[i].Data2;
                SC.screens[SC.CurrenvelroLia].PicocVariables[i].Data3 = SC.backupScreen[SC.CurrenvelroLia].PicocVariables[i].Data3;
            }


            //OnStart.c Function
            string filePath = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].OnStart);
            // The existence test comes first in the condition, so FileInfo.Length is read only for
            // a file that exists. An existing but empty OnStart file is skipped. The screen's
            // Functions file is passed together with the script.
            FileInfo fileInfo = new FileInfo(filePath);
            string functionsPath = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
            if (File.Exists(filePath) && fileInfo.Length > 0)
                Picoc.RunPicoc(" " + filePath, functionsPath);
        }




        //Com Port değerleri combobox'a yazılan fonksiyon
        private void PopulateBaudRateComboBox()
        {
            // Fills the list with common rates as strings. The default is picked by matching the
            // string 115200, and button1_Click_1 later turns the chosen string back into a number
            // with int.Parse.
            int[] availableBaudRates = { 110, 300, 600, 1200, 2400, 4800, 9600, 14400, 19200, 38400, 57600, 115200, 128000, 256000 };
            comboBoxBaudRate.Items.Clear();
            foreach (int baud in availableBaudRates)
            {
                comboBoxBaudRate.Items.Add(baud.ToString());
            }
            comboBoxBaudRate.SelectedItem = "115200"; // Varsayılan seçenek
        }

        //COM port değerleri comboboxa yazılıyor
        private void PopulateComPortComboBox()
        {
            comboBoxComPort.Items.Clear();
            // GetPortNames returns the serial ports the system reports, and the first one is
            // preselected. With none, a message box says so and nothing is selected, which makes
            // Start show its prompt instead of opening a port.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                comboBoxComPort.Items.Add(port);
            }

            if (comboBoxComPort.Items.Count > 0)
            {
                comboBoxComPort.SelectedIndex = 0; // İlk COM portunu otomatik seç
            }
            else
            {
                MessageBox.Show("Bağlı bir COM port bulunamadı.");
            }
        }

        //Form ilk kez yüklendiğinde çağrılan fonksiyon
        private void Form1_Load(object sender, EventArgs e)
        {
            // Form_Init runs first, and the input-mode flag is then set to 0, matching
            // radioButton1, which the designer checks by default.
            Form_Init();
            SC.KeyboardOrUserMCU = 0;
        }

        //Formun kontrollerini vs ayarlayan fonksiyon
        private void Form_Init()
        {
            PopulateBaudRateComboBox();
            PopulateComPortComboBox();
            // The shared arrays must exist before init_screens and the global loaders fill them:
            // 50 screen slots in each copy, and 250 global variables and timers. A 51st screen
            // file throws IndexOutOfRangeException in init_screens.
            SC.screens = new velrolia.VelroLia[50];
            SC.backupScreen = new velrolia.VelroLia[50];
            SC.GlobalPicocVariables = new velrolia.TPicocVariable[250];
            SC.GlobalTimers = new velrolia.TTimer[250];
            SC.FormGlobalTimer = new Timer[250];
            int i = 0;

            // Screens load before options.ini, and both are read before the start-screen choice
            // below, which needs the screen names and the settings.
            init_screens();

            Options_File_Read();

            // The global loaders run after init_screens. Their file names are kept out of
            // jsFilesArray by Read_Files_ini, so they are not loaded as screens.
            GlobalVarsInit();
            GlobalTimersInit();

            int bStartUpScreen = 0;
            int startUpScreenId = 0;
            for (i = 0; i < SC.screens.Length; i++)
            {
                if (SC.screens[i] != null)
                {
                    // A screen named exactly logo, that is one loaded from logo.js, wins as the
                    // start screen, and the first such slot is taken. Its AcilisLogoMS sets how
                    // long it stays before timerStartup switches on.
                    if (SC.screens[i].Name == "logo")
                    {
                        bStartUpScreen = 1;
                        startUpScreenId = i;
                        break;
                    }
                }
            }

            if (bStartUpScreen == 0)
            {
                // Without a logo screen, options.ini names the first screen in OpenFirsvelroLia.
                // Empty slots are skipped; with no such setting or no screen of that name, the
                // first screen in files.ini order is shown.
                settings.TryGetValue("OpenFirsvelroLia", out string firstScreen);
                for (i = 0; i < SC.screens.Length; i++)
                {
                    if (SC.screens[i] != null && SC.screens[i].Name == firstScreen)
                    {

                        break;
                    }
                }
                // i equals the array length only when the loop found no match, so no match leads
                // to slot 0.
                if (i == SC.screens.Length)
                    i = 0;
                // CurrenvelroLiaOld is set equal to CurrenvelroLia, so timer1_ScreenChange_Tick sees
                // no change and does not run ChangeScreenSet a second time.
                SC.CurrenvelroLiaOld = i;
                SC.CurrenvelroLia = i;
            }
            else
            {
                SC.CurrenvelroLiaOld = startUpScreenId;
                SC.CurrenvelroLia = startUpScreenId;
                // timerStartup fires AcilisLogoMS milliseconds later. The value must be at least
                // 1, because a smaller Interval makes the Windows Forms Timer throw
                // ArgumentOutOfRangeException.
                timerStartup.Enabled = true;
                timerStartup.Interval = SC.screens[SC.CurrenvelroLia].AcilisLogoMS;
            }

            //Çalışma alanı bölgeleri
            for (i = 0; i < SC.screens.Length; i++)
            {
                // Every loaded screen is drawn now rather than on first visit, so all controls
                // exist before ChangeScreenSet restores them.
                if (SC.screens[i] != null)
                    DrawScreen(i);
            }

            //Named pipe portu açan fonksiyon
            SocketServer.StartSocketServer();

            // Both socket servers start only after every screen has been drawn.
            SocketServer4printf.StartSocketServer4printf();

            // With both indices equal, ChangeScreenSet finds no timers to stop yet, shows the
            // start screen's panel, starts its timers and runs its OnStart script.
            ChangeScreenSet();

        }

        //RUN ALL COMMANDS
        private void button6_Click(object sender, EventArgs e)
        {
            string returnbuff;
            // The typed text goes to PicocParser.CommandParse as one block. SC.UartData is set to
            // that same text only after the parse returns.
            returnbuff = PicocParser.CommandParse(PicocCmd.Text);
            SC.UartData = PicocCmd.Text;
            if (returnbuff != null)
            {

                richTextBox2.SelectionColor = System.Drawing.Color.Red;

                // The reply is split at commas, and when there is more than one field only the
                // second is shown, so OK,42,x shows 42. A reply with no comma is shown whole, and
                // a null reply shows nothing.
                string[] parts = returnbuff.Split(',');
                if (parts.Length > 1)

                {
                    richTextBox2.Text += parts[1] + "\n";
                }
                else
                {
                    richTextBox2.Text += returnbuff + "\n";
                }
                richTextBox2.SelectionColor = System.Drawing.Color.Black;

            }
        }

        //Workspace üzerinde belli objeler tıklanıp taşınıyor mu diye kontrol eden fonksiyon
        private void WorkSpace_MouseDown(object sender, MouseEventArgs e)
        {
            // A new TransShapeObject is made for each event, so nothing held in an instance
            // carries over from a mouse-down to the matching mouse-up. Panels, labels and label
            // boxes all share these two handlers.
            TransShapeObject instance = new TransShapeObject();
            instance.TransShapeObject_MouseDown(sender, e);

        }

        //Workspace üzerinde belli objeler tıklanıp taşınıyor mu diye kontrol eden fonksiyon
        private void WorkSpace_MouseUp(object sender, MouseEventArgs e)
        {
            TransShapeObject instance = new TransShapeObject();
            instance.TransShapeObject_MouseUp(sender, e);
        }

        //Eğer ekran değiştive ChangeScreenSet fonksiyonu çağıran fonksiyon
        private void timer1_ScreenChange_Tick(object sender, EventArgs e)
        {
            // The screen switch is polled. Scripts only change CurrenvelroLia, and this tick
            // applies the change on the UI thread.
            if (!(SC.CurrenvelroLia == SC.CurrenvelroLiaOld))
            {
                // ChangeScreenSet stops the timers of CurrenvelroLiaOld, so it runs before the
                // outgoing index is replaced.
                ChangeScreenSet();
                // The switch is applied at most once per tick of timer1_ScreenChange, which keeps
                // the designer's default interval of 100 ms.
                SC.CurrenvelroLiaOld = SC.CurrenvelroLia;
            }

        }

        //Global Timerların çalıştığı fonk
        private void Timer_Tick(object sender, EventArgs e, int index)
        {
            // index is one-based, as passed by GlobalTimersInit. The count grows by 50 on every
            // tick, matching the 50 ms form timer, even while Enable is not "1".
            SC.GlobalTimers[index - 1].count += 50;

            // The script runs only when Enable is exactly "1" and the count has reached Interval.
            // The count is then reset to 0, whether or not the script file was found.
            if (SC.GlobalTimers[index - 1].Enable == "1" && SC.GlobalTimers[index - 1].count >= SC.GlobalTimers[index - 1].Interval)
            {
                string filePath = SC.ProjectDirectory + Path.GetFileName(SC.GlobalTimers[index - 1].Event);
                FileInfo fileInfo = new FileInfo(filePath);
                // Global timer scripts are run with the Functions file of whichever screen is
                // current when the tick arrives.
                string functionsPath = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                if (File.Exists(filePath) && fileInfo.Length > 0)
                    Picoc.RunPicoc(" " + filePath, functionsPath);
                SC.GlobalTimers[index - 1].count = 0;
            }
        }

        // Local Timerların çalıştığı fonk
        private void TimerLocal_Tick(object sender, EventArgs e, string timerName)
        {
            // The search covers the screen that is current when the tick runs. A timer created for
            // another screen finds nothing unless that screen has a timer with the same name.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].TimersCount; i++)
            {
                // Timers are matched by Name. When names repeat on a screen, each one with that
                // name is tested. Each call adds 50 only to the named timer, the one whose 50 ms
                // form timer ticked.
                if (SC.screens[SC.CurrenvelroLia].Timers[i].Name == timerName)
                {
                    SC.screens[SC.CurrenvelroLia].Timers[i].count += 50;
                    // Same rule as Timer_Tick: Enable must be "1" and the count must reach
                    // Interval, so an Interval of 500 fires on the tenth 50 ms tick.
                    if (SC.screens[SC.CurrenvelroLia].Timers[i].Enable == "1" && SC.screens[SC.CurrenvelroLia].Timers[i].count >= SC.screens[SC.CurrenvelroLia].Timers[i].Interval)
                    {
                        string filePath = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Timers[i].Event);
                        FileInfo fileInfo = new FileInfo(filePath);
                        string functionsPath = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                        if (File.Exists(filePath) && fileInfo.Length > 0)
                            Picoc.RunPicoc(" " + filePath, functionsPath);
                        // The count returns to 0 after each firing attempt, whether the script ran
                        // or not.
                        SC.screens[SC.CurrenvelroLia].Timers[i].count = 0;

                    }
                }

            }
        }

        //Picoc'a komutlarının girileceği yerin etkinleştiren fonk
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

            // Keyboard mode enables the command box and its button, hides the port group, restores
            // the middle box's title and sets SC.KeyboardOrUserMCU to 0.
            PicocCmd.Enabled = true;
            button6.Enabled = true;
            groupBox2.Visible = false;
            label2.Text = "Simulator Return:";
            SC.KeyboardOrUserMCU = 0;
        }

        //Kullanıcının Modbustan komut gönderip göndermeyeceğini seçtiği radio button'un etkinleştirlmesini sağlayan fonk
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // MCU mode disables typing, shows the port group, retitles the middle box for text
            // going to the MCU and sets the flag to 1. UpdateRichTextBox2 forwards text to the
            // port only in this mode.
            PicocCmd.Enabled = false;
            button6.Enabled = false;
            groupBox2.Visible = true;
            label2.Text = "Send to MCU:";
            SC.KeyboardOrUserMCU = 1;
        }

        //Açılan Com Portundan MCU komut gönderen fonk
        private void button1_Click_1(object sender, EventArgs e)
        {
            // One button toggles the port. While closed, it opens a SerialPortManager for the
            // selected port and rate and locks both lists. While open, it closes the manager and
            // unlocks them. Received data reaches UpdateRichTextBox through the callback passed
            // here.
            if (isPortOpen == false)
            {
                if (comboBoxComPort.SelectedItem != null && comboBoxBaudRate.SelectedItem != null)
                {

                    string selectedPort = comboBoxComPort.SelectedItem.ToString();
                    // The rate is the string chosen from the list, parsed back into an int.
                    int selectedBaudRate = int.Parse(comboBoxBaudRate.SelectedItem.ToString());
                    // Each start creates a new manager and stores it in SC.serialManager, where
                    // UpdateRichTextBox and UpdateRichTextBox2 find it.
                    SC.serialManager = new SerialPortManager(selectedPort, selectedBaudRate, UpdateRichTextBox);
                    SC.serialManager.Open();
                    isPortOpen = true;
                    // Eğer port açıldı ise buttonun durumu STOP olarak değişir
                    buttonOpenPort.Text = "Stop";
                    comboBoxComPort.Enabled = false;
                    comboBoxBaudRate.Enabled = false;
                }
                else
                {
                    MessageBox.Show("Lütfen bir COM port ve Baud Rate seçin.");
                }
            }
            else
            {
                // Stopping closes the same manager but leaves it stored in SC.serialManager until
                // the next start replaces it.
                SC.serialManager.Close();
                isPortOpen = false;
                buttonOpenPort.Text = "Start";
                comboBoxComPort.Enabled = true;
                comboBoxBaudRate.Enabled = true;
            }

        }


        //Stringden okuma fonksi,
        static string HexToString(string hex)
        {
            // Reads two hex digits at a time and appends that byte as a char, so "4142" gives
            // "AB". Digits may be upper or lower case. An odd length makes the last Substring
            // throw ArgumentOutOfRangeException, and a non-hex pair throws FormatException.
            StringBuilder ascii = new StringBuilder();
            for (int i = 0; i < hex.Length; i += 2)
            {
                // 2 karakterlik hex değerini al
                string hexString = hex.Substring(i, 2);
                // Hex'i bayt değerine dönüştür
                byte b = Convert.ToByte(hexString, 16);
                // Bayt değerini karakter olarak ekle
                ascii.Append((char)b);
            }
            return ascii.ToString();
        }

        //Açılan Com Portundan gelen komut okuyan fonksiyon
        private void UpdateRichTextBox(string data)
        {
            // Serial data may arrive on another thread, so the call is re-posted to the UI thread
            // with BeginInvoke, which returns at once. The posted call then takes the else branch.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(UpdateRichTextBox), data);
            }
            else
            {
                //MCU Gelen Komutların Hex modu
                if (radioButtonMCUReturnHex.Checked == true)
                {
                    // Hex mode shows and parses the data exactly as received, with a newline added
                    // for display only.
                    richTextBox3.AppendText(data + "\n");
                    PicocParser.CommandParse(data);

                    // When the received text contains the marker string tested here, SC.Mode
                    // becomes 1 and a fixed two-byte reply is sent back through the same serial
                    // manager.
                    if (data.Contains("ArduinoReq()") == true)
                    {
                        SC.Mode = 1;
                        byte[] message = { 101, 28 };
                        SC.serialManager.SendDataBytes(message);
                    }
                }

                //MCU GElen Komutların String Modu
                else
                {
                    string returnString;
                    // String mode first turns the incoming hex digits into text. That text is
                    // stored in SC.UartData, shown without an added newline and parsed.
                    returnString = HexToString(data);
                    SC.UartData = returnString;
                    richTextBox3.AppendText(returnString);
                    PicocParser.CommandParse(returnString);

                    // The same marker check and reply as in hex mode, applied to the converted
                    // text.
                    if (returnString.Contains("ArduinoReq()") == true)
                    {
                        SC.Mode = 1;
                        byte[] message = { 101, 28 };
                        SC.serialManager.SendDataBytes(message);
                    }
                }

            }
        }

        // Picoc a giden değeri form kutusundan gönderiyor
        public void UpdateRichTextBox2(string text)
        {
            // Appends the text with no newline added. It also goes out over the serial port, but
            // only when MCU input is selected and the port is open.
            richTextBox2.AppendText(text);
            if (radioButton2.Checked == true)
            {
                if (isPortOpen == true)
                {
                    SC.serialManager.SendData(text);
                }
            }


        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            // Makes a single Modbus write-single-coil call with fixed arguments. The designer
            // keeps the button that triggers it hidden.
            ModbusMaster testInstance = new ModbusMaster();
            testInstance.WriteSingleCoil(1, 0, (UInt16)0x5500);
        }

        //Temizleme Ekranı
        private void label6_Click(object sender, EventArgs e)
        {
            // Each of the three blue Clear labels empties one box, and this one clears the MCU
            // return box.
            richTextBox3.Text = "";
        }

        private void label7_Click(object sender, EventArgs e)
        {
            // Clears the simulator return box, which UpdateRichTextBox2 and button6_Click append
            // to.
            richTextBox2.Text = "";
        }

        //program kapanırken çağrılan fonk
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both socket servers started in Form_Init are stopped when the form closes.
            SocketServer.StopServer();
            SocketServer4printf.StopServer4printf();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {
            // Clears the log box at the bottom through the RichTextBox1 property.
            RichTextBox1.Text = "";
        }

        /// <summary>
        /// Exposes richTextBox1 read-only, so other classes can write to the bottom log box without
        /// reaching the private field.
        /// </summary>
        public System.Windows.Forms.RichTextBox RichTextBox1  // property
        {
            get { return richTextBox1; }

        }

        private void timerStartup_Tick(object sender, EventArgs e)
        {


            int i;
            settings.TryGetValue("OpenFirsvelroLia", out string firstScreen);
            for (i = 0; i < SC.screens.Length; i++)
            {
                // This is the same lookup as in Form_Init, with the same fallback to the first
                // screen.
                if (SC.screens[i] != null && SC.screens[i].Name == firstScreen)
                {

                    break;
                }
            }
            if (i == SC.screens.Length)
                i = 0;
            // Both indices are equal once this tick ends, so timer1_ScreenChange_Tick does not
            // repeat the switch. CurrenvelroLiaOld still names the logo screen during the call, so
            // ChangeScreenSet stops the logo's timers.
            SC.CurrenvelroLia = i;
            ChangeScreenSet();
            SC.CurrenvelroLiaOld = i;
            // Disabling the timer makes the switch away from the logo screen happen only once.
            timerStartup.Enabled = false;
        }

        public class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
            public string Email { get; set; }
        }
    }

}
