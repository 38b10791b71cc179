using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class NewAccidentForm : Form
    {
        public bool AccidentAdded { get; set; }
        public NewAccidentForm(UiType uiType) { }
    }
}
