/*
 * Tests cover the shared helpers beneath the forms: translation lookup, embedded resources, saved
 * user data with its backup, date parsing under a non-Gregorian culture, bitmap-to-icon conversion
 * and video thumbnails. Tests that touch disk first get a working folder of their own from
 * TestEnv.NewWorkDir. The settings test depends on its order: it saves with the backup
 * overwritten, corrupts the main file, and then expects loading to fall back to the backup copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using QuaraNor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pieces beneath every QuaraNor form: translations, resources, saved user data, video thumbnails.
    /// </summary>
    public class BaseTests
    {
        [Fact]
        public void Translator_GivesEachLanguageAndMarksMissingKeys()
        {
            TestEnv.NewWorkDir("translator");
            // Translator keeps its languages in the static loadedLangJson, so it must be filled
            // before SetLangKey or GetText is called, and every test in the process shares it.
            Translator.loadedLangJson = Helper.GetLangs();
            Translator.SetLangKey("Ar");
            string arabic = Translator.GetText("CANCEL");
            // A second argument to GetText picks that language instead of the current key, so the
            // same key gives three different texts.
            Assert.NotEqual(arabic, Translator.GetText("CANCEL", "He"));
            Assert.NotEqual(arabic, Translator.GetText("CANCEL", "En"));
            // A missing key gives a fixed error text that ends with the key instead of throwing.
            Assert.Equal("Translation Error!!! - key = NO_SUCH_KEY", Translator.GetText("NO_SUCH_KEY"));
            // An unsupported language code gives the same error prefix, even for a key that
            // exists.
            Assert.StartsWith("Translation Error!!!", Translator.GetText("CANCEL", "Fr"));
            Assert.Contains("Ar", Translator.loadedLangJson["SupportedLanguages"].Keys);
        }

        [Fact]
        public void Resources_ImagesLoadFromTheProgram()
        {
            // The base name must match the program's embedded resources, and
            // typeof(Helper).Assembly points the lookup at the program rather than at the test
            // assembly.
            var resources = new ResourceManager("QuaraNor.Properties.Resources", typeof(Helper).Assembly);
            using (var image = (Bitmap)resources.GetObject("mail_sent"))
            {
                Assert.True(image.Width > 0);
            }
            // ComponentResourceManager reads the form's own resources, whose entries are named as
            // control name, a dot, and property.
            var form = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Assert.NotNull(form.GetObject("buttonSettings.Image"));
        }

        [Fact]
        public void Settings_SavedDataIsKeptAndABrokenFileIsRestoredFromTheBackup()
        {
            TestEnv.NewWorkDir("settings");
            UserData data = Settings.LoadUserData();
            data.UserID = "u1";
            data.usersDict = new Dictionary<string, Dictionary<string, object>> { { "u1", new Dictionary<string, object> { { "user_type", UserType.garage } } } };
            // The true flag writes the backup file along with the main one, and the recovery steps
            // below rely on that backup.
            Settings.SaveUserData(data, true);

            Assert.Equal(UserType.garage, Settings.LoadUserData().usersDict["u1"]["user_type"]);

            // The data folder sits under ApplicationData and is named after the last part of the
            // working folder, which NewWorkDir has just made.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.GetFileName(Environment.CurrentDirectory));
            // Text that is not valid saved data forces LoadUserData onto its backup path, so the
            // user id still comes back as u1.
            File.WriteAllText(Path.Combine(folder, "userdata.dat"), "broken");
            Assert.Equal("u1", Settings.LoadUserData().UserID);
            Assert.Equal("u1", Settings.GetDataFromFile(Path.Combine(folder, "userdata.dat")).UserID);

            // Without overrideBkp the backup keeps the older data.
            data.UserID = "u2";
            // Without the flag only the main file is rewritten, so the backup still holds u1 while
            // the main file holds u2.
            Settings.SaveUserData(data);
            Assert.Equal("u1", Settings.GetDataFromFile(Path.Combine(folder, "userdata_bkp.dat")).UserID);

            // A file dialog may change the current directory: the settings stay where the program started.
            Environment.CurrentDirectory = Path.GetTempPath();
            // LoadUserData still finds u2 after the current directory moves, so the settings path
            // cannot depend on the current directory at call time.
            Assert.Equal("u2", Settings.LoadUserData().UserID);
        }

        [Fact]
        public void UnixTimestamp_AnUnreadableDateGivesTheFallbackInTheSaudiArabicCulture()
        {
            // ar-SA formats and parses dates with a non-Gregorian calendar by default, so this
            // culture tests that a parse failure still reaches the fixed fallback value.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ar-SA");
            Assert.Equal(new DateTime(1900, 1, 1), Helper.ConvertToUnixTimestamp("not a date"));
        }

        [Fact]
        public void Icon_IsMadeFromABitmap()
        {
            // A 16×16 bitmap should give an icon of the same width.
            using (var bitmap = new Bitmap(16, 16))
            using (Icon icon = Helper.ConvertBitmapToIcon(bitmap))
            {
                Assert.Equal(16, icon.Width);
            }
        }

        [Fact]
        public void Thumbnail_IsTakenFromTheFirstFrameOfAVideo()
        {
            string dir = TestEnv.NewWorkDir("thumbnail");
            string video = Path.Combine(dir, "clip.mp4");
            // ffmpeg's lavfi colour source writes one second of solid red 64×48 video; with
            // UseShellExecute false, WaitForExit waits on ffmpeg itself. ffmpeg must be on the
            // PATH.
            var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", $"-loglevel error -f lavfi -i color=c=red:s=64x48:d=1 -pix_fmt yuv420p \"{video}\"") { UseShellExecute = false });
            ffmpeg.WaitForExit();

            using (Bitmap thumbnail = Helper.GetThumbnailFromMov(video))
            {
                Assert.Equal(64, thumbnail.Width);
                // The centre pixel is checked against a loose bound because yuv420p encoding
                // shifts pure red slightly.
                Color pixel = thumbnail.GetPixel(32, 24);
                Assert.True(pixel.R > 200 && pixel.G < 60, pixel.ToString());
            }
        }
    }
}
