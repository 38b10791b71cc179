using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class AddAdjusterForm : Form
    {
        public Adjuster AddedAdjuster { get; set; }
        public AddAdjusterForm(List<Adjuster> adjusters, bool isEdit, Adjuster adjuster) { }
    }
}
