// Stand-in for the DWH helper library (outside code, not to be had here): runs a piece of work off
// the window thread behind a wait message, then the follow-up on the window thread.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Keysystems.DWH2.ReportingHelperWin.Background
{
    public class ExtendedBackgroundHandler
    {
        /// <summary>
        /// Starts work on a background thread and shows waitText over the active window until it
        /// ends; then runs done on the calling (window) thread, or shows the error that work threw.
        /// </summary>
        public void Run(Action work, Action done, string waitText)
        {
            Form owner = Form.ActiveForm;
            Label wait = new Label { Text = waitText, Size = new Size(360, 60), TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info };
            if (owner != null)
            {
                wait.Location = new Point((owner.ClientSize.Width - wait.Width) / 2, (owner.ClientSize.Height - wait.Height) / 2);
                owner.Controls.Add(wait);
                wait.BringToFront();
            }

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate { work(); };
            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                if (owner != null)
                    owner.Controls.Remove(wait);
                wait.Dispose();
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message, waitText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    done();
            };
            worker.RunWorkerAsync();
        }
    }
}
