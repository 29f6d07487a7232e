/*
 * Serves one client at a time on a named pipe from a background thread. For each connection it
 * reads one line, passes it to PicocParser.PicocParse, and writes back any non-null reply. The
 * pipe instance is then closed and a new one created for the next client. Start and Stop are
 * guarded by the isRunning flag. Stop unblocks a pending wait by connecting to the pipe itself.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;



namespace ElvaVia
{
    public class NamedPipeServer
    {
        
        private Thread serverThread;
        /// <summary>
        /// Set in Start and cleared in Stop. ServerLoop reads it on its own thread before each new
        /// wait for a connection.
        /// </summary>
        private bool isRunning;
        private string pipeName;

        public NamedPipeServer(string pipeName)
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
            // A background thread does not keep the process alive when the application exits.
            serverThread.IsBackground = true;
            serverThread.Start();
            Console.WriteLine("Named Pipe Server started.");
        }

        public void Stop()
        {
            // The loop checks this flag only before waiting for the next connection, so a client
            // connection that sends nothing ends a wait in progress, and Join returns.
            isRunning = false;
            Console.WriteLine("Stopping Named Pipe Server...");

            if (serverThread != null && serverThread.IsAlive)
            {
                try
                {
                    // Only a connection timeout is ignored. Any other failure to connect leaves
                    // Stop before it calls Join.
                    using (NamedPipeClientStream client = new NamedPipeClientStream(".", pipeName))
                        client.Connect(1000);
                }
                catch (TimeoutException)
                {
                }
                // Waits without a time limit, so a client that connects but never finishes its
                // line keeps Stop blocked.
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
                    // A server stream serves one connection, so each pass builds a new one and
                    // disposes it at the end of the pass, which also disconnects the client.
                    using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName, PipeDirection.InOut))
                    {
                        server.WaitForConnection();
                        using (StreamReader reader = new StreamReader(server))
                        using (StreamWriter writer = new StreamWriter(server))
                        {
                            writer.AutoFlush = true;


                            string receivedMessage = reader.ReadLine();
                            Console.WriteLine("Received from client: " + receivedMessage);
                            // A client that disconnects without sending yields null.
                            if (receivedMessage == null)
                            {
                                // Leaving through continue still disposes the reader, writer and
                                // pipe through the using blocks.
                                continue;
                            }

                            string reply = PicocParser.PicocParse(receivedMessage);
                            if (reply != null)
                            {
                                
                                // The reply is followed by this line feed and then by WriteLine's
                                // own line terminator.
                                writer.WriteLine(reply+ (char)10);
                            }
                            
                        }
                    }
                }
                catch (IOException ex)
                {
                    // A broken connection, such as a client that disconnects in mid-exchange, is
                    // logged, and the loop goes on waiting for the next client.
                    Console.WriteLine("Pipe error: " + ex.Message);
                }
            }
        }
    }




}
