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

            // The shape lies over (320,40)-(459,99) under the background picture and the Next
            // button's corner, which hand a press and a release there to the shape, once each.
            sim.OnUi(() => sim.Control<RichTextBox>("richTextBox2").Clear());
            var back = sim.Current.Images[0].obj;
            var at = sim.OnUi(() => At(430 - back.Left, 80 - back.Top));
            sim.Raise(back, "OnMouseDown", at);
            SimulatorFixture.WaitFor(() => sim.OnUi(() => sim.Current.Labels[0].obj.Text) == "Shape");
            sim.Raise(back, "OnMouseUp", at);
            var next = sim.Current.Buttons[2];
            sim.OnUi(() => next.Obj.DynamicButton_MouseDown(next.btn, At(95, 35)));
            sim.OnUi(() => next.Obj.DynamicButton_MouseUp(next.btn, At(95, 35)));
            SimulatorFixture.WaitFor(() => Count("Shape up") >= 2);
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(2, Count("Shape down"));
            Assert.Equal(2, Count("Shape up"));
            Assert.Equal("Main", sim.Current.Name);

            // A toggle image without a "_press" twin stays shown when pressed.
            sim.OnUi(() => new ImageObject { PushPull = 1 }.ImageObject_MouseDown(icon, At(2, 2)));
            Assert.True(sim.OnUi(() => icon.Visible));
            sim.Parse("Image2,PUSHPULL,0,ImageSet,,");
        }

        int Count(string text) => System.Text.RegularExpressions.Regex.Matches(sim.SimulatorReturn(), text).Count;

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

            // Set to its Range, the thumb stays at the drag limit when dragged in place.
            sim.OnUi(() => slider.Value = 100);
            int left = sim.OnUi(() => thumb.Left);
            sim.Raise(thumb, "OnMouseDown", At(10, 10));
            sim.Raise(thumb, "OnMouseMove", At(10, 10));
            sim.Raise(thumb, "OnMouseUp", At(10, 10));
            Assert.Equal(left, sim.OnUi(() => thumb.Left));
            Assert.Equal(100, sim.OnUi(() => slider.Value));

            // A vertical slider's value grows upward, and a drag reads the thumb's new place.
            sim.OnUi(() =>
            {
                // 20 wide and 150 high: the thumb's radius is 10 and it travels 150 - 3 x 10.
                var vertical = new SliderControl(false, 20, 150, System.Drawing.Color.White) { Orientation = SliderControl.SliderOrientation.Vertical, Active = 1 };
                var verticalThumb = vertical.Controls[0];
                vertical.Value = 70;
                Assert.Equal(70, vertical.Value);
                Assert.Equal(120 * 30 / 100, verticalThumb.Top);
                sim.Raise(verticalThumb, "OnMouseDown", At(10, 10));
                sim.Raise(verticalThumb, "OnMouseMove", At(10, 30));
                Assert.Equal(56, verticalThumb.Top);
                Assert.Equal(100 - 56 * 100 / 120, vertical.Value);
            });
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
