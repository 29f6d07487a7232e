using PicocCLR;
using System.Diagnostics;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace ElvaVia
{
    class Picoc
    {
       
        /// <summary>
        /// Runs the program on its own thread so the UI stays responsive. Output is shown only
        /// after the process exits, not as it is produced.
        /// </summary>
        public static void RunExternalExe(string exePath, string parameters)
        {
            Thread exeThread = new Thread(() =>
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = exePath, 
                    Arguments = parameters,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };

                Process process = new Process
                {
                    StartInfo = startInfo
                };

                try
                {
                    process.Start();
                }
                catch (System.Exception ex)
                {
                    // A program that is missing or cannot be started is reported here instead of
                    // ending the application from this thread.
                    System.Console.WriteLine("Hata: " + ex.Message);
                    process.Dispose();
                    return;
                }
                // The error stream is read alongside the output, so a program that fills it
                // before closing its output cannot block on a full pipe.
                System.Threading.Tasks.Task<string> errorRead = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                string error = errorRead.Result;
                process.WaitForExit();
                process.Dispose();
                Form1 form = Application.OpenForms["Form1"] as Form1;
                if (form != null)
                {
                    form.Invoke(new MethodInvoker(() => {
                        form.RichTextBox1.Text += output;
                    }));
                }
                // The error box is shown on the UI thread through the form. With no form open,
                // errors are dropped.
                if (!string.IsNullOrEmpty(error))
                {
                    form?.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show("Hata: " + error);
                    }));
                   
                }
            });
            exeThread.Start();
        }

        /// <summary>
        /// Every RunPicoc call shares this one interpreter instance.
        /// </summary>
        private static PicocRuntime instance = new PicocRuntime();

        public static unsafe void RunPicoc(string file, string functionsFile)
        {

            // Only one leading space is removed.
            if (!string.IsNullOrEmpty(file) && file[0] == ' ')
            {
                file = file.Substring(1);
            }
            byte[] fileBytes = Encoding.UTF8.GetBytes(file + "\0");

            // Both arrays end with a zero byte, because the runtime reads them as C strings.
            byte[] functionsFileBytes = Encoding.UTF8.GetBytes(functionsFile + "\0");

            // fixed pins both arrays so the pointers stay valid during the native call. The
            // pointers must not be kept after it returns.
            fixed (byte* filePtr = fileBytes)
            fixed (byte* functionsFilePtr = functionsFileBytes)
            {
                instance.CallPicocRun((sbyte*)filePtr, (sbyte*)functionsFilePtr);
            }
        }

    }
}
