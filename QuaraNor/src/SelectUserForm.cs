using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Lists the saved users by name; the chosen one becomes the active user and its main
    /// window opens.
    /// </summary>
    public partial class SelectUserForm : Form
    {
        private readonly List<string> userIds;

        public SelectUserForm(Dictionary<string, Dictionary<string, object>> usersDict)
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            this.Text = TextKeys.SELECT_ONE;
            buttonSelectUser.Text = TextKeys.AGREE;
            labelStatus.Text = "";
            userIds = usersDict.Keys.ToList();
            foreach (var id in userIds)
            {
                usersDict[id].TryGetValue("name", out object name);
                listBoxUsers.Items.Add(name?.ToString() ?? id);
            }

            if (listBoxUsers.Items.Count > 0)
            {
                listBoxUsers.SelectedIndex = 0;
            }
        }

        private void buttonSelectUser_Click(object sender, EventArgs e)
        {
            if (listBoxUsers.SelectedIndex < 0)
            {
                return;
            }

            labelStatus.Text = Messages.LOADING_USERS;
            labelStatus.Refresh();
            SelectUser(userIds[listBoxUsers.SelectedIndex]);

            // As FormMain does: this form stays open, hidden, until the main window closes.
            var formMain = new FormMain();
            this.Hide();
            formMain.ShowDialog();
            this.Close();
        }

        private void listBoxUsers_DoubleClick(object sender, EventArgs e)
        {
            buttonSelectUser_Click(sender, e);
        }

        /// <summary>
        /// Makes the user the active one in the saved settings.
        /// </summary>
        private static void SelectUser(string userId)
        {
            var data = Settings.LoadUserData();
            data.UserID = userId;
            Settings.SaveUserData(data, true);
            Logger.Debug("Switched to user " + userId);
        }
    }
}
