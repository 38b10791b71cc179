using MediaToolkit;
using MediaToolkit.Model;
using MediaToolkit.Options;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;

namespace QuaraNor
{
    /// <summary>
    /// Shared desktop utilities. Many of them read or write fixed paths relative to the working
    /// directory.
    /// </summary>
    public static class Helper
    {

        static NotifyIcon notifyIcon;


        [DllImport("user32.dll")]
        static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);
        [DllImport("shcore.dll")]
        static extern int GetDpiForMonitor(IntPtr hMonitor, int dpiType, out uint dpiX, out uint dpiY);
        /// <summary>
        /// Falls back to the primary monitor when the window is not on one.
        /// </summary>
        const uint MONITOR_DEFAULTTOPRIMARY = 1;
        /// <summary>
        /// Asks for the DPI after the user's scaling setting is applied, not the raw panel DPI.
        /// </summary>
        const int MDT_EFFECTIVE_DPI = 0;



        /// <summary>
        /// Pin a folder to the Explorer quick access list.
        /// </summary>
        /// <param name="folderPath"> folder to pin</param>
        public static void PinDirectoryToQuickAccess(string folderPath)
        {
            List<string> script = new List<string>();
            script.Add("$o = new-object -com shell.application\r\n");
            // Single quotes are doubled so the path stays inside a PowerShell single-quoted
            // literal. A null path gives an empty literal.
            script.Add($"$o.Namespace('{folderPath?.Replace("'", "''")}').Self.InvokeVerb(\"pintohome\")");
            // The script is rewritten in the working directory on every call, so concurrent pins
            // share one file.
            File.WriteAllLines("pinToQuickAccess.ps1", script.ToArray());

            RunPowerShellScript("pinToQuickAccess.ps1");
        }

        private static void RunPowerShellScript(string scriptPath)
        {
            using (Process process = new Process())
            {
                process.StartInfo.FileName = "powershell.exe";
                process.StartInfo.Arguments = $"-ExecutionPolicy Bypass -File \"{scriptPath}\"";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.Start();

                string output = process.StandardOutput.ReadToEnd();

                string error = process.StandardError.ReadToEnd();

                // Both streams are read to the end before waiting, so the exit happens after all
                // output has been taken.
                process.WaitForExit();
                Console.WriteLine("Output:");
                Console.WriteLine(output);
                if (!String.IsNullOrEmpty(error))
                {
                    Console.WriteLine("Error:");
                    Console.WriteLine(error);
                }
            }
        }

        /// <summary>
        /// Get pist version from assembly info
        /// </summary>
        public static string GetVersion()
        {
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return fileVersionInfo.FileVersion;
        }

        /// <summary>
        /// Pad a string with spaces until the given length is reached.
        /// </summary>
        public static string GetPaddedString(string str, int padTo)
        {
            // Never truncates. For example, ("ab", 5) gives "ab   ", and a padTo at or below the
            // length returns str unchanged.
            StringBuilder sb = new StringBuilder(str);
            for (int i = str.Length; i < padTo; i++)
            {
                sb.Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Get iamge btn from video file
        /// </summary>
        public static Bitmap GetThumbnailFromMov(string videoPath)
        {
            var inputFile = new MediaFile { Filename = videoPath };
            // Every call writes to the same fixed file, so C:\temp must already exist. The
            // returned Bitmap is read from a copy in memory, so it does not hold that file open.
            var outputFile = new MediaFile { Filename = "C:\\temp\\output.bmp" };

            using (var engine = new Engine())
            {
                engine.GetMetadata(inputFile);

                // A zero seek takes the thumbnail from the very first frame.
                var options = new ConversionOptions { Seek = TimeSpan.FromSeconds(0) };
                engine.GetThumbnail(inputFile, outputFile, options);
            }

            return new Bitmap(new MemoryStream(File.ReadAllBytes(outputFile.Filename)));
        }

        /// <summary>
        /// Draws onto the caller's bitmap in place and returns the same instance. For example, on a
        /// 300x150 image the icon is 100x50 and drawn at (100, 50).
        /// </summary>
        public static Bitmap OverlayVideoIcon(Bitmap originalImage, Bitmap videoIcon)
        {
            using (Graphics g = Graphics.FromImage(originalImage))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int iconWidth = originalImage.Width / 3;
                int iconHeight = originalImage.Height / 3;

                int x = (originalImage.Width / 2) - (iconWidth / 2);
                int y = (originalImage.Height / 2) - (iconHeight / 2);

                g.DrawImage(videoIcon, x, y, iconWidth, iconHeight);
            }

            return originalImage;
        }

        /// <summary>
        /// The icon is a fifth of each side and sits 10px above the bottom edge. The left placement
        /// has no side margin. For example, on 500x250 the icon is 100x50 at y=190, and x=390 when
        /// placed on the right.
        /// </summary>
        public static Bitmap OverlaySentIcon(Bitmap originalImage, Bitmap icon, bool left = true)
        {
            using (Graphics g = Graphics.FromImage(originalImage))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int iconWidth = originalImage.Width / 5;
                int iconHeight = originalImage.Height / 5;

                int x = 0;
                int y = originalImage.Height - iconHeight - 10;

                if (!left)
                {
                    x = originalImage.Width - iconWidth - 10;
                }
                g.DrawImage(icon, x, y, iconWidth, iconHeight);
            }

            return originalImage;
        }

        /// <summary>
        /// Compose an email with attachments using Outlook.
        /// </summary>
        /// <param name="filesToSend"> list of atachment file paths</param>
        /// <param name="mailTo"> emailadress splitted with ";"</param>
        /// <param name="subjectString"> email subject</param>
        /// <param name="mailBody"> email body</param>
        public static bool ComposeEmailWithAttachments(MailMethod mailMethod = MailMethod.Outlook, string fromDisplayName = "",
            string mailTo = "", string subjectString = "", string mailBody = "", List<string> filesToSend = null)
        {
            switch (mailMethod)
            {
                case MailMethod.Outlook:
                    {
                        Outlook.Application outlookApp = new Outlook.Application();
                        Outlook.MailItem mailItem = (Outlook.MailItem)outlookApp.CreateItem(Outlook.OlItemType.olMailItem);
                        try
                        {
                            // Set the recipient address
                            mailItem.To = mailTo;
                            // Set the subject
                            mailItem.Subject = subjectString;
                            // Set the body
                            mailItem.Body = mailBody;

                            // Attach files
                            foreach (string file in filesToSend ?? new List<string>())
                            {
                                // Missing files are skipped and only logged. The mail is still
                                // shown with whatever did attach.
                                if (File.Exists(file))
                                {
                                    mailItem.Attachments.Add(file, Outlook.OlAttachmentType.olByValue);
                                }
                                else
                                {
                                    Console.WriteLine($"File does not exist: {file}");
                                }
                            }

                            // Display the email
                            mailItem.Display(true);
                            // Display(true) is modal, so this is reached only after the mail
                            // window is closed.
                            return true;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine($"An error occurred: {ex.Message}");
                            return false;
                        }
                    }
                case MailMethod.Gmail:
                    return GmailHelper.SendEmailWithAttachments(fromDisplayName ?? "", mailTo, subjectString, mailBody, filesToSend).isSend;
                default:
                    Logger.Error(Messages.SELECTED_MAIL_METHOD_NOT_SUPPORTED);
                    return false;
            }
        }

        /// <summary>
        /// Validate an email address using a regular expression.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            // The top-level domain must be at least two letters. A null email makes IsMatch throw
            // ArgumentNullException.
            var regex = new Regex(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$");
            return regex.IsMatch(email);
        }

        /// <summary>
        /// Get the key based on value in a dictionary.
        /// </summary>
        public static string GetKeyByValue<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TValue value)
        {
            // Returns the first match in dictionary enumeration order, and null when no value
            // matches.
            foreach (var item in dictionary)
            {
                if (item.Value.Equals(value))
                {
                    return item.Key.ToString();
                }
            }
            return null;
        }


        /// <summary>
        /// Loads the set of language pack from json file.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetLangs()
        {
            // lang.json must be an object of objects. A non-object value makes "as JObject" null,
            // which throws, and any failure returns null, so callers must check for it.
            try
            {
                // Read and parse the JSON file
                var json = File.ReadAllText("lang.json");
                var jsonObject = JObject.Parse(json);

                // Convert JSON nested objects to nested dictionaries manually
                var dictionary = new Dictionary<string, Dictionary<string, string>>();

                // Iterate over the JSON object and convert nested JSON objects to dictionaries
                foreach (var property in jsonObject.Properties())
                {
                    var innerDictionary = new Dictionary<string, string>();
                    foreach (var innerProperty in (property.Value as JObject).Properties())
                    {
                        // Add throws on a repeated key within one language, which fails the whole
                        // load.
                        innerDictionary.Add(innerProperty.Name, innerProperty.Value.ToString());
                    }
                    dictionary.Add(property.Name, innerDictionary);
                }

                return dictionary;

            }
            catch (Exception ex)
            {
                Logger.Error("GetLangs() method filed on " + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Find all buttons in a control.
        /// </summary>
        public static void FindButtons(Control control, List<Button> buttons)
        {
            // A Button's own children are not searched. Only non-Button controls with children are
            // descended into.
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl is Button btn)
                {
                    buttons.Add(btn);
                }
                else if (ctrl.HasChildren)
                {
                    FindButtons(ctrl, buttons);
                }
            }
        }

        /// <summary>
        /// Find all labels in a control.
        /// </summary>
        public static void FindLabels(Control control, List<Label> labels)
        {
            // The same rule applies here: a Label's children are never visited.
            foreach (Control ctrl in control.Controls)
            {
                if (ctrl is Label label)
                {
                    labels.Add(label);
                }
                else if (ctrl.HasChildren)
                {
                    FindLabels(ctrl, labels);
                }
            }
        }

        /// <summary>
        /// Set a tooltip for a button.
        /// </summary>
        public static void SetButtonToolTip(Button b, string text)
        {
            // Set up the ToolTip.
            ToolTip toolTip1 = new ToolTip();
            // These delays are in milliseconds. Each call creates a new ToolTip, so calling twice
            // for one button leaves two components.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // Set up the ToolTip text for the Button.
            toolTip1.SetToolTip(b, text);
        }

        /// <summary>
        /// Set a hint text for a textbox.
        /// </summary>
        public static void SetTextBoxHint(TextBox textBox, string hint, EventHandler action)
        {
            // This flag is captured per textbox by both handlers. While it is true, Text holds the
            // hint, and readers of Text see the hint string.
            bool waterMarkActive = true;
            textBox.ForeColor = Color.Gray;
            textBox.Text = hint;

            textBox.GotFocus += (source, e) =>
            {
                if (waterMarkActive)
                {
                    waterMarkActive = false;
                    // The action is detached so that swapping in the hint or an empty Text does
                    // not fire the caller's TextChanged logic.
                    textBox.TextChanged -= action;
                    textBox.Text = "";
                    textBox.ForeColor = Color.Black;
                    textBox.TextChanged += action;
                }
            };

            textBox.LostFocus += (source, e) =>
            {
                // The hint returns only when the box is left empty.
                if (!waterMarkActive && string.IsNullOrEmpty(textBox.Text))
                {
                    waterMarkActive = true;
                    textBox.TextChanged -= action;
                    textBox.Text = hint;
                    textBox.ForeColor = Color.Gray;
                    textBox.TextChanged += action;
                }
            };
        }


        /// <summary>
        /// Create a transparent image with the given text and color.
        /// </summary>
        public static Bitmap CreateTransparentImage(string text, Color color, string fileName)
        {
            // Original dimensions
            int originalWidth = 300;
            int originalHeight = 100;
            int originalCircleDiameter = 20;
            int originalRightOffset = 15;
            int originalFontSize = 20;

            // Scale factor for higher resolution
            int scaleFactor = 4;

            // Scaled dimensions
            int scaledWidth = originalWidth * scaleFactor;
            int scaledHeight = originalHeight * scaleFactor;
            int scaledCircleDiameter = originalCircleDiameter * scaleFactor;
            int scaledRightOffset = originalRightOffset * scaleFactor;
            // The canvas is drawn at 4x, giving 1200x400 with an 80pt font, so downscaled use
            // stays sharp.
            float scaledFontSize = originalFontSize * scaleFactor;

            Bitmap bitmap = new Bitmap(scaledWidth, scaledHeight, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Clear the background with transparency
                graphics.Clear(Color.Transparent);

                // Draw the colored circle on the right side
                using (SolidBrush circleBrush = new SolidBrush(color))
                {
                    // The circle's size is twice scaledCircleDiameter, which is 160px. For
                    // example, it is placed at x=1200-160-60=980 and y=(400-160)/2=120.
                    graphics.FillEllipse(circleBrush, scaledWidth - scaledCircleDiameter * 2 - scaledRightOffset, (scaledHeight - scaledCircleDiameter * 2) / 2, scaledCircleDiameter * 2, scaledCircleDiameter * 2);
                }

                // Set up the font and brush for the text
                using (Font font = new Font("Arial", scaledFontSize, FontStyle.Bold))
                {
                    // The text is right-aligned so that its right edge meets the circle's left
                    // edge at x=980. It is centred only vertically.
                    using (SolidBrush textBrush = new SolidBrush(Color.Black))
                    {
                        // Measure the text size
                        SizeF textSize = graphics.MeasureString(text, font);

                        // Calculate the position to center the text
                        float x = scaledWidth - scaledCircleDiameter * 2 - textSize.Width - scaledRightOffset;
                        float y = (scaledHeight - textSize.Height) / 2;

                        // Draw the text
                        graphics.DrawString(text, font, textBrush, new PointF(x, y));
                    }
                }
            }

            // Save the bitmap to a file
            bitmap.Save(fileName + ".png", ImageFormat.Png);
            // The file name gets ".png" appended. The full-size bitmap is returned undisposed for
            // the caller to own.
            return bitmap;
        }

        /// <summary>
        /// Resize an image.
        /// </summary>
        public static Image ResizeImage(Image image, Size newSize)
        {
            // Create a new bitmap with the specified size
            var resizedImage = new Bitmap(newSize.Width, newSize.Height);

            // Stretches to newSize without keeping the aspect ratio.
            using (var graphics = Graphics.FromImage(resizedImage))
            {
                // Set the interpolation mode for high-quality scaling
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Draw the original image onto the new bitmap with the specified size
                graphics.DrawImage(image, new Rectangle(Point.Empty, newSize));
            }

            return resizedImage;
        }

        /// <summary>
        /// Convert a date string to a UTC date.
        /// </summary>
        public static object ConvertToUnixTimestamp(string dateStr)
        {
            // The hour must be two digits (HH), and a null provider means the current culture. The
            // boxed DateTime is treated as local time when converted.
            try
            {
                // Parse the input string into a DateTime object using ParseExact
                DateTime dateTime = DateTime.ParseExact(dateStr, "dd/MM/yyyy HH:mm:ss", null);

                // Convert the DateTime object to UTC
                return dateTime.ToUniversalTime();
            }
            catch
            {
                Logger.Error("Parsing date string failed - provided date: " + dateStr);
                // The fallback is not converted, so it is returned with Unspecified kind, unlike
                // the parsed path.
                return DateTime.ParseExact("01/01/1900 00:00:00", "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }

        }

        public static Icon ConvertBitmapToIcon(Bitmap bitmap)
        {
            // The Icon constructor reads icon-file data only, not PNG, so the icon is made from
            // the bitmap's icon handle.
            return Icon.FromHandle(bitmap.GetHicon());
        }


        /// <summary>
        /// Get the display scale of the primary monitor, 1 if it can't be read.
        /// </summary>
        public static double GetDisplayScale()
        {
            // The desktop window maps to the primary monitor, so other monitors are never
            // measured.
            IntPtr monitor = MonitorFromWindow(GetDesktopWindow(), MONITOR_DEFAULTTOPRIMARY);
            if (GetDpiForMonitor(monitor, MDT_EFFECTIVE_DPI, out uint dpiX, out uint dpiY) == 0)
            {
                // For example, 144 dpi gives 1.5. Only the X scale is returned.
                double scaleX = dpiX / 96.0; // 96 is the default DPI
                double scaleY = dpiY / 96.0;

                return scaleX; // Assuming uniform scaling
            }
            // Any non-zero HRESULT from GetDpiForMonitor means no scaling.
            return 1.0;
        }

        /// <summary>
        /// Fit font to screen scale
        /// </summary>
        public static void AdjustFontSizes(Control control, float scaleFactor)
        {
            // Every descendant is visited exactly once, its children before it, so a child that
            // inherits its font takes the unscaled one. Running this twice on the same form
            // divides the fonts again.
            foreach (Control ctrl in control.Controls)
            {
                AdjustFontSizes(ctrl, scaleFactor);
                AdjustFontSize(ctrl, scaleFactor);
            }
        }

        /// <summary>
        /// Fit font to screen scale
        /// </summary>
        public static void AdjustFontSize(Control control, float scaleFactor)
        {
            if (control.Font != null)
            {
                // The size is divided, not multiplied. For example, 12pt at a factor of 1.5
                // becomes 8pt.
                float newSize = control.Font.Size / scaleFactor;
                control.Font = new Font(control.Font.FontFamily, newSize, control.Font.Style);
            }
        }

        public static string GetUniqueDeviceID(UserData currentSettings, string userID)
        {

            try
            {
                Logger.Debug("GetUniqueDeviceID() Called");
                object deviceId;

                // A stored empty string counts as absent. A userID missing from usersDict throws
                // and returns "".
                if (currentSettings.usersDict[userID].TryGetValue("UniqueId", out deviceId) && deviceId.ToString() != "")
                {
                    return deviceId.ToString();
                }

                Version version = Environment.OSVersion.Version;
                string renewDeviceId = GetDeviceId();
                // The ID is a prefix plus the hardware UUID, for example "WIN_" plus the WMI UUID,
                // or "WIN_UnknownDeviceId".
                string uniqueOSKey = "WIN_" + renewDeviceId;
                currentSettings.usersDict[userID]["UniqueId"] = uniqueOSKey;

                // The ID is saved locally before the remote update. If the upload throws, later
                // calls return the cached ID and never retry the upload.
                Settings.SaveUserData(currentSettings, false);
                Logger.Debug("Uploading UniqueId to firebase under user ID " + userID);
                DataBase.UpdateFirestoreDeviceUniqueId(uniqueOSKey);
                return uniqueOSKey;
            }
            catch (Exception ex)
            {
                Logger.Error("GetUniqueDeviceID() Failed on " + ex.Message);
                return "";
            }



        }

        private static string GetDeviceId()
        {
            try
            {
                // Create a management object searcher to search for the UUID
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystemProduct"))
                {
                    // The first non-empty UUID wins, with spaces turned into hyphens.
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        // Check if UUID is available
                        string uuid = obj["UUID"]?.ToString();
                        if (!string.IsNullOrEmpty(uuid))
                        {
                            return uuid.Replace(" ", "-"); // Ensure there are no spaces in the ID
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Failed to Get PC ID: {ex.Message}");
            }

            // If we reach this point, something went wrong
            return "UnknownDeviceId";
        }

        /// <summary>
        /// Get days distnce from todais udate 
        /// </summary>
        public static int GetDaysDistanceFromDateStr(string dateString)
        {
            try
            {
                // The hour may be one or two digits here. The result is positive for future dates
                // and truncated toward zero, so 18:00 yesterday gives 0, and 666 marks a parse
                // failure.
                DateTime oldDate = DateTime.ParseExact(dateString, "dd/MM/yyyy H:mm:ss", null);
                DateTime todayDate = DateTime.Today;
                TimeSpan dateDifference = oldDate - todayDate;

                return dateDifference.Days;
            }
            catch (Exception ex)
            {
                Logger.Error($"GetDaysDistanceFromDateStr() failed on: {ex.Message}");
                return 666;
            }
        }


        /// <summary>
        /// Each call creates a new NotifyIcon and overwrites the static field. The balloon timeout
        /// is 5000 ms.
        /// </summary>
        public static void ShowNotification(string message)
        {
            // Initialize NotifyIcon
            notifyIcon = new NotifyIcon()
            {
                Icon = SystemIcons.Information,
                Visible = true
            };

            notifyIcon.ShowBalloonTip(5000, "PixCar", message, ToolTipIcon.Info);
        }
    }
}
