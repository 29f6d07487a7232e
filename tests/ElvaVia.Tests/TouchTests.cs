using System;
using System.Linq;
using System.Windows.Forms;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>Touches on the other widget kinds, through their own event handlers.</summary>
    [Collection("Simulator")]
    public class TouchTests
    {
        readonly SimulatorFixture sim;
        public TouchTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Main"); }

        static MouseEventArgs At(int x, int y, int delta = 0) => new MouseEventArgs(MouseButtons.Left, 1, x, y, delta);

        [Fact]
        public void ImagePressAndShapeTouchAreaRunTheirScripts()
        {
            var icon = sim.Current.Images[1].obj;
            sim.Raise(icon, "OnMouseDown", At(2, 2));
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.EveProgressBars[0].Obj.Value) == 80);

            // The shape lies over (400,60)-(459,99) under the background picture, which hands a
            // press and a release there to the shape, once each.
            sim.OnUi(() => sim.Control<RichTextBox>("richTextBox2").Clear());
            var back = sim.Current.Images[0].obj;
            var at = sim.OnUi(() => At(430 - back.Left, 80 - back.Top));
            sim.Raise(back, "OnMouseDown", at);
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.Labels[0].obj.Text) == "Shape");
            sim.Raise(back, "OnMouseUp", at);
            SimulatorFixture.WaitFor(() => sim.SimulatorReturn().Contains("Shape up"));
            System.Threading.Thread.Sleep(1500);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(sim.SimulatorReturn(), "Shape up"));
        }

        [Fact]
        public void TogglePressFlipsItAndRunsOnPress()
        {
            var toggle = sim.Current.Toggles[0];
            int before = toggle.State;
            sim.Raise(toggle.Obj, "OnClick", EventArgs.Empty);
            Assert.Equal(1 - before, toggle.State);
            // toggle.c prints the state it reads back through ToggleGet.
            SimulatorFixture.WaitFor(() => sim.SimulatorReturn().Contains("Toggle " + (1 - before)));
        }

        [Fact]
        public void SliderDragMovesItsValue()
        {
            var slider = sim.Current.EveSliders[0].Obj;
            var thumb = sim.OnUi(() => slider.Controls[0]);
            sim.Raise(thumb, "OnMouseDown", At(5, 5));
            sim.Raise(thumb, "OnMouseMove", At(90, 5));
            sim.Raise(thumb, "OnMouseUp", At(90, 5));
            Assert.True(sim.OnUi(() => slider.Value) > 30);
            Assert.Equal(sim.OnUi(() => slider.Value).ToString(), sim.Parse("Slider1,VALUE,,SliderGet,,"));
        }

        [Fact]
        public void ListWheelScrollAndListViewRowClickSelectTheirItems()
        {
            var wheel = sim.Current.ListWheel[0].Obj;
            sim.Raise(wheel, "OnMouseWheel", At(5, 5, -120));
            Assert.Equal("Banana", sim.Parse("Wheel1,VALUE,,ListWheelGet,,"));

            var grid = sim.Current.ListView[0].Obj.dataGridView;
            sim.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 2));
            Assert.Equal("Gamma", sim.Parse("List1,ROW1,,ListViewGet,,"));
        }
    }
}
