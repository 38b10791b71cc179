using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class FormUpdater : Form
    {
        public string latestVersion;
        public bool IsUpdateStarted { get; set; }
        public FormUpdater() { }
        public string GetCurrentVersion() { throw new NotImplementedException(); }
        public bool IsNewVersion(string current, string latest) { throw new NotImplementedException(); }
    }
}
