/*
 * Runs the project's C scripts through the simulator. Button presses, timer ticks and label clicks
 * start scripts, and the tests wait for their effects on labels, screen variables or Simulator
 * Return. Port 8891 carries printf text into Simulator Return, and port 8888 answers one command
 * per client connection. TypeOnKeypad finds the keypad that a script or label opens, presses its
 * buttons by caption and waits until the keypad is disposed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>The project's C scripts, run by the tcc stand-in of PicocCLR.</summary>
    [Collection("Simulator")]
    public class ScriptTests
    {
        readonly SimulatorFixture sim;
        public ScriptTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Main"); }

        static MouseEventArgs Left => new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        /// <summary>
        /// The counter is the number after the comma in the VarGet answer.
        /// </summary>
        int Counter() => int.Parse(sim.Parse("Counter,null,,VarGet,,").Split(',')[1]);

        [Fact]
        public void OnStartPrintfReachesSimulatorReturn()
        {
            SimulatorFixture.WaitFor(() => sim.SimulatorReturn().Contains("Main OnStart, title 0,Main"));
            // A long text with Turkish letters arrives whole.
            string text = new string('x', 1500) + " Sıcaklık\n";
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", 8891))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
                client.GetStream().Write(bytes, 0, bytes.Length);
            }
            SimulatorFixture.WaitFor(() => sim.SimulatorReturn().Contains(text));
            // Null means the reset raised no unhandled exception.
            Assert.Null(SimulatorFixture.ResetConnection(8891));
        }

        [Fact]
        public void ButtonPressAndReleaseRunOnDownAndOnUpWithTheFunctionsFile()
        {
            var button = sim.Current.Buttons[0];
            // The handlers are called directly on the UI thread with a left press at 5,5.
            sim.OnUi(() => button.Obj.DynamicButton_MouseDown(button.btn, Left));
            // b1down.c sums square(1..4) from functions.c and shows it with LabelSeti.
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.Labels[0].obj.Text) == "30");
            sim.OnUi(() => button.Obj.DynamicButton_MouseUp(button.btn, Left));
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.LabelBox[1].obj.Text) == "Released");
        }

        [Fact]
        public void LocalTimerRunsItsScriptUntilTimerSetStopsIt()
        {
            // A tick of Timer2's form timer counts toward Timer2 alone.
            sim.OnUi(() =>
            {
                int count = sim.Current.Timers[0].count;
                // OnTick is protected, so reflection invokes it on Timer2's form timer. Timer1's
                // count must stay the same.
                typeof(System.Windows.Forms.Timer).GetMethod("OnTick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(sim.Current.Timers[1].obj, new object[] { EventArgs.Empty });
                Assert.Equal(count, sim.Current.Timers[0].count);
            });
            int start = Counter();
            SimulatorFixture.WaitFor(() => Counter() >= start + 2);
            sim.Parse("Timer1,ENABLE,FALSE,TimerSet,,");
            // This gives a script run already under way time to finish before the count is taken.
            Thread.Sleep(1500);
            int stopped = Counter();
            Thread.Sleep(900);
            Assert.Equal(stopped, Counter());
            // ENABLE takes FALSE to stop the timer and 1 to start it again.
            sim.Parse("Timer1,ENABLE,1,TimerSet,,");
            SimulatorFixture.WaitFor(() => Counter() > stopped);
        }

        [Fact]
        public void CommandServerAnswersAClientConnection()
        {
            SimulatorFixture.Send("Button1,TEXT,Hey,ButtonSet,,");
            Assert.Equal("Hey", SimulatorFixture.Send("Button1,TEXT,,ButtonGet,,"));
            // A command longer than one read, with Turkish letters, is read whole both ways.
            string caption = new string('x', 1100) + "Sıcaklık";
            SimulatorFixture.Send("Button1,TEXT," + caption + ",ButtonSet,,");
            Assert.Equal(caption, SimulatorFixture.Send("Button1,TEXT,,ButtonGet,,"));
            // A client that resets its connection does not end the program.
            Assert.Null(SimulatorFixture.ResetConnection(8888));
        }

        [Fact]
        public void ActiveAlphaNumericLabelOpensTheKeypadAndShowsTheEnteredText()
        {
            var label = sim.Current.Labels[1];
            // BeginInvoke does not wait for label_Click to return, so this thread is free to type
            // on the keypad it opens.
            sim.Form.BeginInvoke(new Action(() => new LabelObject().label_Click(label.obj, EventArgs.Empty)));
            TypeOnKeypad("Clear", "H", "I", "Enter");
            SimulatorFixture.WaitFor(() => sim.OnUi(() => label.obj.Text) == "HI");
            Assert.Equal("HI", label.Caption);
        }

        [Fact]
        public void LatchingButtonShowsPressCaptionAndItsScriptReadsTheKeypad()
        {
            var button = sim.Current.Buttons[1];
            sim.OnUi(() => button.Obj.DynamicButton_MouseDown(button.btn, Left));
            Assert.Equal("On", sim.OnUi(() => button.btn.Text));
            // b2down.c: LabelSets("LabelBox2", KeypadAlpha("Name"));
            TypeOnKeypad("Clear", "O", "K", "Enter");
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.LabelBox[1].obj.Text) == "OK");
            // A second press releases the latch and brings back Off.
            sim.OnUi(() => button.Obj.DynamicButton_MouseDown(button.btn, Left));
            Assert.Equal("Off", sim.OnUi(() => button.btn.Text));
        }

        void TypeOnKeypad(params string[] keys)
        {
            Form keypad = null;
            // The keypad may be either of the two keypad forms, found among the open forms.
            SimulatorFixture.WaitFor(() => (keypad = sim.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is KeypadForm || f is NumericKeypadForm))) != null);
            // Its Load fills the text box, so typing starts once it is shown.
            SimulatorFixture.WaitFor(() => (bool)keypad.Invoke(new Func<bool>(() => keypad.Visible)));
            // Keys are found by caption, and First throws if a key is missing. Each click runs on
            // the keypad's thread through its Invoke.
            foreach (string key in keys)
                keypad.Invoke(new Action(() => keypad.Controls.OfType<Button>().First(b => b.Text == key).PerformClick()));
            // The closed keypad is disposed, not left holding its window.
            SimulatorFixture.WaitFor(() => sim.OnUi(() => keypad.IsDisposed));
        }
    }
}
