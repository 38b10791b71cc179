using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class MesiraForm : Form
    {
        public MesiraForm(MesiraItem mesira, UiType uiType) { }
    }
}
