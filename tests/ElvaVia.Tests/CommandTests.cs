using System.Windows.Forms;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>Typed commands, screen changes and the rules of CommandParse and PicocParse.</summary>
    [Collection("Simulator")]
    public class CommandTests
    {
        readonly SimulatorFixture sim;
        public CommandTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Main"); }

        string RunTyped(string text) => sim.OnUi(() =>
        {
            sim.Control<RichTextBox>("richTextBox2").Text = "";
            sim.Control<RichTextBox>("PicocCmd").Text = text;
            sim.Control<Button>("button6").PerformClick();
            return sim.Control<RichTextBox>("richTextBox2").Text;
        });

        [Fact]
        public void RunAllCommandsDrivesWidgetsAndShowsAGettersAnswer()
        {
            RunTyped("LabelSets(Label1,Hi); ButtonSet(Button1,TEXT,Go);");
            Assert.Equal("Hi", sim.OnUi(() => sim.Current.Labels[0].obj.Text));
            Assert.Equal("Go", sim.Current.Buttons[0].Caption);
            Assert.Equal("Go\n", RunTyped("ButtonGet(Button1,TEXT,x);"));
        }

        [Fact]
        public void ChangeScreenSetSwitchesThePanelAndRestoresTheScreen()
        {
            sim.Typed("LabelSets(Label1,Changed);");
            sim.Typed("VarSeti(Counter,77);");
            RunTyped("ChangeScreenSet(Second);");
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Screen("Second").workSpace.Visible && !sim.Screen("Main").workSpace.Visible));
            // Second's OnStart counts the visits into its screen variable.
            SimulatorFixture.WaitFor(() => sim.Parse("Visits,null,,VarGet,,") == "1,1");
            Assert.Null(sim.Screen("Main").Timers[0].obj);

            RunTyped("CsS(Main);");
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Screen("Main").workSpace.Visible));
            Assert.Equal("Hello", sim.OnUi(() => sim.Current.Labels[0].obj.Text));
            Assert.StartsWith("1,", sim.Parse("Counter,null,,VarGet,,"));
            Assert.NotEqual("1,77", sim.Parse("Counter,null,,VarGet,,"));
            Assert.NotNull(sim.Current.Timers[0].obj);
        }

        [Fact]
        public void CommandParseLayoutsByOperandCount()
        {
            // Three operands: the property is upper-cased and the alias mapped to its full name.
            sim.Typed("BtnS(Button1,text,Alias);");
            Assert.Equal("Alias", sim.Current.Buttons[0].Caption);
            Assert.Equal("Alias", sim.Typed("BtnG(Button1,caption,x);"));
            // Two operands: the typed setters become a TEXT or VALUE set; quotes are stripped.
            sim.Typed("LabelSeti(Label1,5);");
            Assert.Equal("5", sim.Current.Labels[0].Caption);
            sim.Typed("LabelSets(Label1,\"quoted\");");
            Assert.Equal("quoted", sim.Current.Labels[0].Caption);
            sim.Typed("ProgressBarSeti(Progress1,55);");
            Assert.Equal("55", sim.Typed("ProgressBarGet(Progress1,value,x);"));
            // Four operands: the fourth travels in field 4.
            sim.Typed("ListViewSetXY(List1,0,1,Omega);");
            Assert.Equal("Omega", sim.Typed("ListViewGetXY(List1,0,1,buf);"));
            sim.RestoreList();
            // Only the last call's answer is returned; a call with no operands is no call.
            Assert.Equal("Alias", sim.Typed("LabelGet(Label1,TEXT,x); ButtonGet(Button1,TEXT,x); Foo();"));
            // Two-operand calls with no layout build nothing.
            Assert.Null(sim.Typed("AudioPlay(a,b);"));
            Assert.Equal("", sim.Typed("no call here"));
        }

        [Fact]
        public void PicocParseNeedsFourFields()
        {
            Assert.Null(PicocParser.PicocParse("Button1,TEXT,Go"));
            Assert.Null(PicocParser.PicocParse(""));
        }
    }
}
