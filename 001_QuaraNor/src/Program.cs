using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    static class Program
    {
        [STAThread]
        static void Main() { }
    }
}
