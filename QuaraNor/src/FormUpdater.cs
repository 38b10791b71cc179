using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Offers the version held in latestVersion. Accepting it starts the installer (a program of
    /// the host, QuaraNorSetup.exe, given the version) and sets IsUpdateStarted, after which the
    /// caller closes the program.
    /// </summary>
    public partial class FormUpdater : Form
    {
        private const string INSTALLER = "QuaraNorSetup.exe";

        public string latestVersion;
        public bool IsUpdateStarted { get; set; }

        public FormUpdater()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            this.Text = Messages.UPDATE_CAPTION;
            buttonUpdate.Text = TextKeys.AGREE;
            buttonLater.Text = TextKeys.BUTTON_CANCEL;
        }

        public string GetCurrentVersion()
        {
            return Helper.GetVersion();
        }

        /// <summary>
        /// Compares dotted version numbers part by part ("1.2.10" is newer than "1.2.9"); a
        /// missing part counts as 0. A version that can't be read is never newer.
        /// </summary>
        public bool IsNewVersion(string current, string latest)
        {
            if (!Version.TryParse(latest, out Version latestV))
            {
                return false;
            }

            if (!Version.TryParse(current, out Version currentV))
            {
                return true;
            }

            return Normalize(latestV) > Normalize(currentV);
        }

        private static Version Normalize(Version v)
        {
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }

        private void FormUpdater_Load(object sender, EventArgs e)
        {
            labelVersion.Text = $"{labelVersion.Text}{GetCurrentVersion()} -> {latestVersion}";
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Messages.UPDATE_STARTED, Messages.UPDATE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            try
            {
                Process.Start(INSTALLER, latestVersion);
                IsUpdateStarted = true;
                Logger.Debug($"Installer started for version {latestVersion}");
            }
            catch (Exception ex)
            {
                Logger.Error("Cannot start the installer: " + ex.Message);
                MessageBox.Show(Messages.FAILED + ": " + ex.Message, Messages.UPDATE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }

        private void buttonLater_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
