using System.Windows.Forms;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>Screen and global variables through the Var commands, and the serial buffer.</summary>
    [Collection("Simulator")]
    public class VariableTests
    {
        readonly SimulatorFixture sim;
        public VariableTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Main"); }

        string P(string command) => sim.Parse(command);

        [Fact]
        public void ScriptsRoundTripScreenAndGlobalVariables()
        {
            // timer1.c reads Counter with VarGet and writes it back with VarSeti, then shows it on
            // the gauge; gtimer.c does the same with the global G_Count.
            SimulatorFixture.WaitFor(() => P("Gauge1,VALUE,,GaugeGet,,") == P("Counter,null,,VarGet,,").Split(',')[1]);
            SimulatorFixture.WaitFor(() => P("G_Count,null,,VarGet,,") != "1,0");
        }

        [Fact]
        public void VarGetAnswersTypeAndValueForEachType()
        {
            Assert.Equal("0,Main", P("Title,null,,VarGet,,"));
            Assert.Equal("2,1.5", P("Ratio,null,,VarGet,,"));
            Assert.Equal("0,Sample", P("G_Name,null,,VarGet,,"));
            Assert.Equal("2,2.5", P("G_Level,null,,VarGet,,"));
            Assert.Null(P("NoSuchVar,null,,VarGet,,"));
        }

        [Fact]
        public void SettersFollowTheVariablesType()
        {
            P("Title,Text,,VarSet,,");
            Assert.Equal("0,Text", P("Title,null,,VarGet,,"));
            // VarSet on an integer stores the first character's code; VarSeti parses the number.
            // timer1.c counts Counter up, so Timer1 is stopped meanwhile.
            sim.WhileStopped(() =>
            {
                P("Counter,5,,VarSet,,");
                Assert.Equal("1,53", P("Counter,,,LocalIntVarGet,,"));
                P("Counter,12,,VarSeti,,");
                Assert.Equal("1,12", P("Counter,,,LocalIntVarGet,,"));
            }, "Timer1");
            // A setter of another type leaves the variable as it was.
            P("Ratio,9,,VarSeti,,");
            P("Ratio,0.25,,VarSetf,,");
            Assert.Equal("2,0.25", P("Ratio,,,LocalDoubleVarGet,,"));
            P("Title,Local,,LocalStdVarSet,,");
            Assert.Equal("0,Local", P("Title,,,LocalStdVarGet,,"));

            P("G_Name,Global,,GlobalStdVarSet,,");
            Assert.Equal("0,Global", P("G_Name,,,GlobalStdVarGet,,"));
            P("G_Level,3.75,,GlobalDoubleVarSet,,");
            Assert.Equal("2,3.75", P("G_Level,,,GlobalDoubleVarGet,,"));
            P("G_Level,7,,VarSet,,");
            Assert.Equal("2,7", P("G_Level,null,,VarGet,,"));
            P("G_Name,Sample,,VarSet,,");
            P("G_Level,2.5,,VarSetf,,");
        }

        [Fact]
        public void UartDataGetHandsTheBufferOutOnce()
        {
            SharedState.UartData = "AB";
            Assert.Equal("2,AB", P(",,,uartDataGet,,"));
            Assert.Null(P(",,,uartDataGet,,"));
        }

        [Fact]
        public void ClearLinksEmptyTheirBoxes()
        {
            sim.OnUi(() =>
            {
                foreach (string box in new[] { "richTextBox1", "richTextBox2", "richTextBox3" })
                    sim.Control<RichTextBox>(box).Text = "text";
            });
            foreach (string link in new[] { "label6", "label7", "label8" })
                sim.Raise(sim.Control<Label>(link), "OnClick", System.EventArgs.Empty);
            sim.OnUi(() =>
            {
                foreach (string box in new[] { "richTextBox1", "richTextBox2", "richTextBox3" })
                    Assert.Equal("", sim.Control<RichTextBox>(box).Text);
            });
        }
    }
}
