/*
 * Checks a server for a newer software revision and downloads its files into a local update
 * folder. The Check button runs a background worker that fills LatestUpdate through
 * SoftwareRevisions.GetLatest. The completion handler compares the version in column 0 of row 0
 * with PublicVariables.ProjectVersion and enables the Download button if they differ. Downloading
 * reads URL columns 1 to 4 and marks files with an empty URL as done. DownloadAll then starts one
 * file; each completed download sets its flag and calls DownloadAll again, until all four flags
 * are true.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using JalbeZo.Core;
using SoftwareRevisions = JalbeZo.Dal.SoftwareRevisions;


namespace JalbeZo
{
    public partial class SoftwareUpdater : DevExpress.XtraEditors.XtraForm
    {
        #region Vareables
        /// <summary>
        /// Each Uri is assigned only when its URL column is non-empty, so it may stay null for a
        /// file that is skipped.
        /// </summary>
        private Uri CoreDownloadString;
        private Uri SopDownloadString;
        private Uri DalDownloadString;
        private Uri SoftwareDownloadString;
        /// <summary>
        /// A flag is true when nothing is left to fetch for that file, either because its URL was
        /// empty or because its download finished.
        /// </summary>
        private bool appIsDone;
        private bool coreIsDone;
        private bool dalIsDone;
        private bool sopIsDone;
        private string ProjectVersion;
        #endregion
        /// <summary>
        /// Guards the wait form so repeated ShowLoading calls only update its text instead of
        /// opening it again.
        /// </summary>
        private bool loadingIsAlreadyShowing = false;
        public SoftwareUpdater()
        {
            InitializeComponent();
        }
        #region Funaction
        /// <summary>
        /// Names the file in flight. The progress and completion handlers read it, and the
        /// completion handler matches it against the exact strings set in the four download
        /// methods.
        /// </summary>
        private string currentlyDownloading = null;
        private SoftwareRevisions su = new SoftwareRevisions();
        /// <summary>
        /// Row 0 holds the version in column 0, then the URLs for core, dal, app and sop in columns
        /// 1 to 4.
        /// </summary>
        private System.Data.DataTable LatestUpdate = new System.Data.DataTable();

        /// <summary>
        /// Disables every top-level control, shows the wait form once and sets its message. Any
        /// exception is swallowed.
        /// </summary>
        private void ShowLoading(string message)
        {
            try
            {

                //Disable components
                foreach (Control control in Controls)
                {
                    control.Enabled = false;
                }

                if (!loadingIsAlreadyShowing)
                {
                    loadingIsAlreadyShowing = true;
                    splashScreenManager1.ShowWaitForm();
                }

                splashScreenManager1.SetWaitFormDescription(message);
            }
            catch
            {
                //do nothing
            }
        }

        private void HideLoading()
        {
            try
            {

                //Enable components
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }

                // The flag is reset before closing, so a later ShowLoading opens the wait form
                // again.
                loadingIsAlreadyShowing = false;
                splashScreenManager1.CloseWaitForm();
            }
            catch
            {
                //do nothing
            }
        }
        #endregion
        #region Button, Backgroud Worker Events.
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws if the worker is already running, so a second click during a
            // check is ignored.
            if (bwGetLatestUpdate.IsBusy != true)
            {
                ShowLoading("Getting last Update...");
                // start the process in Backgroud Worker
                bwGetLatestUpdate.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread. The result goes into the LatestUpdate field, which the
        /// completion handler reads on the UI thread.
        /// </summary>
        private void bwGetLatestUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            //  Get lastet update from the Table Server.
            LatestUpdate = su.GetLatest();
            bwGetLatestUpdate.CancelAsync();
        }

        /// <summary>
        /// HideLoading comes first because it re-enables every control, including btnDownload. The
        /// branches below then set btnDownload to its real state.
        /// </summary>
        private void bwGetLatestUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // hide the loading
            HideLoading();
            if (su.GetLatestSuccessfull)
            {
                // The check is plain string equality, so any difference counts as an update. For
                // example, "1.0.3" on the server against "1.0.2" locally enables the download, and
                // so would "1.0.1".
                ProjectVersion = LatestUpdate.Rows[0][0].ToString();
                if (ProjectVersion == PublicVariables.ProjectVersion)
                {
                    Msgbox.Information("Software is Up to Date!");
                    lblIsUpdate.Text = "Software is Up to Date!";
                    lblIsUpdate.ForeColor = System.Drawing.Color.Green;
                    btnDownload.Enabled = false;
                }
                else
                {
                    Msgbox.Information("Update is Available. Proceed to Download and Update.");
                    lblIsUpdate.Text = "Update Available.";
                    lblIsUpdate.ForeColor = System.Drawing.Color.Green;
                    btnDownload.Enabled = true;
                }

            }
            else
            {
                Msgbox.Information(su.GetLatestErrorMessage);
                lblIsUpdate.Text = "Error getting latest update!";
                lblIsUpdate.ForeColor = System.Drawing.Color.Red;
                btnDownload.Enabled = false;
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Button, Backgroud Worker Events.
        #region Download methods
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Acts only while the button still shows the text set in the designer.
            if (btnDownload.Text == "Download Update")
            {
                var coreUrl = LatestUpdate.Rows[0][1].ToString();
                var dalUrl = LatestUpdate.Rows[0][2].ToString();
                var appUrl = LatestUpdate.Rows[0][3].ToString();
                var sopUrl = LatestUpdate.Rows[0][4].ToString();

                // An empty URL marks a file done from the start, so DownloadAll skips it. For
                // example, if only the app and core URLs are filled, dal and sop begin as done.
                appIsDone = string.IsNullOrEmpty(appUrl) ? true : false;
                coreIsDone = string.IsNullOrEmpty(coreUrl) ? true : false;
                dalIsDone = string.IsNullOrEmpty(dalUrl) ? true : false;
                sopIsDone = string.IsNullOrEmpty(sopUrl) ? true : false;

                if (!appIsDone)
                    SoftwareDownloadString = new Uri(appUrl);

                if (!coreIsDone)
                    CoreDownloadString = new Uri(coreUrl);

                if (!dalIsDone)
                    DalDownloadString = new Uri(dalUrl);

                if (!sopIsDone)
                    SopDownloadString = new Uri(sopUrl);

                // Disabled so a second click cannot start a parallel download chain.
                btnDownload.Enabled = false;

                DownloadAll();
            }
        }
        /// <summary>
        /// Starts at most one download per call, in the order app, core, dal, sop. It is called
        /// again from the completion handler, so the files download one after another. If all four
        /// URLs were empty, it reports completion at once.
        /// </summary>
        private void DownloadAll()
        {
            if (appIsDone && coreIsDone && dalIsDone && sopIsDone)
            {
                btnUpdate.Text = "Install Update";
                btnUpdate.Enabled = true;

                lblIsUpdate.ForeColor = System.Drawing.Color.Green;
                lblIsUpdate.Text = "Download Complete. You can install the update now.";
                return;
            }

            if (!appIsDone)
                DownloadApplicationFile();// Download Application FIle
            else if (!coreIsDone)
                DownloadCoreFile(); //Download Core File
            else if (!dalIsDone)
                downloaddalfile();// Download DAL FIle
            else if (!sopIsDone)
                DownloadSopFile();// Download Sop FIle
        }

        /// <summary>
        /// The target path is built by plain concatenation with no separator added, so the
        /// PublicVariables parts must carry their own separators.
        /// </summary>
        private void DownloadApplicationFile()
        {
            using (WebClient wc = new WebClient())
            {
                currentlyDownloading = "Application File";
                wc.DownloadProgressChanged += WebClientDownloadProgressChanged;
                wc.DownloadFileCompleted += WebCllientDownloadCompleted;
                wc.DownloadFileAsync(SoftwareDownloadString, PublicVariables.DefaultDirectory + PublicVariables.UpdateFolder + PublicVariables.SoftwareApp);
            }
        }

        private void DownloadCoreFile()
        {
            using (WebClient wc = new WebClient())
            {
                currentlyDownloading = "Core File";
                wc.DownloadProgressChanged += WebClientDownloadProgressChanged;
                wc.DownloadFileCompleted += WebCllientDownloadCompleted;
                wc.DownloadFileAsync(CoreDownloadString, PublicVariables.DefaultDirectory + PublicVariables.UpdateFolder + PublicVariables.SoftwareCore);
            }
        }

        private void downloaddalfile()
        {
            using (WebClient wc = new WebClient())
            {
                currentlyDownloading = "Dal File";
                wc.DownloadProgressChanged += WebClientDownloadProgressChanged;
                wc.DownloadFileCompleted += WebCllientDownloadCompleted;
                wc.DownloadFileAsync(DalDownloadString, PublicVariables.DefaultDirectory + PublicVariables.UpdateFolder + PublicVariables.SoftwareDal);
            }
        }

        private void DownloadSopFile()
        {
            using (WebClient wc = new WebClient())
            {
                currentlyDownloading = "Sop File";
                wc.DownloadProgressChanged += WebClientDownloadProgressChanged;
                wc.DownloadFileCompleted += WebCllientDownloadCompleted;
                wc.DownloadFileAsync(SopDownloadString, PublicVariables.DefaultDirectory + PublicVariables.UpdateFolder + PublicVariables.SoftwareSop);
            }
        }

        /// <summary>
        /// On success, marks the current file done and continues the chain. On error or
        /// cancellation, it shows the failure and stops, leaving later files undownloaded.
        /// </summary>
        private void WebCllientDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed or cancelled file stays not done, so the update is never shown as complete.
            if (e.Error != null || e.Cancelled)
            {
                lblIsUpdate.ForeColor = System.Drawing.Color.Red;
                lblIsUpdate.Text = "Downloading " + currentlyDownloading + " failed!";
                Msgbox.Error(e.Cancelled ? lblIsUpdate.Text : e.Error.Message);
                return;
            }

            // Fills the bar to show this file is complete before the next one starts from its own
            // progress.
            pbProgress.Value = 100;
            lblIsUpdate.Text = "Downloading " + currentlyDownloading + " finished!";

            // These strings must match the currentlyDownloading values exactly, or no flag is set
            // and DownloadAll starts the same file again.
            if (currentlyDownloading.Equals("Application File"))
                appIsDone = true;
            else if (currentlyDownloading.Equals("Core File"))
                coreIsDone = true;
            else if (currentlyDownloading.Equals("Dal File"))
                dalIsDone = true;
            else if (currentlyDownloading.Equals("Sop File"))
                sopIsDone = true;

            DownloadAll(); //Check stuff to Download
        }

        // Event to track the progress
        private void WebClientDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which matches the bar's default range.
            lblIsUpdate.Text = "Downloading " + currentlyDownloading + " Status: " + e.ProgressPercentage.ToString() + "%";
            pbProgress.Value = e.ProgressPercentage;
            if (e.ProgressPercentage == 100)
            {
                lblIsUpdate.Text = "Downloading " + currentlyDownloading + " finished!";
            }
        }

        #endregion Download methods
    }
}
