/*
 * Checks for a newer build on a background thread, asks the user whether to download and install
 * it, and hands installation to a separate updater process. WorkerThread reports NotAvailable at
 * once, waits about five seconds, then checks for a complete download already in DownloadLocation,
 * otherwise for a newer manifest at UpdateLocation. It rechecks hourly only while nothing is
 * found; any other outcome ends the thread. Versions are compared over their first three
 * dot-separated numbers. Results reach subscribers through NewVersionAvailable, raised on the
 * worker thread.
 */
using System;
using System.Threading;
using System.Xml;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace WinUI.MyUtility
{
    public class AutoUpdate
    {
        // *********************************************************************
        //  AutoUpdate
        //
        /// <summary>
        ///  Constructor of AutoUpdate class
        /// </summary>
        /// <param name="currentVersion">Current version</param>
        // ***********************************************************************/
        public AutoUpdate(string currentVersion)
        {
            // Both version checks split this on dots and parse its first three parts, so it needs
            // at least three numeric parts, such as "1.2.3".
            m_currentVersion = currentVersion;
            m_stopRequested = false;
        }
        // *********************************************************************
        //  Start
        //
        /// <summary>
        /// Start autoUpdater worker thread
        /// </summary>
        // ***********************************************************************/
        public void Start()
        {
            // launch background thread that will compare local version with repository version
            Thread thread = new Thread(new ThreadStart(WorkerThread));
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // Stop ends its loop or a check makes it return.
            thread.Start();
        }
        // *********************************************************************
        //  Stop
        //
        /// <summary>
        /// Stop autoUpdater worker thread
        /// </summary>
        // ***********************************************************************/
        public void Stop()
        {
            // Only sets a flag. The worker sees it at its next loop test, up to about a second
            // later, and a check already in progress, including an open question dialog, runs to
            // its end first.
            m_stopRequested = true;
        }

        /// <summary>
        /// Enum NewVersionType that represent a type of notification send when new version is available
        /// </summary>
        public enum NewVersionType : int
        {
            /// <summary>
            /// Need to reaload new version.
            /// </summary>
            ReadyForDownload = 0,
            /// <summary>
            /// Need to install downloaded version.
            /// </summary>
            ReadyForInstall,
            /// <summary>
            /// There is no new versions.
            /// </summary>
            NotAvailable
        }

        // *********************************************************************
        //  NewVersionAvailable
        //
        /// <summary>
        /// Deleagate of NewVersionAvailable event
        /// </summary>
        /// <param name="type">Type of nitification (<see cref="NewVersionType"/>)</param>
        /// <param name="args">New version name or null if there is no new version</param>
        // ***********************************************************************/
        public delegate void NewVersionAvailableDelegate(object sender, NewVersionType type, string args);

        // *********************************************************************
        //  NewVersionAvailable
        //
        /// <summary>
        /// Notification of New version availability
        /// </summary>
        // ***********************************************************************/
        public event NewVersionAvailableDelegate NewVersionAvailable;

        // *********************************************************************
        //  OnNewVersionAvailable
        //
        /// <summary>
        /// Imediately send notification of new version type
        /// </summary>
        // ***********************************************************************/
        protected void OnNewVersionAvailable(NewVersionType type, string args)
        {
            // send notification only if any application is waiting for notification
            if (NewVersionAvailable != null)
            {
                // send notification using worker thread context
                NewVersionAvailable(this, type, args);
            }
        }

        // *********************************************************************
        //  IsLocalNewVersionAvailable
        //
        /// <summary>
        /// Check if any new version is available offline
        /// </summary>
        // ***********************************************************************/
        protected bool IsLocalNewVersionAvailable()
        {
            // Files.xml in the download folder acts as the manifest of a local download; without
            // it there is nothing local to install.
            string fileName = Path.Combine(DownloadLocation, "Files.xml");
            if (!File.Exists(fileName))
                return false;
            
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the manifest are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);

                if (xmlDoc == null)
                    return false;

                // First SubDownloader element's version attribute; a missing element or attribute
                // throws, and the catch below turns that into false.
                string newVersion = xmlDoc.GetElementsByTagName("SubDownloader")[0].Attributes["version"].Value;
                
                string[] newVer = newVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                string[] currVer = m_currentVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                // check if any version part is higher
                bool newVersionFound = false;
                // Compares the first three parts in order and stops at the first difference.
                // Against current 1.4.2, manifest 1.5.0 is newer at part two, 1.3.9 is older, and
                // 1.4.2 has no difference and is not newer. Fewer than three parts or a non-number
                // throws and yields false.
                for (int i = 0; i < 3; i++)
                {
                    int nVer = int.Parse(newVer[i]);
                    int cVer = int.Parse(currVer[i]);
                    if (nVer > cVer)
                    {
                        newVersionFound = true;
                        break;
                    }
                    if (nVer < cVer)
                        break;
                }

                // check if all files are downloaded
                if (newVersionFound)
                {
                    // Every file element must resolve inside the download folder and exist there;
                    // one missing file makes the whole local version unusable.
                    XmlNodeList list = xmlDoc.GetElementsByTagName("file");
                    foreach (XmlNode node in list)
                    {
                        string filename = node.InnerText;
                        // GetDownloadPath throws for a name resolving outside the download folder,
                        // and the catch maps that to false.
                        filename = GetDownloadPath(filename);

                        // check if file exists
                        if (!File.Exists(filename))
                            return false;

                    }

                    // if all files exits we are done!!!
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any failure while reading or comparing counts as no local version.
                return false;
            }
        }
        // *********************************************************************
        //  WorkerThread
        //
        /// <summary>
        /// Main thread
        /// </summary>
        // ***********************************************************************/
        protected void WorkerThread()
        {
            // first time call NewVersionAvailable with not available parameter
            OnNewVersionAvailable(NewVersionType.NotAvailable, null);

            // use counter with one second heartbeat to send notifications
            int counter = 0;
            // False for the first five ticks so the first check is delayed; after that the counter
            // restarts and a check runs each time it wraps to 0.
            bool firstTime = false;

            while (!m_stopRequested)
            {
                // each hour...
                counter %= 3600;
                // Checks run when counter is 0: about 5 seconds after start, then every 3600
                // one-second ticks, plus the time each check itself takes.
                if (firstTime == true && counter == 0)
                {
                    // check for new version is available
                    if (IsLocalNewVersionAvailable() == true)
                    {
                        // get new version name
                        string version = this.GetLocalNewVersion();

                        // Asked from the worker thread with a null owner. Yes installs, which
                        // exits the process if the updater starts; No reports ReadyForInstall.
                        // Either way the thread then returns.
                        if (BaseForm.ShowQuestion(null, Translation.Update_Question_InstallDownloadedVersion, version) == DialogResult.Yes)
                        {
                            this.InstallNewVersion();
                            return;
                        }
                        else
                        {
                            // send notification to subscribers
                            OnNewVersionAvailable(NewVersionType.ReadyForInstall, version);
                            return;
                        }
                    }
                    else if (IsNewVersionAvailable() == true)
                    {
                        // get new version  name
                        string version = GetNewVersion();

                        // Yes downloads now and asks again before installing; No reports
                        // ReadyForDownload with the remote version.
                        if (BaseForm.ShowQuestion(null, Translation.Update_Question_NewVersionIsAvailable, version) == DialogResult.Yes)
                        {
                            // start downloader if yes selected
                            if (StartDownloading())
                            {
                                // Reached only after StartDownloading found the remote version
                                // unchanged by the end of the download.
                                if (BaseForm.ShowQuestion(null, Translation.Update_Question_InstallDownloadedVersion, version) == DialogResult.Yes)
                                {
                                    this.InstallNewVersion();
                                    return;
                                }
                                else
                                {
                                    // send notification to subscribers
                                    OnNewVersionAvailable(NewVersionType.ReadyForInstall, version);
                                }
                            }
                        }
                        else
                        {
                            // send notification to subscribers
                            OnNewVersionAvailable(NewVersionType.ReadyForDownload, version);
                        }
                        // After this branch the thread ends in every case, including a failed
                        // download, which raises no event.
                        return;
                    }
                    else
                    {
                        // send notification to subscribers
                        OnNewVersionAvailable(NewVersionType.NotAvailable, null);
                    }
                }

                // One-second heartbeat; the stop flag is tested once per tick.
                Thread.Sleep(1000);
                counter++;

                // update for first time after 5s
                if (firstTime == false && counter >= 5)
                {
                    // Reset so the very next pass runs the first check: ticks 1 to 5 take about
                    // five seconds, then counter becomes 0.
                    counter = 0;
                    firstTime = true;
                }
            }
        }
        // *********************************************************************
        //  IsNewVersionAvailable
        //
        /// <summary>
        /// Check if any new version is available
        /// </summary>
        // ***********************************************************************/
        protected bool IsNewVersionAvailable()
        {
            // Downloads the manifest on every call; null or empty, from a failed download or a
            // missing attribute, means nothing new.
            string version = this.GetNewVersion();
            if(string.IsNullOrEmpty(version))
                return false;

            string[] newVer = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string[] currVer = m_currentVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);


            // Same three-part comparison as the local check but with no catch, so a version with
            // fewer than three parts or a non-numeric part throws to the caller.
            for (int i = 0; i < 3; i++)
            {
                int nVer = int.Parse(newVer[i]);
                int cVer = int.Parse(currVer[i]);
                if (nVer > cVer)
                {
                    return true;
                }
                if (nVer < cVer)
                {
                    return false;
                }
            }
            return false;
        }
        // *********************************************************************
        //  GetNewVersion
        //
        /// <summary>
        /// Get availabl new version number ready for download.
        /// </summary>
        // ***********************************************************************/
        protected string GetNewVersion()
        {
            // Fetches the manifest again on each call; WorkerThread calls this twice per detected
            // update, once through IsNewVersionAvailable and once for the version text.
            XmlDocument xmlDoc = this.DownloadXmlFiles();
            if (xmlDoc == null)
                return null;
            
            try
            {
                // A missing SubDownloader element or version attribute throws and becomes null.
                return xmlDoc.GetElementsByTagName("SubDownloader")[0].Attributes["version"].Value;
            }
            catch
            {
                return null;
            }
        }
        // *********************************************************************
        //  GetLocalNewVersion
        //
        /// <summary>
        /// Get downloaded new version number
        /// </summary>
        // ***********************************************************************/
        protected string GetLocalNewVersion()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // Reads only the version, without checking the file list as
                // IsLocalNewVersionAvailable does; any load or lookup failure returns null.
                xmlDoc.Load(Path.Combine(DownloadLocation, "Files.xml"));
                return xmlDoc.GetElementsByTagName("SubDownloader")[0].Attributes["version"].Value;
            }
            catch
            {
                return null;
            }
        }
        // *********************************************************************
        //  DownloadXmlFiles
        //
        /// <summary>
        /// Download xml file with new vesion numbers from repository
        /// </summary>
        /// <returns>Document containing versions or null</returns>
        // ***********************************************************************/
        protected XmlDocument DownloadXmlFiles()
        {
            try
            {
                using (WebClient web = new WebClient())
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Resolver cleared so the downloaded document cannot pull in external
                    // resources while it loads.
                    xmlDoc.XmlResolver = null;
                    // Joined by plain concatenation, so UpdateLocation must end with a slash for
                    // the manifest name to land inside it.
                    byte[] buff = web.DownloadData(Properties.Settings.Default.UpdateLocation + "Files.xml");

                    using (MemoryStream memstr = new MemoryStream(buff))
                    {
                        xmlDoc.Load(memstr);
                    }

                    return xmlDoc;
                }
            }
            catch
            {
                // Network, HTTP and XML parse failures all give null.
                return null;
            }
        }
        // *********************************************************************
        //  DownloadNewVersion
        //
        /// <summary>
        /// Start new thread that will download updates
        /// </summary>
        // ***********************************************************************/
        public void DownloadNewVersion()
        {
            // Runs the download on its own thread so the caller is not blocked; the outcome comes
            // back through a dialog or the event.
            Thread thread = new Thread(new ThreadStart(DownloadNewVersionThread));
            thread.Start();
        }
        // *********************************************************************
        //  DownloadNewVersionThread
        //
        /// <summary>
        /// Download new updates from repository
        /// </summary>
        // ***********************************************************************/
        protected void DownloadNewVersionThread()
        {
            // On success the version shown is read from the local manifest; on failure nothing is
            // reported beyond StartDownloading's own warning.
            if (StartDownloading())
            {
                // get new version name
                string version = GetLocalNewVersion();

                if (BaseForm.ShowQuestion(null, Translation.Update_Question_InstallDownloadedVersion, version) == DialogResult.Yes)
                {
                    InstallNewVersion();
                }
                else
                {
                    // send notification to subscribers
                    OnNewVersionAvailable(NewVersionType.ReadyForInstall, version);
                }
            }
        }
        // *********************************************************************
        //  StartDownloading
        //
        /// <summary>
        /// Download new version from repository
        /// </summary>
        // ***********************************************************************/
        protected bool StartDownloading()
        {
            try
            {
                // download xml documents again
                XmlDocument xmlDoc = this.DownloadXmlFiles();
                if (xmlDoc == null)
                    return false;

                // Noted before downloading so it can be compared with a fresh read once all files
                // are saved.
                string version = xmlDoc.GetElementsByTagName("SubDownloader")[0].Attributes["version"].Value;

                XmlNodeList list = xmlDoc.GetElementsByTagName("file");

                // One WebClient serves every file, and the using spans the whole loop.
                using (WebClient webCli = new WebClient())
                foreach (XmlNode node in list)
                {
                    string filename = node.InnerText;
                    // Each file element's text is both the URL suffix after UpdateLocation and the
                    // relative path under DownloadLocation.
                    string url = Properties.Settings.Default.UpdateLocation + filename;
                    byte[] buff;
                    // The whole file is held in memory before anything is written.
                    buff = webCli.DownloadData(url);

                    MemoryStream stream = new MemoryStream(buff);

                    try
                    {
                        // A name resolving outside DownloadLocation, such as "..\x.exe", throws
                        // here. The outer catch then warns and returns false, and files saved
                        // earlier stay on disk.
                        filename = GetDownloadPath(filename);
                        FileInfo fInfo = new FileInfo(filename);
                        // Creates any missing nested folders for names such as "bin\a.dll".
                        if (!Directory.Exists(fInfo.Directory.FullName))
                        {
                            Directory.CreateDirectory(fInfo.Directory.FullName);
                        }

                        // save downloaded file
                        using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                        {
                            // FileMode.Create replaces any copy left by an earlier download.
                            stream.WriteTo(fs);
                            fs.Flush();
                        }
                    }
                    finally
                    {
                        if (stream != null)
                            stream.Dispose();
                    }
                }

                // Success needs the manifest version, downloaded again now, to equal the one read
                // at the start; if it changed meanwhile the result is false and no warning is
                // shown.
                return GetNewVersion() == version;
            }
            catch
            {
                // Any failure, including a network error partway through the list, shows this
                // warning with a null owner on the calling thread.
                BaseForm.ShowWarning(null, Translation.Update_Warning_IncompleteDownload);
                return false;
            }
        }
        // *********************************************************************
        //  InstallNewVersion
        //
        /// <summary>
        /// Run installer to update application
        /// </summary>
        // ***********************************************************************/
        public void InstallNewVersion()
        {
            // Refuses unless a complete local download newer than the current version exists; this
            // also applies when the public method is called directly.
            if (!IsLocalNewVersionAvailable())
            {
                BaseForm.ShowWarning(null, Translation.Update_Warning_IncompleteDownload);
                return;
            }

            string filename = Path.Combine(DownloadLocation, "SubDownloader.Updater.exe");

            try
            {
                // Arguments are this process id, then the download and application folders in
                // quotes; for process 4242 the line reads 4242 "<download>" "<app>".
                Process p = Process.Start(filename, string.Format("{0} \"{1}\" \"{2}\"", Process.GetCurrentProcess().Id, DownloadLocation, AppLocation));

                if (p != null)
                {
                    // Ends this process at once with exit code 0 after the updater has started, so
                    // the calling thread never returns from here.
                    Environment.Exit(0); 
                }

            }
            catch
            {
                // A missing updater or a failed start lands here and only shows a warning; the
                // application keeps running.
                BaseForm.ShowWarning(null, Translation.Update_Warning_AutoUpdaterException);
            }
        }
        // *********************************************************************
        //  DownloadLocation
        //
        /// <summary>
        /// Get full path to location where updates will be downloaded
        /// </summary>
        // ***********************************************************************/
        public static string DownloadLocation
        {
            get
            {
                // Computed on first use and cached in a static field shared by all instances: the
                // local application data folder plus SubDownloaderUpdates.
                if (m_DownloadLocation == null)
                {
                    m_DownloadLocation = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    m_DownloadLocation = Path.Combine(m_DownloadLocation, "SubDownloaderUpdates");
                }
                return m_DownloadLocation;
            }
        }
        // *********************************************************************
        //  AppLocation
        //
        /// <summary>
        /// Get full path to location where autoupdated application is located.
        /// </summary>
        // ***********************************************************************/
        protected string AppLocation
        {
            get
            {
                // Cached after the first success; a failure leaves it null, so the next read tries
                // again.
                if (m_AppLocation != null)
                    return m_AppLocation;
                
                try
                {
                    // get application path
                    FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
                    // Folder of the assembly that contains this class, passed to the updater as
                    // the application folder.
                    m_AppLocation = fi.Directory.FullName;
                }
                catch
                {
                    m_AppLocation = null;
                }

                return m_AppLocation;
            }
        }


        /// <summary>
        /// Turns a manifest-relative name into a full path and rejects any name that resolves
        /// outside DownloadLocation.
        /// </summary>
        private static string GetDownloadPath(string filename)
        {
            // Trailing separators are trimmed and exactly one is added, so the prefix test below
            // cannot match a sibling folder such as SubDownloaderUpdatesX.
            string basePath = Path.GetFullPath(DownloadLocation).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments, and for a rooted name Path.Combine returns that
            // name alone, which then fails the prefix test.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, filename));
            // Case-insensitive prefix test: "a\..\b.dll" passes as the base plus b.dll, while
            // "..\b.dll" throws.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException("File name is outside the download folder.");
            return fullPath;
        }

        private string m_currentVersion;
        /// <summary>
        /// Written by Stop on the caller's thread and read by WorkerThread on every loop pass.
        /// </summary>
        private bool m_stopRequested;
        /// <summary>
        /// Static, so shared by every AutoUpdate instance; null until DownloadLocation is first
        /// read.
        /// </summary>
        private static string m_DownloadLocation;
        string m_AppLocation;
    }
}
