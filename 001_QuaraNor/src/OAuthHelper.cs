using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public class OAuthHelper
    {
        public OAuthHelper(string clientId) { }
        public Task<string> GetAccessTokenAsync() { throw new NotImplementedException(); }
        public static bool IsLoggedIn() { throw new NotImplementedException(); }
        public static string GetLoggedInAccessToken() { throw new NotImplementedException(); }
        public static void LogOut() { throw new NotImplementedException(); }
        public static (bool, string) SendEmailAsync(string token, string from, string to, string subject, string html, List<string> files) { throw new NotImplementedException(); }
    }
}
