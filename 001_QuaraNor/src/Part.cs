using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public class Part
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
