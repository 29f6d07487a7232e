using System.Linq;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    [Collection("Simulator")]
    public class StartTests
    {
        readonly SimulatorFixture sim;
        public StartTests(SimulatorFixture sim) { this.sim = sim; }

        [Fact]
        public void StartReadsTheProjectAndShowsLogoThenFirstScreen()
        {
            Assert.Equal("logo", sim.FirstShownScreen);
            sim.Show("Main");
            Assert.Equal(new[] { "logo", "Main", "Second" }, SharedState.screens.Where(s => s != null).Select(s => s.Name));
            var main = sim.Screen("Main");
            Assert.True(main.workSpace.Visible);
            Assert.False(sim.Screen("logo").workSpace.Visible);
            Assert.Equal("Press", main.Buttons[0].btn.Text);
            Assert.Equal("Hello", main.Labels[0].obj.Text);
            Assert.Equal("G_Name", SharedState.GlobalPicocVariables[0].Name);
            Assert.Equal("GTimer1", SharedState.GlobalTimers[0].Name);
        }
    }
}
