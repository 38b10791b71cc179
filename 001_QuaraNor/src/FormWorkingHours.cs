using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class FormWorkingHours : Form
    {
        public FormWorkingHours() { }
    }
}
