/*
 * Receives text on a named pipe from a background thread and shows it in Form1. Each connection
 * delivers one line; nothing is written back to the client. In that line, every 0x5E byte becomes
 * a line feed, and the result goes to Form1.UpdateRichTextBox2 on the UI thread. Start and Stop
 * follow the same flag-and-self-connect pattern as NamedPipeServer.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;



namespace ElvaVia
{
    internal class NamedPipeServerPirintf
    {
        private Thread serverThread;
        private bool isRunning;
        private string pipeName;

        public NamedPipeServerPirintf(string pipeName)
        {
            this.pipeName = pipeName;
            this.isRunning = false;
        }

        public void Start()
        {
            if (isRunning)
            {
                Console.WriteLine("Server is already running.");
                return;
            }

            isRunning = true;
            serverThread = new Thread(ServerLoop);
            serverThread.IsBackground = true;
            serverThread.Start();
            Console.WriteLine("Named Pipe Server started.");
        }

        public void Stop()
        {
            // A client connection that sends nothing ends a wait for a connection in progress,
            // so the loop sees the cleared flag and Join returns.
            isRunning = false;
            Console.WriteLine("Stopping Named Pipe Server...");

            if (serverThread != null && serverThread.IsAlive)
            {
                try
                {
                    using (NamedPipeClientStream client = new NamedPipeClientStream(".", pipeName))
                        client.Connect(1000);
                }
                catch (TimeoutException)
                {
                }
                serverThread.Join();
            }
            Console.WriteLine("Named Pipe Server stopped.");
        }

        private void ServerLoop()
        {
            while (isRunning)
            {
                try
                {
                    // Each pass creates a new server stream for one client and disposes it before
                    // the next wait, which also disconnects that client.
                    using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName, PipeDirection.InOut))
                    {
                        server.WaitForConnection();
                        using (StreamReader reader = new StreamReader(server))
                        using (StreamWriter writer = new StreamWriter(server))
                        {
                            writer.AutoFlush = true;

                            string receivedMessage = reader.ReadLine();
                            if (receivedMessage == null)
                            {
                                continue;
                            }
                            // ReadLine splits lines at line feeds, so a line feed cannot arrive
                            // inside one message. Swapping 0x5E bytes for 0x0A lets the displayed
                            // text contain line breaks. In UTF-8, a byte below 0x80 never occurs
                            // inside a multi-byte character, so replacing single bytes leaves the
                            // other characters intact.
                            byte[] messageBytes = Encoding.UTF8.GetBytes(receivedMessage);
                            for (int i = 0; i < messageBytes.Length; i++)
                            {
                                if (messageBytes[i] == 0x5E)
                                {
                                    messageBytes[i] = 0x0A;
                                }
                            }
                            
                            string updatedMessage = Encoding.UTF8.GetString(messageBytes);
                           
                            // Looks up the open form by its Name. If no open form has that name,
                            // or it is not a Form1, the message is dropped.
                            Form1 form = Application.OpenForms["Form1"] as Form1;
                            if (form != null)
                            {
                                // BeginInvoke queues the update on the UI thread without
                                // waiting, so a Stop called there cannot dead-lock with this
                                // thread; queued updates still run in arrival order.
                                form.BeginInvoke(new MethodInvoker(() => {
                                    form.UpdateRichTextBox2(updatedMessage);
                                }));
                            }
                        }
                    }
                }
                catch (IOException ex)
                {
                    Console.WriteLine("Pipe error: " + ex.Message);
                }
            }
        }
    }




}
