using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using PicocCLR;
using System.Windows.Forms;

namespace ElvaVia
{
    /// <summary>
    /// Loopback TCP server on port 8888. Each connection carries one text: it is read whole, run
    /// through PicocParser, and the result is sent back.
    /// </summary>
    class SocketServer
    {
        static Socket serverSocket;
        static bool isServerRunning = false;

        /// <summary>
        /// Accept blocks, so the server gets its own thread. It is a foreground thread, so it keeps
        /// the process alive until the socket is closed.
        /// </summary>
        public static void StartSocketServer()
        {
            // Server başlatma işlemini ayrı bir thread'de çalıştır
            Thread serverThread = new Thread(StartServer);
            serverThread.Start();
        }

        public static void StartServer()
        {
            // TCP sunucusunu oluştur
            IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
            int port = 8888;

            serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, port);
                serverSocket.Bind(localEndPoint);
                serverSocket.Listen(100);

                isServerRunning = true;

                // Sürekli olarak bağlantı kabul et
                while (isServerRunning)
                {
                    // Bağlantıyı kabul et
                    Socket clientSocket = serverSocket.Accept();

                    // İstemci ile iletişim kurmak için ayrı bir thread başlat
                    Thread clientThread = new Thread(() => HandleClient(clientSocket));
                    clientThread.Start();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata: " + ex.Message);
            }
            finally
            {
                serverSocket.Close();
            }
        }

        // Sunucuyu durdurmak için kullanabilirsiniz
        public static void StopServer()
        {
            isServerRunning = false;
            if (serverSocket != null)
            {
                serverSocket.Close();
                Console.WriteLine("Sunucu durduruldu.");
            }
        }
        public static void HandleClient(Socket clientSocket)
        {
            try
            {
                // Veri alma
                // The client shuts down its sending side after the whole text, so reading until
                // then keeps a text longer than the buffer, or sent in several segments, whole.
                // Text travels as UTF-8 both ways, so Turkish letters stay as they are.
                byte[] buffer = new byte[1024];
                System.IO.MemoryStream received = new System.IO.MemoryStream();
                int bytesRead;
                while ((bytesRead = clientSocket.Receive(buffer)) > 0)
                    received.Write(buffer, 0, bytesRead);
                string dataReceived = Encoding.UTF8.GetString(received.ToArray());

                string result = PicocParser.PicocParse(dataReceived);

                // Gönderilecek mesajı oluştur
                if (result != null)
                {
                    byte[] messageBytes = Encoding.UTF8.GetBytes(result);
                    clientSocket.Send(messageBytes);  // Mesajı istemciye gönder
                }
                // A client that has reset the connection makes Shutdown throw, so it is called
                // here, where the error is caught.
                clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception ex)
            {
                Console.WriteLine("İstemci işlenirken hata oluştu: " + ex.Message);
            }
            finally
            {
                clientSocket.Close();
            }
        }
    }
}
