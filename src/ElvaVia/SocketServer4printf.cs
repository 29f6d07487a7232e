using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace ElvaVia
{
    /// <summary>
    /// Loopback TCP server on port 8891. Each connection's text is added to Form1's output box, and
    /// nothing is sent back.
    /// </summary>
    class SocketServer4printf
    {
        static Socket serverSocket;
        static bool isServerRunning = false;

        public static void StartSocketServer4printf()
        {
            // Accept blocks, so this runs on its own foreground thread, which keeps the process
            // alive until the socket closes.
            Thread serverThread = new Thread(StartServer4printf);
            serverThread.Start();
        }

        public static void StartServer4printf()
        {
            // TCP sunucusunu oluştur
            IPAddress ipAddress = IPAddress.Parse("127.0.0.1");  // Yerel IP
            int port = 8891;  // Dinlenecek port numarası

            serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // IP ve portu ile dinlemeye başla
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, port);
                serverSocket.Bind(localEndPoint);
                serverSocket.Listen(100);  // En fazla 100 bağlantıya kadar dinle

                Console.WriteLine("Sunucu başlatıldı, bağlantılar bekleniyor...");

                isServerRunning = true;

                // Sürekli olarak bağlantı kabul et
                while (isServerRunning)
                {
                    // Bağlantıyı kabul et
                    Socket clientSocket = serverSocket.Accept();
                    Console.WriteLine("İstemci bağlandı!");

                    // İstemci ile iletişim kurmak için ayrı bir thread başlat
                    Thread clientThread = new Thread(() => HandleClient4printf(clientSocket));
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
                Console.WriteLine("Sunucu kapatıldı.");
            }
        }

        // Sunucuyu durdurmak için kullanabilirsiniz
        public static void StopServer4printf()
        {
            // Only closing the socket wakes a blocked Accept.
            isServerRunning = false;
            if (serverSocket != null)
            {
                serverSocket.Close();
                Console.WriteLine("Sunucu durduruldu.");
            }
        }

        // İstemci bağlantısını ve mesajlaşmayı ayrı bir thread olarak işleme al
        public static void HandleClient4printf(Socket clientSocket)
        {
            try
            {
                // Veri alımı
                // The whole text, until the client shuts down its sending side, read as UTF-8,
                // so long output and Turkish letters arrive as printed.
                byte[] buffer = new byte[1024];
                System.IO.MemoryStream received = new System.IO.MemoryStream();
                int bytesRead;
                while ((bytesRead = clientSocket.Receive(buffer)) > 0)
                    received.Write(buffer, 0, bytesRead);
                string dataReceived = Encoding.UTF8.GetString(received.ToArray());

                // OpenForms is looked up by the form's Name. When no open form has the name
                // "Form1", the text is dropped.
                Form1 form = Application.OpenForms["Form1"] as Form1;
                if (form != null)
                {
                    // Controls may only be touched on their own thread. Invoke runs this there and
                    // holds this client thread until it is done.
                    form.Invoke(new MethodInvoker(() =>
                    {
                        form.UpdateRichTextBox2(dataReceived); // Metni RichTextBox'a ekliyoruz
                    }));
                }
                // Shutdown throws for a connection the client has reset, so it stays inside the try.
                clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception ex)
            {
                Console.WriteLine("İstemci işlenirken hata oluştu: " + ex.Message);
            }
            finally
            {
                // Bağlantıyı kapat
                clientSocket.Close();
            }
        }
    }
}
