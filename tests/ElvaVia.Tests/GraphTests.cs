using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>The graph widget on the Second screen, drawn by the Chart stand-in.</summary>
    [Collection("Simulator")]
    public class GraphTests
    {
        readonly SimulatorFixture sim;
        public GraphTests(SimulatorFixture sim) { this.sim = sim; sim.Show("Second"); }

        string P(string command) => sim.Parse(command);

        [Fact]
        public void AddValueGrowsEveryLineAndClearEmptiesThem()
        {
            // The chart is fetched once, and every later read goes through sim.OnUi because the
            // chart belongs to the UI thread.
            var chart = sim.Current.Graph[0].Obj.chart1;
            // Second's OnStart adds one point; wait for it before counting.
            SimulatorFixture.WaitFor(() => sim.OnUi(() => chart.Series[0].Points.Count) == 1);
            P("Graph1,0,30,GRAPH_AddValue,,");
            P("Graph1,1,70,GRAPH_AddValue,,");
            sim.OnUi(() =>
            {
                // Each AddValue adds a point to every line, with the named line taking the value.
                // The one OnStart point plus two calls gives 3 points per series.
                Assert.All(chart.Series, s => Assert.Equal(3, s.Points.Count));
                Assert.Equal(30, chart.Series[0].Points[2].YValue);
                Assert.Equal(70, chart.Series[1].Points[2].YValue);
                // Line 1 repeats its last value when line 2 is added.
                Assert.Equal(30, chart.Series[0].Points[1].YValue);
            });
            P("Graph1,,,GRAPH_Clear,,");
            sim.OnUi(() => Assert.All(chart.Series, s => Assert.Empty(s.Points)));
        }

        [Fact]
        public void GraphSetChangesAndGraphGetReadsItsFields()
        {
            P("Graph1,LEFT,40,GraphSet,,");
            Assert.Equal("40", P("Graph1,LEFT,,GraphGet,,"));
            Assert.Equal(40, sim.OnUi(() => sim.Current.Graph[0].Obj.Left));
            P("Graph1,VISIBLE,FALSE,GraphSet,,");
            // VISIBLE is set with FALSE but is read back as 0.
            Assert.Equal("0", P("Graph1,VISIBLE,,GraphGet,,"));
            Assert.False(sim.OnUi(() => sim.Current.Graph[0].Obj.Visible));
            P("Graph1,LINE0_COLOR,#0000FF,GraphSet,,");
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), sim.OnUi(() => sim.Current.Graph[0].Obj.chart1.Series[0].Color.ToArgb()));
            // Showing Second again brings back its file values, so the graph hidden above reads 1
            // once more.
            sim.Show("Second");
            Assert.Equal("1", P("Graph1,VISIBLE,,GraphGet,,"));
            // A grid hidden and shown again draws its major lines.
            sim.OnUi(() =>
            {
                var graph = sim.Current.Graph[0].Obj;
                graph.GridVisible = false;
                graph.RefreshGraphSettings();
                graph.GridVisible = true;
                graph.RefreshGraphSettings();
                Assert.True(graph.chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled);
                Assert.True(graph.chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled);
            });
        }
    }
}
