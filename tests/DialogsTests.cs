/*
 * Drives the program's dialogs without a user: each test builds a fresh work directory and user,
 * writes files to disk, then calls the forms' private event handlers by reflection and reads their
 * private controls the same way. When a handler opens a modal dialog, Answer is armed first. Its
 * timer ticks inside that dialog's message loop and clicks through it. Results are checked in
 * three places: on disk, in the list the test passed to the form, and in the user's to_upload
 * queue. That queue records each upload and deletion as one JSON line, in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QuaraNor;
using Xunit;

namespace Tests
{
    public class DialogsTests
    {
        /// <summary>
        /// Starts a fresh work directory and saves a user with a random id such as "u1a2b3c4d" as
        /// the active user, with an empty settings dictionary. The id is returned because the
        /// upload queue lives in a folder of that name.
        /// </summary>
        private static string NewUser(string name)
        {
            TestEnv.NewWorkDir(name);
            string uid = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Settings.SaveUserData(new UserData
            {
                UserID = uid,
                usersDict = new Dictionary<string, Dictionary<string, object>> { [uid] = new Dictionary<string, object>() }
            }, true);
            return uid;
        }

        /// <summary>
        /// Writes a blank bitmap of the given size as JPEG whatever the name's extension, so a
        /// ".png" name still holds JPEG data. Returns dir combined with name, which is relative
        /// when dir is.
        /// </summary>
        private static string Photo(string dir, string name, int width, int height)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (var bitmap = new Bitmap(width, height))
            {
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Each queued item is one JSON line of the file to_upload inside the user's folder. The
        /// file must exist or this throws.
        /// </summary>
        private static string[] Queue(string uid) => File.ReadAllLines(Path.Combine(uid, "to_upload"));

        /// <summary>
        /// Calls a private instance handler with a null sender and null event args. A misspelt name
        /// yields a null method and a NullReferenceException, and a handler's own exception arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static void Invoke(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, null });

        /// <summary>
        /// Reads a private instance field, such as a designer-made control, and casts it to T.
        /// </summary>
        private static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>
        /// While a modal dialog runs, answers whatever opens: each tick hands the newest open form
        /// to the given step, which acts and returns true once the script is done. A click that
        /// opens another modal dialog must be posted (BeginInvoke), so the tick returns first.
        /// </summary>
        private static void Answer(Func<Form, bool> step)
        {
            // A Windows Forms timer ticks only while its thread pumps messages, so the ticks run
            // inside the modal loop that the next handler call starts. It must be armed before
            // that call, since the call does not return until the dialog closes.
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The newest entry of OpenForms is taken as the dialog on top. A step that sees
                // the wrong form returns false and waits for the next tick, 150 ms later.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top != null && step(top))
                {
                    // The timer keeps running until a step returns true; nothing else stops it.
                    timer.Stop();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Message boxes are recognised by their form's type name, as there is no public type to
        /// compare with.
        /// </summary>
        private static bool IsMessageBox(Form form) => form.GetType().Name.Contains("MessageBox");

        /// <summary>
        /// Walks a preview over two photos. Moving on releases the shown image, and each rotation
        /// writes a new file named with a rotation count and removes the previous one. Deleting
        /// asks for confirmation, and the list passed in stays in step with the files on disk.
        /// </summary>
        [Fact]
        public void ImagePreview_RotatesAndDeletes_AndQueuesBoth()
        {
            string uid = NewUser("dlg_preview");
            string dir = Path.Combine("photos", "acc1");
            var files = new List<string> { Photo(dir, "1700000000000.jpg", 40, 20), Photo(dir, "1700000005000.jpg", 40, 20) };
            using (var preview = new ImagePreview(0, files, "acc1"))
            {
                // The load handler must run first, as the form is never shown.
                Invoke(preview, "ImagePreview_Load");
                Image first = Field<PictureBox>(preview, "pictureBox").Image;
                // The index moves from 0 to 1, so the rotations below act on the second photo.
                Invoke(preview, "buttonNext_Click");
                // The photo shown before is released once the next one is shown.
                Assert.Throws<ArgumentException>(() => first.Width);

                Invoke(preview, "buttonRotateRight_Click");
                // A 40 by 20 photo turned a quarter comes back 20 wide. The name gains the count
                // marker before the extension, and the entry in files is replaced at the same
                // index.
                string rotated = Path.Combine(dir, "1700000005000#r_1_r#.jpg");
                Assert.Equal(rotated, files[1]);
                using (var image = new Bitmap(new MemoryStream(File.ReadAllBytes(rotated))))
                {
                    Assert.Equal(20, image.Width);
                }
                // The unrotated file is gone rather than kept beside the rotated one.
                Assert.False(File.Exists(Path.Combine(dir, "1700000005000.jpg")));

                // A second rotation counts on; the old count does not join the name.
                Invoke(preview, "buttonRotateLeft_Click");
                Assert.Equal(Path.Combine(dir, "1700000005000#r_2_r#.jpg"), files[1]);
                // Kept for the check below, since the delete removes this name from files.
                rotated = files[1];

                // Armed before the delete handler; the step answers its confirmation box Yes and
                // passes over any other form.
                Answer(form => { if (!IsMessageBox(form)) return false; form.DialogResult = DialogResult.Yes; return true; });
                Invoke(preview, "pictureBoxDelete_Click");
                Assert.False(File.Exists(rotated));
                Assert.Equal(new[] { Path.Combine(dir, "1700000000000.jpg") }, files);
                // Each rotation queues two lines, an upload of the new name and a deletion of the
                // old one, and the delete adds one more. The order is r_1 up, original down, r_2
                // up, r_1 down, r_2 down. Deletions carry an updates object, while uploads carry
                // an empty string.
                Assert.Equal(new[]
                {
                    "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"1700000005000#r_1_r#.jpg\",\"updates\":\"\"}",
                    "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"1700000005000.jpg\",\"updates\":{\"isDeletedPhoto\":\"true\"}}",
                    "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"1700000005000#r_2_r#.jpg\",\"updates\":\"\"}",
                    "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"1700000005000#r_1_r#.jpg\",\"updates\":{\"isDeletedPhoto\":\"true\"}}",
                    "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"1700000005000#r_2_r#.jpg\",\"updates\":{\"isDeletedPhoto\":\"true\"}}"
                }, Queue(uid));
            }
        }

        /// <summary>
        /// Two edits confirmed through the confirmation dialog leave one file whose name carries
        /// the number of edits, "_edit#2", rather than one marker per edit.
        /// </summary>
        [Fact]
        public void ImagePreview_EditedTwice_CountsTheEdits()
        {
            NewUser("dlg_edit");
            string dir = Path.GetFullPath(Path.Combine("photos", "acc1"));
            var files = new List<string> { Photo(dir, "1700000000000.jpg", 40, 20) };
            // Paint is not here: a stand-in on PATH that does nothing; the test saves the edit itself.
            File.WriteAllText("mspaint", "#!/bin/sh\n");
            // Makes the script executable; the next line puts the work directory first on PATH
            // with the ":" separator, so this one is found before any other of that name.
            System.Diagnostics.Process.Start("chmod", "+x mspaint").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Environment.CurrentDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (var preview = new ImagePreview(0, files, "acc1"))
            {
                Invoke(preview, "ImagePreview_Load");
                // Each pass arms its own Answer. With foreach, each lambda captures its own width:
                // 30, then 50.
                foreach (int width in new[] { 30, 50 })
                {
                    Answer(form =>
                    {
                        if (!(form is ConfirmationDialog)) return false;
                        // The first button is clicked, then the current file at index 0 is
                        // rewritten at the pass's width, then the third button is clicked. This
                        // way the file on disk has changed between the two clicks.
                        Field<Button>(form, "button1").PerformClick();
                        Photo(dir, Path.GetFileName(files[0]), width, 20);
                        Field<Button>(form, "button3").PerformClick();
                        return true;
                    });
                    Invoke(preview, "buttonEdit_Click");
                }
                // After the second pass, the single entry has moved from the original name to the
                // name holding the edit count.
                Assert.Equal(new[] { Path.Combine(dir, "1700000000000_edit#2.jpg") }, files);
            }
        }

        /// <summary>
        /// Deleting a document after a Yes removes the file and queues exactly one deletion line.
        /// Copying then opens a CopyDialog that writes into the temp folder from the user's
        /// settings.
        /// </summary>
        [Fact]
        public void ShowDocsDialog_DeletesADoc_AndCopiesOneToTheTempFolder()
        {
            string uid = NewUser("dlg_docs");
            string temp = Path.GetFullPath("temp_copies");
            // The temp folder comes from the saved user settings, so it is set and saved before
            // the dialog is built.
            var settings = Settings.LoadUserData();
            settings.TempDirPath = temp;
            Settings.SaveUserData(settings, true);
            string docs = Path.Combine("docs", "acc1");
            Directory.CreateDirectory(docs);
            File.WriteAllText(Path.Combine(docs, "invoice.pdf"), "invoice");
            File.WriteAllText(Path.Combine(docs, "report.pdf"), "report");

            using (var dialog = new ShowDocsDialog(docs, "acc1", ShowDocsDialog.DocType.Accident))
            {
                Invoke(dialog, "ShowDocsDialog_Load");
                var list = Field<ListBox>(dialog, "listBoxDocs");
                // Items are bare file names, without their folder.
                list.SelectedItem = "invoice.pdf";
                Answer(form => { if (!IsMessageBox(form)) return false; form.DialogResult = DialogResult.Yes; return true; });
                Invoke(dialog, "pictureBoxDelete_Click");
                Assert.False(File.Exists(Path.Combine(docs, "invoice.pdf")));
                // Single also proves that nothing else was queued.
                Assert.Equal("{\"type\":\"document\",\"accident_id\":\"acc1\",\"docName\":\"invoice.pdf\",\"updates\":{\"isDeletedDoc\":\"true\"}}", Queue(uid).Single());

                list.SelectedItem = "report.pdf";
                // This handler returns while the copy dialog is still open, so the dialog is
                // fetched from OpenForms, where exactly one must be open.
                Invoke(dialog, "buttonCopyToTempDir_Click");
                using (var copy = Application.OpenForms.OfType<CopyDialog>().Single())
                {
                    // Messages are pumped by hand until the dialog hides itself, which lets its
                    // work run; the using block then disposes it.
                    while (copy.Visible)
                    {
                        Application.DoEvents();
                    }
                }
                // The copy keeps the file's name and its content.
                Assert.Equal("report", File.ReadAllText(Path.Combine(temp, "report.pdf")));
            }
        }

        /// <summary>
        /// Choosing "docs only" opens a picker modally. The checked names come back as paths under
        /// the docs folder, and the confirmation form ends with OK.
        /// </summary>
        [Fact]
        public void DocsOnly_ReturnsTheCheckedDocsAsPaths()
        {
            TestEnv.NewWorkDir("dlg_send");
            string docs = Path.Combine("docs", "acc1");
            Directory.CreateDirectory(docs);
            File.WriteAllText(Path.Combine(docs, "a.pdf"), "a");
            File.WriteAllText(Path.Combine(docs, "b.pdf"), "b");

            Form picker = null;
            using (var form = new SendAttachmentConfirmationForm(docs))
            {
                Answer(top =>
                {
                    if (!(top is DocsToSendForm)) return false;
                    // Kept so it can be disposed afterwards, since a form shown with ShowDialog is
                    // hidden, not disposed, when it closes.
                    picker = top;
                    var box = Field<CheckedListBox>(top, "checkedListBoxDocs");
                    // Only b.pdf is checked, so a.pdf must not appear in docsToSend.
                    box.SetItemChecked(box.Items.IndexOf("b.pdf"), true);
                    Field<Button>(top, "buttonOK").PerformClick();
                    return true;
                });
                Invoke(form, "buttonDocsOnly_Click");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("docs only", form.DesiredAttachmentsType);
                Assert.Equal(new[] { Path.Combine(docs, "b.pdf") }, form.docsToSend);
            }
            picker.Dispose();
        }

        /// <summary>
        /// A wrong password brings up a refusal box whose title is the incorrect-password caption.
        /// A listed password then closes the dialog with OK.
        /// </summary>
        [Fact]
        public void PasswordDialog_RefusesAWrongPasswordWithItsMessage_ThenAcceptsAListedOne()
        {
            TestEnv.NewWorkDir("dlg_password");
            // The deletion passwords as the accident search lists them: only their hashes are in the program.
            using (var dialog = new PasswordDialog(true, new[] { "tMC+1z3nojniwaEy3PvtK5TuKE0QwpnZZtfhRMwWkCV=", "yLCn44qmHPy9aUFbKXPBCXxMva9x3NJXU4yacjHgy74=" }))
            {
                string refusal = null;
                int step = 0;
                Answer(top =>
                {
                    // Step 0 types a password that is not in the list and posts the OK click, so
                    // this tick returns before the refusal box starts its own modal loop.
                    if (step == 0 && top == dialog)
                    {
                        Field<TextBox>(dialog, "textBoxPassword").Text = "654321";
                        step = 1;
                        dialog.BeginInvoke(new Action(() => Field<Button>(dialog, "buttonOK").PerformClick()));
                    }
                    else if (step == 1 && IsMessageBox(top))
                    {
                        // Step 1 records the refusal box's title and closes the box, which makes
                        // the password dialog the top form again.
                        refusal = top.Text;
                        top.DialogResult = DialogResult.OK;
                        step = 2;
                    }
                    else if (step == 2 && top == dialog)
                    {
                        // Step 2 types a listed password. Its click opens nothing modal, so it
                        // runs directly and ends the script.
                        Field<TextBox>(dialog, "textBoxPassword").Text = "112211";
                        Field<Button>(dialog, "buttonOK").PerformClick();
                        return true;
                    }
                    return false;
                });

                // ShowDialog blocks while the timer runs the three steps, and returns OK only
                // after the second password is accepted.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(Messages.INCORRECT_PASSWORD_CAPTION, refusal);
            }
        }

        [Fact]
        public void PasswordDialog_WithoutAsking_IsOkAtOnce()
        {
            TestEnv.NewWorkDir("dlg_nopassword");
            using (var dialog = new PasswordDialog(false, new[] { "112200" }))
            {
                // No Answer is armed, so the dialog must close itself with OK as soon as it is
                // shown, or this call would never return.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
        }

        [Fact]
        public void Crc32_IsTheStandardOne()
        {
            // Asserts the well-known check value of standard CRC-32 for the ASCII digits 1 to 9,
            // and zero for no bytes.
            Assert.Equal(0xCBF43926u, Crc32.CalcCrc(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(0u, Crc32.CalcCrc(new byte[0]));
        }

        /// <summary>
        /// Two exports with generated names write four new files beside an existing one and keep
        /// each file's extension. They queue nothing for upload.
        /// </summary>
        [Fact]
        public void Export_WithNewNames_KeepsExtensions_AndLeavesExistingFiles()
        {
            string uid = NewUser("dlg_export");
            string src = Path.Combine("photos", "acc1");
            // The ".png" photo holds JPEG data; only its extension is checked.
            var files = new List<string> { Photo(src, "1.jpg", 10, 10), Photo(src, "2.png", 10, 10) };
            string dest = Path.GetFullPath("out");
            Directory.CreateDirectory(dest);
            File.WriteAllText(Path.Combine(dest, "old.txt"), "old");

            for (int i = 0; i < 2; i++)
            {
                // Nothing answers this dialog, so ShowDialog returns only when the dialog closes
                // itself after copying.
                using (var copy = new CopyDialog(files, dest, "", true, false, false, CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Export) { GenerateNewName = true })
                {
                    copy.ShowDialog();
                }
            }

            var names = Directory.GetFiles(dest).Select(Path.GetFileName).Where(n => n != "old.txt").ToList();
            Assert.Equal(4, names.Count);
            // Each name is eight digits, six digits and a number joined by underscores, plus the
            // source's extension. Four names after two runs mean the second run did not overwrite
            // the first.
            Assert.All(names, n => Assert.Matches(@"^\d{8}_\d{6}_\d+\.(jpg|png)$", n));
            Assert.Equal(2, names.Count(n => n.EndsWith(".png")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "old.txt")));
            // An export leaves no to_upload file at all.
            Assert.False(File.Exists(Path.Combine(uid, "to_upload")));
        }

        [Fact]
        public void Import_QueuesEachPhoto_UnderTheAccidentOrTheCar_GrowsTheAccidentsCounter_AndCompressesWhenAsked()
        {
            string uid = NewUser("dlg_import");
            string big = Photo("incoming", "big.jpg", 3200, 1600);
            string small = Photo("incoming", "small.jpg", 20, 10);

            // Copies both photos into the accident folder. This dialog differs from the car one
            // below in its photo type and its sixth argument.
            using (var copy = new CopyDialog(new List<string> { big, small }, Path.Combine("photos", "acc1"), "", false, true, true, CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Import))
            {
                copy.ShowDialog();
            }
            using (var copy = new CopyDialog(new List<string> { small }, Path.Combine("photos", "car1"), "", false, true, false, CopyDialog.PhotoType.ReplacementCar, CopyDialog.CopyType.Import))
            {
                copy.ShowDialog();
            }

            // The 3200 by 1600 photo comes back as 1600 by 800: halved on each side, with its
            // aspect kept.
            using (var image = new Bitmap(Path.Combine("photos", "acc1", "big.jpg")))
            {
                Assert.Equal(new Size(1600, 800), image.Size);
            }
            // Import keeps the names and queues one Photo line per file, then one counter line
            // whose delta is the number of accident photos, 2. The car photo is queued under
            // "ReplacementCars/car1" and adds no counter line.
            Assert.Equal(new[]
            {
                "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"big.jpg\",\"updates\":\"\"}",
                "{\"type\":\"Photo\",\"accident_id\":\"acc1\",\"photoName\":\"small.jpg\",\"updates\":\"\"}",
                "{\"type\":\"counter\",\"accident_id\":\"acc1\",\"delta\":2}",
                "{\"type\":\"Photo\",\"accident_id\":\"ReplacementCars/car1\",\"photoName\":\"small.jpg\",\"updates\":\"\"}"
            }, Queue(uid));
        }
    }
}
