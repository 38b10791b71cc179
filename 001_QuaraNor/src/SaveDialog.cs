using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class SaveDialog : Form
    {
        public string FileName { get; set; }
        public SaveDialog() { }
    }
}
