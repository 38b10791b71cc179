using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public enum Languages { ar, he, en }
}
