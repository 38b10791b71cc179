using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class SelectRecipient : Form
    {
        public Adjuster SelectedAdjuster { get; set; }
        public SelectRecipient(Adjuster adjuster) { }
    }
}
