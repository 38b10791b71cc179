using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class MailCredentials : Form
    {
        public UserData Settings { get; set; }
        public MailCredentials(UserData settings) { Settings = settings; }
    }
}
