using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class RetriveText : Form
    {
        public RetriveText(string currentText, string prompt, int lines) { }
    }
}
