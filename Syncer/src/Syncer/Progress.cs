using System;
using System.Windows.Forms;
namespace Syncer
{
    /// <summary>
    /// Progress Class provides easy management of progress bar
    /// </summary>
    public static class Progress
    {
        /// <summary>
        /// One bar and one label are shared by the whole process. SetResources replaces them, so
        /// the last caller receives every later update.
        /// </summary>
        static ProgressBar pB;
        static System.Windows.Forms.Label status;

        /// <summary>
        /// SetResources is the progress bar init - should set it in the Form_Load event
        /// </summary>
        /// <param name="progressBar">The progreess bar to place in the form</param>
        /// <param name="label">The label near the progress bar to update</param>
        public static void SetResources(ProgressBar progressBar, System.Windows.Forms.Label label = null)
        {
            pB = progressBar;
            status = label;

        }

        /// <summary>
        /// StartMarquee - sets the progress bar to marquee mode (the easiest way to represent progress - especially in data retrivals)
        /// </summary>
        /// <param name="fromThread">bool determines whther the progress is during a Thread Execution</param>
        public static void StartMarquee(bool fromThread = true, int marqueeAnimationSpeed = 5)
        {
            try
            {
                if (pB == null)
                {
                    return;
                }
                if (fromThread)
                {
                    // The catch covers only the BeginInvoke call. The lambda runs later on the UI
                    // thread, outside this try.
                    pB.BeginInvoke((Action)(() => { pB.Visible = true; pB.MarqueeAnimationSpeed = marqueeAnimationSpeed; pB.Style = ProgressBarStyle.Marquee; }));
                }
                else
                {
                    pB.Visible = true;
                    pB.MarqueeAnimationSpeed = marqueeAnimationSpeed;
                    pB.Style = ProgressBarStyle.Marquee;

                }
            }
            catch (Exception ex)
            {
                Logger.Debug("StartMarquee failed on " + ex.Message);
            }
        }

        /// <summary>
        /// updates the progress state according to a given value, the
        /// progress bar is independed so you can set your own moderation for the given value
        /// in a scale 0 - 50 ORs 0-100 no need to normailize it yourself
        /// </summary>
        /// <param name="value">The number that represents progress</param>
        /// <param name="fromThread">bool indicates whether the progress is during a Thread execution</param>
        public static void UpdateBlocks(int value, bool fromThread = true)
        {
            try
            {
                if (pB == null)
                {
                    return;
                }
                if (fromThread)
                {
                    // Only the top is clamped: with Maximum 100, a value of 130 shows 100. Values
                    // below Minimum are passed on unchanged, and the ProgressBar setter rejects
                    // them.
                    pB.BeginInvoke((Action)(() => { pB.Style = ProgressBarStyle.Blocks; pB.Visible = true; pB.Value = Math.Min(value, pB.Maximum); }));
                }
                else
                {
                    pB.Style = ProgressBarStyle.Blocks;
                    pB.Visible = true;
                    pB.Value = Math.Min(value, pB.Maximum);

                }
            }
            catch (Exception ex)
            {
                Logger.Debug("UpdateBlocks failed on " + ex.Message);
            }
        }

        /// <summary>
        /// UpdateLabel - changes the label text for progress notifying 
        /// </summary>
        /// <param name="message">The message to notify from the label</param>
        /// <param name="fromThread">bool indicates whether the progress is during a Thread execution</param>
        public static void UpdateLabel(string message, bool fromThread = true)
        {
            try
            {
                if (status == null)
                {
                    return;
                }
                if (fromThread)
                {
                    status.BeginInvoke((Action)(() => { status.Visible = true; status.Text = message; }));
                }
                else
                {
                    status.Visible = true;
                    status.Text = message;

                }
            }
            catch (Exception ex)
            {
                Logger.Debug("UpdateLabel failed on " + ex.Message);
            }
        }

        /// <summary>
        /// When progress is over - hiding progress bar and label
        /// </summary>
        /// <param name="fromThread">bool indicates whether the progress is during a Thread execution </param>
        public static void HideAll(bool fromThread = true)
        {
            try
            {
                if (fromThread)
                {
                    if (status != null)
                    {
                        status.BeginInvoke((Action)(() => { status.Visible = false; }));
                    }
                    pB.BeginInvoke((Action)(() => { if (pB != null) { pB.Visible = false; } }));
                }
                else
                {
                    if (status != null)
                    {
                        status.Visible = false;

                    }
                    if (pB != null)
                    {
                        pB.Visible = false;
                    }

                }

            }
            catch (Exception e)
            {
                Logger.Debug("HideAll failed on " + e.Message);
            }
        }
    }
}
