/*
 * Checks the simulator after start-up through the shared SimulatorFixture. It confirms which
 * screen came up first and which screens, widgets, global variables and timers were loaded from
 * the project. It then checks that each widget kind on Main and Second got a control carrying the
 * file's values. Finally it checks that a global timer's script keeps changing a global variable
 * until the timer is disabled.
 */
using System.Linq;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>
    /// xUnit does not run test classes of one collection in parallel, which matters because these
    /// tests switch screens and change widget values through sim.
    /// </summary>
    [Collection("Simulator")]
    public class StartTests
    {
        readonly SimulatorFixture sim;
        public StartTests(SimulatorFixture sim) { this.sim = sim; }

        [Fact]
        public void StartReadsTheProjectAndShowsLogoThenFirstScreen()
        {
            // FirstShownScreen holds the screen shown at start, so it still reads logo even though
            // earlier tests may have switched to Main.
            Assert.Equal("logo", sim.FirstShownScreen);
            sim.Show("Main");
            // Null slots in SharedState.screens are skipped, so only loaded screens count, in the
            // order the array holds them.
            Assert.Equal(new[] { "logo", "Main", "Second" }, SharedState.screens.Where(s => s != null).Select(s => s.Name));
            var main = sim.Screen("Main");
            // Only the shown screen's workSpace panel is visible; the logo's panel is hidden once
            // Main replaces it.
            Assert.True(main.workSpace.Visible);
            Assert.False(sim.Screen("logo").workSpace.Visible);
            Assert.Equal("Press", main.Buttons[0].btn.Text);
            Assert.Equal("Hello", main.Labels[0].obj.Text);
            // Index 0 of each global list matches the first global variable and timer read from
            // the project.
            Assert.Equal("G_Name", SharedState.GlobalPicocVariables[0].Name);
            Assert.Equal("GTimer1", SharedState.GlobalTimers[0].Name);
        }

        [Fact]
        public void DrawScreenMakesAControlForEveryWidgetFromTheFile()
        {
            // timer1.c sets the gauge from Counter, so Timer1 is stopped before the screen is
            // shown again with the file's values.
            sim.WhileStopped(() =>
            {
                sim.Show("Main");
                var main = sim.Screen("Main");
                // OnUi runs the checks on the thread that owns the controls.
                sim.OnUi(() =>
                {
                    // The first image's picture holds "back", so it is the panel's background.
                    Assert.Same(main.Images[0].obj.Image, main.workSpace.BackgroundImage);
                    // icon.raw is RGB565 0xF800: pure red.
                    var icon = (System.Drawing.Bitmap)main.Images[1].obj.Image;
                    Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0).ToArgb(), icon.GetPixel(3, 3).ToArgb());
                    Assert.Equal(new System.Drawing.Point(439, 9), main.Images[1].obj.Location);
                    Assert.Equal("Off", main.Buttons[1].btn.Text);
                    Assert.Equal(new System.Drawing.Size(100, 30), main.LabelBox[0].obj.Size);
                    Assert.Equal("42", main.LabelBox[0].obj.Text);
                    Assert.Equal(30, main.EveSliders[0].Obj.Value);
                    Assert.Equal(40, main.EveProgressBars[0].Obj.Value);
                    Assert.Equal(5, main.ListWheel[0].Obj.Items.Count);
                    // The wheel's middle label draws the selected item in red (Mono's DrawToBitmap leaves
                    // out child controls, so the label is drawn on its own).
                    var middle = main.ListWheel[0].Obj.Controls[1];
                    Assert.Equal("Apple", middle.Text);
                    using (var shot = new System.Drawing.Bitmap(middle.Width, middle.Height))
                    {
                        middle.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, middle.Width, middle.Height));
                        // Each pixel index p maps to x = p % Width and y = p / Width; with a width
                        // of 100, p = 205 reads (5,2).
                        Assert.Contains(Enumerable.Range(0, middle.Width * middle.Height).Select(p => shot.GetPixel(p % middle.Width, p / middle.Width)),
                            c => c.R > 160 && c.G < 80 && c.B < 80);
                    }
                    // With Timer1 stopped, the gauge still holds the file's 25 rather than a value
                    // copied from Counter.
                    Assert.Equal(25, main.EveGauges[0].Obj.Value);
                    Assert.Equal(2, main.ListView[0].Obj.dataGridView.Columns.Count);
                    Assert.Equal("Beta", main.ListView[0].Obj.GetCellValue(1, 1));
                    // The graph is read from the Second screen, which is loaded but not shown.
                    Assert.Equal(4, sim.Screen("Second").Graph[0].Obj.chart1.Series.Count);
                    Assert.Same(main.workSpace, main.Toggles[0].Obj.Parent);
                });
            }, "Timer1");
        }

        [Fact]
        public void GlobalTimerRunsItsScriptWhileEnabled()
        {
            // VarGet answers "type,value", so a reply such as "1,7" gives 7.
            int Count() => int.Parse(sim.Parse("G_Count,null,,VarGet,,").Split(',')[1]);
            int start = Count();
            // Waits up to 5000 ms for GTimer1's script to raise G_Count at least once.
            SimulatorFixture.WaitFor(() => Count() > start, 5000);
            // After disabling, the first 1500 ms sleep lets a tick already under way finish before
            // the reference reading.
            sim.Parse("GTimer1,ENABLE,0,TimerSet,,");
            System.Threading.Thread.Sleep(1500);
            int stopped = Count();
            System.Threading.Thread.Sleep(1500);
            // No increase across another 1500 ms shows the script no longer runs.
            Assert.Equal(stopped, Count());
            // Re-enabling leaves GTimer1 running for the other tests in the collection.
            sim.Parse("GTimer1,ENABLE,1,TimerSet,,");
        }
    }
}
