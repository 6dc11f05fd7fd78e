/*
 * Runs the update flow against a local HTTPS server script. The test serves a version file and a
 * plug-in DLL from a temporary folder. It routes WebRequest through that server as a proxy and
 * accepts only the server's certificate. It then checks UpdateCheck and the update button for the
 * no-update, update, failed-download and server-gone cases. The process-wide proxy and certificate
 * callback are restored after the using block.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Xunit;

namespace SmartBackup.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void UpdateCheckShowsANewerVersionAndTheButtonDownloadsIt()
        {
            IWebProxy Proxy = WebRequest.DefaultWebProxy;
            string Root = Path.Combine(Path.GetTempPath(), "sbtestupd" + System.Guid.NewGuid().ToString("N"));
            string Updates = Root + "/SmartTools/Updates/SmartBackup/";
            Directory.CreateDirectory(Updates);
            File.WriteAllText(Updates + "SmartBackup.dll", "new plug-in");
            // Binding port 0 lets the system pick a free port, which is released again for the
            // server to use.
            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            string ServerFolder = System.AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs/UpdateServer/";

            using (TestHost Host = new TestHost())
            using (Process Server = Process.Start(new ProcessStartInfo("python3", "\"" + ServerFolder + "update_server.py\" " + Port + " \"" + Root + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading the server's first output line waits until it is ready before any
                // request is sent.
                Server.StandardOutput.ReadLine();
                // Trusts the stand-in's own certificate, as a user does with cert-sync.
                string Trusted = new X509Certificate2(ServerFolder + "cert.pem").GetCertHashString();
                ServicePointManager.ServerCertificateValidationCallback = (Sender, Certificate, Chain, Errors) => Certificate.GetCertHashString() == Trusted;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
                Button Update = Host.Field<Button>("btUpdate");

                // The same version as the plug-in's own 1.0.0 leaves the button hidden and the
                // status unchanged. A higher version shows the button with that version in its
                // text.
                File.WriteAllText(Updates + "Version.txt", "1.0.0\n");
                Host.Plugin.UpdateCheck();
                Assert.False(Update.Visible);
                Assert.Equal("Bereit", Host.Status);

                File.WriteAllText(Updates + "Version.txt", "1.2.3\n");
                Host.Plugin.UpdateCheck();
                Assert.True(Update.Visible);
                Assert.Equal("Aktualisieren (1.2.3)", Update.Text);

                // The download is written next to the plug-in as SmartBackup.dll.new.
                Download(Host);
                Assert.Equal("new plug-in", File.ReadAllText(Host.Folder + "SmartBackup.dll.new"));
                File.Delete(Host.Folder + "SmartBackup.dll.new");
                Assert.StartsWith("Das Update für dieses Plugin wurde heruntergeladen.", Host.Status);

                // With the DLL gone on the server, the download fails with the error status and
                // leaves no .new file.
                File.Delete(Updates + "SmartBackup.dll");
                Download(Host);
                Assert.StartsWith("Beim Update-Vorgang ist ein Fehler aufgetreten: ", Host.Status);
                Assert.False(File.Exists(Host.Folder + "SmartBackup.dll.new"));

                // Once the server has exited, UpdateCheck reports the same error status.
                Server.Kill();
                Server.WaitForExit();
                Host.Plugin.UpdateCheck();
                Assert.StartsWith("Beim Update-Vorgang ist ein Fehler aufgetreten: ", Host.Status);
            }
            WebRequest.DefaultWebProxy = Proxy;
            ServicePointManager.ServerCertificateValidationCallback = null;
            Directory.Delete(Root, true);
        }

        private static void Download(TestHost p_Host)
        {
            p_Host.Call("btUpdate_Click");
            // Polls up to 100 times at 50 ms, about 5 seconds, pumping messages while the status
            // still starts with the in-progress text.
            for (int Wait = 0; Wait < 100 && p_Host.Status.StartsWith("Das zu aktualisierende"); Wait++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
        }
    }
}
