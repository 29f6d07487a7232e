using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElvaVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElvaVia.Tests
{
    /// <summary>
    /// Runs the simulator as the program does: Form1 on its own UI thread, loading stubs/project
    /// through its Load event, with both servers on their ports. All tests share it.
    /// </summary>
    public class SimulatorFixture : IDisposable
    {
        public Form1 Form { get; private set; }
        public string FirstShownScreen { get; private set; }
        readonly Thread ui;

        /// <summary>The board's end of the serial line that stubs/mcu/serial-line.sh makes.</summary>
        public const string BoardEnd = "/tmp/elvavia-board";
        readonly Process serialLine;

        public SimulatorFixture()
        {
            // The line must exist before the form lists the COM ports.
            serialLine = Process.Start(new ProcessStartInfo("bash", "\"" + ProjectFolder() + "../mcu/serial-line.sh\" " + BoardEnd) { UseShellExecute = false });
            WaitFor(() => File.Exists("/dev/ttyUSB0") && File.Exists(BoardEnd), 5000);
            SharedState.ProjectDirectory = ProjectFolder();
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += (s, e) =>
                {
                    FirstShownScreen = SharedState.screens.First(x => x != null && x.workSpace.Visible).Name;
                    shown.Set();
                };
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(60000), "the simulator window did not open");
            WaitFor(() => Current.Name == "Main", 10000);
        }

        public static string ProjectFolder()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "project")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "project") + Path.DirectorySeparatorChar;
        }

        public velrolia.VelroLia Current => SharedState.screens[SharedState.CurrenvelroLia];

        public velrolia.VelroLia Screen(string name) => SharedState.screens.First(s => s != null && s.Name == name);

        public T Control<T>(string name) where T : Control => (T)Form.Controls.Find(name, true)[0];

        public T OnUi<T>(Func<T> work) => (T)Form.Invoke(work);

        public void OnUi(Action work) => Form.Invoke(work);

        /// <summary>The scripts' printf text so far, as Simulator Return shows it.</summary>
        public string SimulatorReturn() => OnUi(() => Control<RichTextBox>("richTextBox2").Text);

        /// <summary>Raises a control's event the way Windows Forms does, through its On… method.</summary>
        public void Raise(Control control, string method, EventArgs args) => OnUi(() =>
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));

        /// <summary>Runs a command through PicocParse on the UI thread, as the typed commands do.</summary>
        public string Parse(string command) => OnUi(() => PicocParser.PicocParse(command));

        /// <summary>Runs typed text through CommandParse on the UI thread, as "Run all commands" does.</summary>
        public string Typed(string text) => OnUi(() => PicocParser.CommandParse(text));

        /// <summary>
        /// Shows a screen the way a script does and waits for the switch and for its OnStart
        /// script's printf, so no late line lands in a test's boxes. The screen is left first
        /// when it is already shown, so it always comes back with its file values.
        /// </summary>
        public void Show(string screen)
        {
            if (Current.Name == screen)
                Show(screen == "Main" ? "Second" : "Main");
            int started = OnStartPrints(screen);
            Parse(screen + ",,,ChangeScreenSet,,");
            WaitFor(() => Current.Name == screen && Current.workSpace.Visible && OnStartPrints(screen) > started, 5000);
        }

        int OnStartPrints(string screen) => SimulatorReturn().Split(new[] { screen + " OnStart" }, StringSplitOptions.None).Length - 1;

        /// <summary>
        /// Runs work with the named timers stopped, after their last runs have had time to finish,
        /// and starts them again afterwards.
        /// </summary>
        public void WhileStopped(Action work, params string[] timers)
        {
            foreach (string timer in timers)
                Parse(timer + ",ENABLE,0,TimerSet,,");
            Thread.Sleep(1500);
            try
            {
                work();
            }
            finally
            {
                foreach (string timer in timers)
                    Parse(timer + ",ENABLE,1,TimerSet,,");
            }
        }

        /// <summary>A screen change leaves list views as they are, so tests that edit List1 put its file rows back.</summary>
        public void RestoreList()
        {
            Parse("List1,,,ListViewDeleteAllRows,,");
            foreach (string row in File.ReadAllLines(ProjectFolder() + "table.txt"))
                Parse("List1,INSERT," + row + ",ListViewSet,,");
        }

        /// <summary>One client connection to the command server, as a script's call makes.</summary>
        public static string Send(string command)
        {
            using (var client = new TcpClient("127.0.0.1", 8888))
            {
                var stream = client.GetStream();
                byte[] bytes = Encoding.UTF8.GetBytes(command);
                stream.Write(bytes, 0, bytes.Length);
                client.Client.Shutdown(SocketShutdown.Send);
                return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
        }

        /// <summary>
        /// Connects to a server, sends a byte and resets the connection; returns the unhandled
        /// error that followed, which would end the program, or null.
        /// </summary>
        public static object ResetConnection(int port)
        {
            object unhandled = null;
            UnhandledExceptionEventHandler seen = (s, e) => unhandled = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += seen;
            using (var client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                client.LingerState = new LingerOption(true, 0);
                client.Connect("127.0.0.1", port);
                client.Send(new byte[] { (byte)'x' });
            }
            Thread.Sleep(500);
            AppDomain.CurrentDomain.UnhandledException -= seen;
            return unhandled;
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 8000,
            [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, $"timed out waiting at {Path.GetFileName(file)}:{line}");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            OnUi(() => Form.Close());
            ui.Join(5000);
            serialLine.Kill();
            // Closing the window stops both servers.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 8888));
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 8891));
        }
    }

    [CollectionDefinition("Simulator")]
    public class SimulatorCollection : ICollectionFixture<SimulatorFixture> { }
}
