using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static class PasswordPrompt
    {
        public static string ShowDialog(string text, string caption) { throw new NotImplementedException(); }
        public static bool checkPassword(string input, string[] passwords) { throw new NotImplementedException(); }
    }
}
