using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static class Crc32
    {
        public static uint CalcCrc(byte[] data) { throw new NotImplementedException(); }
    }
}
