// Stand-in for the maker's native PicocCLR wrapper of the picoc C interpreter, which can't be had.
// It hands the script to Debian's tcc ("tcc -run"): one C unit made of the script API header
// (picoc_api.h, beside this assembly), the Functions file and the script's statements in main.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace PicocCLR
{
    public class PicocRuntime
    {
        /// <summary>
        /// Starts the script and returns 0 at once: the script's commands are served on the UI
        /// thread that called this, so waiting here would dead-lock.
        /// </summary>
        public unsafe int CallPicocRun(sbyte* file, sbyte* functionsFile)
        {
            string script = Path.GetFullPath(ReadText(file));
            string functions = ReadText(functionsFile);
            string header = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "picoc_api.h");

            StringBuilder unit = new StringBuilder();
            unit.AppendLine("#include \"" + header + "\"");
            if (File.Exists(functions))
                unit.AppendLine("#include \"" + Path.GetFullPath(functions) + "\"");
            unit.AppendLine("int main(void) {");
            unit.AppendLine("#include \"" + script + "\"");
            unit.AppendLine("return 0; }");

            string unitPath = Path.Combine(Path.GetTempPath(), "picoc_" + Guid.NewGuid().ToString("N") + ".c");
            File.WriteAllText(unitPath, unit.ToString());

            Process tcc = new Process();
            tcc.StartInfo = new ProcessStartInfo("tcc", "-run \"" + unitPath + "\"") { UseShellExecute = false };
            tcc.EnableRaisingEvents = true;
            tcc.Exited += (sender, e) => File.Delete(unitPath);
            tcc.Start();
            return 0;
        }

        static unsafe string ReadText(sbyte* text)
        {
            int length = 0;
            while (text[length] != 0)
                length++;
            return new string(text, 0, length, Encoding.UTF8);
        }
    }
}
