using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class TendesForm : Form
    {
        public enum FormType { ActiveTenders, PreviousTenders }
        public TendesForm(FormType formType, UserType userType) { }
    }
}
