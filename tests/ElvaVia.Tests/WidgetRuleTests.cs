/*
 * Drives PicocParse's Set and Get commands for each widget kind through sim.Parse. Each command is
 * a comma-separated "name,property,value,command" string, and the answer is a string or null.
 * After each command the test reads the affected control on the UI thread. Some tests build
 * standalone controls to reach edge cases that the project's widgets do not show. Values that
 * other tests depend on are put back afterwards, such as Shape1's left edge and the List1 rows
 * restored in a finally block.
 */
using System;
using System.Drawing;
using System.Linq;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>PicocParse's Set and Get rules, grouped by widget kind.</summary>
    [Collection("Simulator")]
    public class WidgetRuleTests
    {
        readonly SimulatorFixture sim;
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with Main shown.
        /// </summary>
        public WidgetRuleTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Main"); }

        string P(string command) => sim.Parse(command);

        [Fact]
        public void ButtonVisibleFlagsColoursAndFontSizeClamp()
        {
            // Set accepts FALSE and 1, and Get answers 0 or 1; the short property name VIS reads
            // the same flag as VISIBLE.
            P("Button1,VISIBLE,FALSE,ButtonSet,,");
            Assert.Equal("0", P("Button1,VIS,,ButtonGet,,"));
            P("Button1,VISIBLE,1,ButtonSet,,");
            Assert.Equal("1", P("Button1,VISIBLE,,ButtonGet,,"));
            // "maybe" is neither true nor false, so the button keeps the visible state the
            // previous step gave it.
            P("Button1,VISIBLE,maybe,ButtonSet,,");
            Assert.Equal("1", P("Button1,VISIBLE,,ButtonGet,,"));

            P("Button1,COLOR,#FF0000,ButtonSet,,");
            // #FF0000 comes back as the decimal integer 16711680, which is 0xFF0000.
            Assert.Equal("16711680", P("Button1,COLOR,,ButtonGet,,"));
            P("Button1,FONT_COLOR,255,ButtonSet,,");
            Assert.Equal("255", P("Button1,FONT_COLOR,,ButtonGet,,"));

            // FONTSIZE and FONT_SIZE both name the size, and the value is clamped to 4..130: 2 is
            // stored as 4 and 200 as 130.
            P("Button1,FONTSIZE,2,ButtonSet,,");
            Assert.Equal("4", P("Button1,FONT_SIZE,,ButtonGet,,"));
            P("Button1,FONT_SIZE,200,ButtonSet,,");
            Assert.Equal("130", P("Button1,FONTSIZE,,ButtonGet,,"));
        }

        [Fact]
        public void GettersAnswerOnlyForKnownNamesOnTheShownScreen()
        {
            // An unknown widget name makes the getter answer null instead of an empty string.
            Assert.Null(P("NoSuchButton,TEXT,,ButtonGet,,"));
            // "Back" is a non-Static button of the screen that is not shown.
            Assert.Null(P("Back,TEXT,,ButtonGet,,"));
            Assert.Equal("Press", P("Button1,TEXT,,ButtonGet,,"));
        }

        [Fact]
        public void LabelAndLabelBoxSetTheirControls()
        {
            // The TEXT written by LabelSet is read back through the CAPTION property.
            P("Label1,TEXT,Set,LabelSet,,");
            Assert.Equal("Set", sim.OnUi(() => sim.Current.Labels[0].obj.Text));
            Assert.Equal("Set", P("Label1,CAPTION,,LabelGet,,"));
            // LabelSet also reaches LabelBox widgets by name; 0 hides the box and TRUE shows it
            // again.
            P("LabelBox1,VISIBLE,0,LabelSet,,");
            Assert.False(sim.OnUi(() => sim.Current.LabelBox[0].obj.Visible));
            P("LabelBox1,VISIBLE,TRUE,LabelSet,,");
            Assert.True(sim.OnUi(() => sim.Current.LabelBox[0].obj.Visible));
        }

        [Fact]
        public void ImageShapeAndToggleSetAndGet()
        {
            P("Image2,VISIBLE,0,ImageSet,,");
            Assert.False(sim.OnUi(() => sim.Current.Images[1].obj.Visible));
            Assert.Equal("0", P("Image2,VISIBLE,,ImageGet,,"));
            P("Image2,LEFT,300,ImageSet,,");
            Assert.Equal("300", P("Image2,LEFT,,ImageGet,,"));
            // A resize crops a new picture from the source and releases the crop it replaces.
            P("Image2,WIDTH,8,ImageSet,,");
            var crop = sim.OnUi(() => sim.Current.Images[1].obj.Image);
            P("Image2,WIDTH,16,ImageSet,,");
            // Reading Width on a disposed Image throws ArgumentException, which shows the width-8
            // crop was released.
            sim.OnUi(() => Assert.Throws<ArgumentException>(() => crop.Width));
            Assert.Equal(16, sim.OnUi(() => sim.Current.Images[1].originalImage.Width));

            P("Shape1,LEFT,20,ShapeSet,,");
            Assert.Equal("20", P("Shape1,LEFT,,ShapeGet,,"));
            // A screen change does not restore shapes.
            P("Shape1,LEFT,320,ShapeSet,,");

            // ToggleSet stores the state, and the control's isOn follows it.
            P("Toggle1,STATE,1,ToggleSet,,");
            Assert.Equal("1", P("Toggle1,STATE,,ToggleGet,,"));
            Assert.True(sim.Current.Toggles[0].Obj.isOn);
            // A toggle stored on draws its knob on.
            Assert.True(sim.OnUi(() => new ToggleSwitch(new velrolia.TToggle { Width = 80, Height = 30, State = 1 }, null, null).isOn));
        }

        [Fact]
        public void SliderProgressBarGaugeAndListWheelValues()
        {
            // The slider keeps 86 percent of the value it is given.
            P("Slider1,VALUE,70,SliderSet,,");
            // 70 × 0.86 = 60.2, and the control holds 60; SliderGet answers this stored value, not
            // the 70 that was sent.
            Assert.Equal(60, sim.OnUi(() => sim.Current.EveSliders[0].Obj.Value));
            Assert.Equal("60", P("Slider1,VALUE,,SliderGet,,"));

            P("Progress1,VALUE,65,ProgressBarSet,,");
            Assert.Equal(65, sim.OnUi(() => sim.Current.EveProgressBars[0].Obj.Value));
            // An empty vertical rounded bar shows no fill.
            sim.OnUi(() =>
            {
                // The bar is taller than wide, so it draws vertically, and with Value 0 no pixel
                // should be near the Lime fill colour (0,255,0).
                var bar = new RoundedProgressBar { Size = new Size(40, 150), Style = "Rounded", Value = 0, FillColor = Color.Lime };
                using (var shot = new Bitmap(40, 150))
                {
                    bar.DrawToBitmap(shot, new Rectangle(0, 0, 40, 150));
                    Assert.DoesNotContain(Enumerable.Range(0, 40 * 150).Select(p => shot.GetPixel(p % 40, p / 40)), c => c.G > 200 && c.R < 50);
                }
            });

            P("Gauge1,VALUE,60,GaugeSet,,");
            Assert.Equal("60", P("Gauge1,VALUE,,GaugeGet,,"));

            // ListWheelSet selects the item by its text, and SVALUE reads the selected text back.
            P("Wheel1,VALUE,Cherry,ListWheelSet,,");
            Assert.Equal("Cherry", P("Wheel1,SVALUE,,ListWheelGet,,"));
            // A wheel whose list was set to null stays blank when set or scrolled down, and its
            // bold middle label is as tall as its font.
            sim.OnUi(() =>
            {
                var wheel = new ListWheelControl();
                Assert.True(wheel.Controls[1].Height >= wheel.Controls[1].Font.Height);
                wheel.Items = null;
                wheel.ManuelSet("Cherry");
                // Controls[2] is clicked to scroll down while Items is null, and the middle label
                // Controls[1] stays empty.
                sim.Raise(wheel.Controls[2], "OnClick", EventArgs.Empty);
                Assert.Equal("", wheel.Controls[1].Text);
            });
        }

        [Fact]
        public void ListViewRowsAreInsertedReadAndDeleted()
        {
            // The finally block calls RestoreList even when an assertion fails, so the other tests
            // find List1's original rows.
            try
            {
                // Emptying the list first puts the two inserted rows at indexes 0 and 1.
                P("List1,,,ListViewDeleteAllRows,,");
                Assert.Equal("0", P("List1,ROWCOUNT,,ListViewGet,,"));
                // The ^ separates cells, so "4^Delta" fills the first column with 4 and the second
                // with Delta.
                P("List1,INSERT,4^Delta,ListViewSet,,");
                P("List1,INSERT,5^Epsilon,ListViewSet,,");
                Assert.Equal("2", P("List1,ROWCOUNT,,ListViewGet,,"));
                // GetXY takes the row and then the column, so 1,1 is the second row's text cell.
                Assert.Equal("Epsilon", P("List1,1,1,ListViewGetXY,,"));
                // The typed ListViewSetSort sorts on the first column: 0 descending, 1 ascending.
                sim.Typed("ListViewSetSort(List1,0);");
                // Sorting descending on the first column puts 5 before 4, so row 0 becomes
                // Epsilon.
                Assert.Equal("Epsilon", P("List1,0,1,ListViewGetXY,,"));
                sim.Typed("ListViewSetSort(List1,1);");
                Assert.Equal("Delta", P("List1,0,1,ListViewGetXY,,"));
                // The row index goes in the value field; deleting row 0 removes Delta and moves
                // Epsilon to row 0.
                P("List1,,0,ListViewDeleteX,,");
                Assert.Equal("Epsilon", P("List1,0,1,ListViewGetXY,,"));
                // A table without rows scrolls nowhere, and before any row is chosen, deleting the
                // selected row reports that none is.
                sim.OnUi(() =>
                {
                    var table = new TableUserControl();
                    table.ScrollDataGridView(1);
                    table.dataGridView.Columns.Add("No", "No");
                    table.AddRowFromString("1");
                    // The count is read back instead of fixed at one, because a DataGridView that
                    // allows user rows keeps a blank new row after the data.
                    int rows = table.dataGridView.Rows.Count;
                    Assert.Throws<InvalidOperationException>(() => table.RemoveSelectedRow());
                    Assert.Equal(rows, table.dataGridView.Rows.Count);
                });
            }
            finally
            {
                sim.RestoreList();
            }
        }
    }
}
