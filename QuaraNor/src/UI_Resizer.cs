/*
 * Form shell whose constructor only builds the designer-laid controls.
 */
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class UI_Resizer : Form
    {
        public UI_Resizer()
        {
            InitializeComponent();
        }
    }
}
