/*
 * Checks a remote XML document for a newer program version and can download the installer it
 * points to into the temp folder. CheckUpdate must run first: it stores the new version and URL in
 * static fields that Launch then uses. Progress and completion of the download reach callers
 * through the two static events, which are wrapped when Launch runs.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;
using System.Net;
using System.ComponentModel;



namespace BraroVan {
	internal class Updater {

		private const string URL_UPDATE = "http://updates.example/Software/SEAL/seal_legacy_ver.xml";
        private static WebClient webClient = null;
        private static bool _Interactive = false;
        private static string _NewVersione = "Unknown";
        private static string _NewVersioneURL = "Unknown";
      
        public static string NewVersion { get { return _NewVersione; } }
        public static bool Interactive { get { return _Interactive; } }

        public static event DownloadProgressChangedEventHandler DownloadProgressChanged = null;
        public static event AsyncCompletedEventHandler DownloadFileCompleted = null;

		/// <summary>
		/// Returns 1 when the running assembly version is lower than the published one, 0 when it
		/// is not, and 2 on any exception, such as a network failure, a missing node or a malformed
		/// version string. Progress is reported at 40, 60 and 100 percent.
		/// </summary>
		public static int CheckUpdate(bool Interactive, BackgroundWorker Worker) {

			XmlDocument Doc;
			XmlTextReader reader;

                        Version Ver = Assembly.GetExecutingAssembly().GetName().Version;
			_Interactive = Interactive;
			
            try {
                Worker.ReportProgress(40, "Checkin Update...");

				reader = new XmlTextReader(URL_UPDATE);
				// DTDs are refused and no external resolver is used while loading the document.
				reader.DtdProcessing = DtdProcessing.Prohibit;
				reader.XmlResolver = null;
				Doc = new XmlDocument();
				Doc.Load(reader);

                Worker.ReportProgress(60, "Update found...");

				string ReccVersione = Doc.SelectSingleNode("/seal/version").InnerText;
				string ReccUrl = Doc.SelectSingleNode("/seal/url").InnerText;

				Version _VerApp = new Version(Convert.ToInt32(ReccVersione.Substring(1,1)), Convert.ToInt32(ReccVersione.Substring(2,1)), Convert.ToInt32(ReccVersione.Substring(3,1)), Convert.ToInt32(ReccVersione.Substring(4,1)));
				reader.Close();

                _NewVersione = _VerApp.ToString();
				_NewVersioneURL = ReccUrl;

                Worker.ReportProgress(100, "Update checked...");

				return (Ver.CompareTo(_VerApp) < 0) ? 1 : 0;
            } catch  {
                Worker.ReportProgress(100, "Update error.");
				return 2;

			}
		}

        public static bool Launch() {

            webClient = new WebClient();
            
            // These wrap the static events' current handlers, so subscribers must be attached
            // before Launch to be called.
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadFileCompleted);
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
            webClient.DownloadFileAsync (new Uri(_NewVersioneURL), ExeFileName());
            return true;
        }

        /// <summary>
        /// A fixed file name in the temp folder, so each download overwrites the previous one.
        /// </summary>
        public static string ExeFileName() {

            return System.IO.Path.GetTempPath() + "seal_update.exe";

		}

        /// <summary>
        /// Requires a prior Launch, since the client is created there.
        /// </summary>
        public static void CancelDownload() {
            webClient.CancelAsync();
        }
        
	}
}
