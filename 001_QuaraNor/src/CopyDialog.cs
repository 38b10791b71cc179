using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class CopyDialog : Form
    {
        public enum PhotoType { Accident, ReplacementCar }
        public enum CopyType { Import, Export }
        public bool GenerateNewName { get; set; }
        public CopyDialog(List<string> files, string destDir, string message, bool merge, bool showLink, bool notifyWhenDone, PhotoType photoType, CopyType copyType) { }
    }
}
