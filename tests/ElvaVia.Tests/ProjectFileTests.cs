/*
 * Checks how Form1 reads files.ini and options.ini by calling its private readers through
 * reflection and reading its private fields back. The form is built on the UI thread.
 * SharedState.ProjectDirectory points at a temporary folder only during the reads and is restored
 * in finally, because the shared fixture relies on it.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ElvaVia;
using Xunit;

namespace ElvaVia.Tests
{
    /// <summary>How Form1 reads files.ini and options.ini.</summary>
    [Collection("Simulator")]
    public class ProjectFileTests
    {
        readonly SimulatorFixture sim;
        public ProjectFileTests(SimulatorFixture sim) { this.sim = sim; }

        [Fact]
        public void FilesIniListsScreensAndOptionsIniKeepsTheLastOfARepeatedKey()
        {
            string folder = Path.Combine(Path.GetTempPath(), "elvavia-ini") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // Only A.js and B.js are expected back, so the global scripts and the picture are left
            // out.
            File.WriteAllLines(folder + "files.ini", new[] { "A.js", "Globalvars.js", "GlobalTimers.js", "pictures.png", "B.js" });
            // These lines give a repeated key, a Folder line and a line with no colon. The asserts
            // show that the last repeat wins and the other two are not kept.
            File.WriteAllLines(folder + "options.ini", new[] { "OpenFirsvelroLia: A", "OpenFirsvelroLia: B", "Folder: C:\\x", "no colon" });

            var (screens, settings) = sim.OnUi(() =>
            {
                string saved = SharedState.ProjectDirectory;
                SharedState.ProjectDirectory = folder;
                try
                {
                    var form = new Form1();
                    Call(form, "Read_Files_ini");
                    Call(form, "Options_File_Read");
                    return ((string[])Field(form, "jsFilesArray"), (Dictionary<string, string>)Field(form, "settings"));
                }
                finally
                {
                    SharedState.ProjectDirectory = saved;
                }
            });

            Assert.Equal(new[] { "A.js", "B.js" }, screens);
            Assert.Equal("B", settings["OpenFirsvelroLia"]);
            Assert.False(settings.ContainsKey("Folder"));
            Assert.Single(settings);
        }

        [Fact]
        public void WithoutOpenFirsvelroLiaTheLogoLeadsToTheFirstScreen()
        {
            // This form read no options.ini, so no start screen is named.
            sim.OnUi(() =>
            {
                using (var form = new Form1())
                    Call(form, "timerStartup_Tick", null, System.EventArgs.Empty);
            });
            // The startup tick shows the logo screen, and Show then puts Main back for the tests
            // that follow.
            Assert.Equal("logo", sim.Current.Name);
            sim.Show("Main");
        }

        /// <summary>
        /// Invoke takes null for a method with no parameters. A member that is not found makes
        /// GetMethod return null, and the test then fails with a NullReferenceException.
        /// </summary>
        static void Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args.Length == 0 ? null : args);

        static object Field(object target, string field) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }
}
