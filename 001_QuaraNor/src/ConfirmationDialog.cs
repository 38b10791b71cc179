using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class ConfirmationDialog : Form
    {
        public bool button1Clicked;
        public ConfirmationDialog() { }
        public void SetLabelText(string text) { throw new NotImplementedException(); }
        public void SetButton1Method(string caption, Action action) { throw new NotImplementedException(); }
        public void SetButton2Method(string caption, Action action) { throw new NotImplementedException(); }
        public void SetButton3Method(string caption, Action action) { throw new NotImplementedException(); }
    }
}
