/*
 * Static store shared by the forms and handlers. It holds the loaded screens and the index of the
 * current one, the project directory, Picoc variables and timers, the online mode and its serial
 * manager, and buffers for keypad text and received serial data. Every member is a static property
 * over a private static field, so all callers see one copy.
 */
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;


namespace ElvaVia
{
    public class SharedState
    {
        static velrolia.VelroLia[] Vscreens = null;
        /// <summary>
        /// Indexed by CurrenvelroLia. It must be loaded before any object handler runs, because the
        /// handlers index into it directly.
        /// </summary>
        public static velrolia.VelroLia[] screens { get { return Vscreens; } set { Vscreens = value; } }

        static velrolia.VelroLia[] VbackupScreen = null;
        public static velrolia.VelroLia[] backupScreen { get { return VbackupScreen; } set { VbackupScreen = value; } }
        static string _ProjectDirectory = null;
        /// <summary>
        /// Used as a plain string prefix in front of file names, so it needs a trailing directory
        /// separator.
        /// </summary>
        public static string ProjectDirectory { get { return _ProjectDirectory; } set { _ProjectDirectory = value; } }
        static int _CurrenvelroLia = 0;
        public static int CurrenvelroLia { get { return _CurrenvelroLia; } set { _CurrenvelroLia = value; } }
        static int _CurrenvelroLiaOld = 0;
        public static int CurrenvelroLiaOld { get { return _CurrenvelroLiaOld; } set { _CurrenvelroLiaOld = value; } }
        static velrolia.TPicocVariable[] _GlobalPicocVariables = null;
        public static velrolia.TPicocVariable[] GlobalPicocVariables { get { return _GlobalPicocVariables; } set { _GlobalPicocVariables = value; } }

        static velrolia.TTimer[] _GlobalTimers = null;
        
        public static velrolia.TTimer[] GlobalTimers { get { return _GlobalTimers; } set { _GlobalTimers = value; } }

        static System.Windows.Forms.Timer[] _FormGlobalTimer = null;
        public static System.Windows.Forms.Timer[] FormGlobalTimer { get { return _FormGlobalTimer; } set { _FormGlobalTimer = value; } }

        static int _Mode = 0;
        /// <summary>
        /// When set to 1, the image handlers send press and release frames through serialManager,
        /// which must then be set.
        /// </summary>
        public static int Mode { get { return _Mode; } set { _Mode = value; } } // 0 for offline and 1 for online

        static SerialPortManager _serialManager;
        public static SerialPortManager serialManager { get { return _serialManager; } set { _serialManager = value; } }

        static string _KeypadAlpha;
        /// <summary>
        /// Carries text into and out of the keypad forms: set it before ShowDialog and read it
        /// after the dialog returns.
        /// </summary>
        public static string KeypadAlpha { get { return _KeypadAlpha; } set { _KeypadAlpha = value; } }

        static List<byte> _receivedByteData = new List<byte>();
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public static List<byte> ReceivedByteData { get { return _receivedByteData; } set { _receivedByteData = value; } }
        static int _ReceivedByteLength = 0;
        public static int ReceivedByteLength { get { return _ReceivedByteLength; } set { _ReceivedByteLength = value; } }
        static int _KeyboardOrUserMCU = 0;
        public static int KeyboardOrUserMCU { get { return _KeyboardOrUserMCU; } set { _KeyboardOrUserMCU = value; } }

        static string _UartData = null;
        public static string UartData { get { return _UartData; } set { _UartData = value; } }


    }
}
