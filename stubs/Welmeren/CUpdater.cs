// Stand-in for the Welmeren library (the maker's shared library): checks an update server over HTTP for a newer
// version of a file and downloads it in the background beside the local file as <file>.new, which the host puts in place at its next start.
using System;
using System.Net;

namespace Welmeren
{
    public class CUpdater
    {
        public delegate void NoNewVersionHandler();
        public delegate void ErrorHandler(string p_Message);
        public delegate void NewVersionHandler(string p_Version);
        public delegate void MainFileDownloadedHandler();

        public event NoNewVersionHandler OnNoNewVersion;
        public event ErrorHandler OnError;
        public event NewVersionHandler OnNewVersion;
        public event MainFileDownloadedHandler OnMainFileDownloaded;

        private readonly string _Version;
        private readonly string _UpdateUrl;
        private readonly string _LocalFile;
        private readonly string _VersionFile;
        private readonly string _ExtraFile;
        private readonly string _MainFile;

        public CUpdater(string p_Version, string p_UpdateUrl, string p_LocalFile, string p_VersionFile, string p_ExtraFile, string p_MainFile)
        {
            _Version = p_Version;
            _UpdateUrl = p_UpdateUrl;
            _LocalFile = p_LocalFile;
            _VersionFile = p_VersionFile;
            _ExtraFile = p_ExtraFile;
            _MainFile = p_MainFile;
        }

        /// <summary>Reads the server's version (first line of the version file) and compares it with the own one.</summary>
        public void CheckUpdate()
        {
            Version Online;
            try
            {
                using (WebClient Client = new WebClient())
                {
                    string Text = Client.DownloadString(_UpdateUrl + _VersionFile);
                    Online = new Version(Text.Split('\n')[0].Trim());
                }
            }
            catch (Exception E)
            {
                if (OnError != null) OnError(E.Message);
                return;
            }

            if (Online > new Version(_Version))
            {
                if (OnNewVersion != null) OnNewVersion(Online.ToString());
            }
            else if (OnNoNewVersion != null)
                OnNoNewVersion();
        }

        /// <summary>Downloads the extra file (if any), then starts the download of the main file into the local file's
        /// folder as &lt;name&gt;.new; OnMainFileDownloaded or OnError tell when it has ended.</summary>
        public void GetMainFile()
        {
            WebClient Client = new WebClient();
            Client.DownloadFileCompleted += (Sender, Args) =>
            {
                Client.Dispose();
                if (Args.Error != null)
                {
                    System.IO.File.Delete(Tools.PathOf(_LocalFile) + _MainFile + ".new");
                    if (OnError != null) OnError(Args.Error.Message);
                }
                else if (OnMainFileDownloaded != null)
                    OnMainFileDownloaded();
            };
            try
            {
                if (_ExtraFile != "")
                    Client.DownloadFile(_UpdateUrl + _ExtraFile, Tools.PathOf(_LocalFile) + _ExtraFile + ".new");
                Client.DownloadFileAsync(new Uri(_UpdateUrl + _MainFile), Tools.PathOf(_LocalFile) + _MainFile + ".new");
            }
            catch (Exception E)
            {
                Client.Dispose();
                if (OnError != null) OnError(E.Message);
            }
        }
    }
}
