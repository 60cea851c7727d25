/*
 * A fixed-size modal progress window that is driven across threads. One thread blocks inside
 * StartProgressBar's ShowDialog while another thread changes the labels and the bar through Run,
 * which marshals each change onto the dialog's thread with Invoke. The two volatile flags are the
 * only state written from both sides. _Closed lets a close that is asked for before the window
 * appears still end it, either by skipping ShowDialog or by closing from the Shown handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ResultModel
{
    /// <summary>
    /// Progress window of a long export. StartProgressBar shows it modally on its own thread, with
    /// { dialog, title, message, step count } as argument; the exporting thread then reports
    /// through the Set/Do methods and ends it with CloseProgressBar. Cancel sets IsAborting and
    /// DialogResult.Abort.
    /// </summary>
    public class WaitDialog : Form
    {
        private Label labelMessage = new Label();
        private Label labelSubMessage = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private Button buttonCancel = new Button();
        private volatile bool _IsAborting;
        private volatile bool _Closed;

        public WaitDialog()
        {
            Text = "";
            ClientSize = new Size(360, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            labelMessage.SetBounds(12, 10, 336, 20);
            labelSubMessage.SetBounds(12, 34, 336, 20);
            progressBar.SetBounds(12, 58, 336, 20);
            progressBar.Step = 1;
            buttonCancel.SetBounds(273, 92, 75, 25);
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += delegate
            {
                _IsAborting = true;
                DialogResult = DialogResult.Abort;
            };
            Controls.AddRange(new Control[] { labelMessage, labelSubMessage, progressBar, buttonCancel });
            // A close requested before the handle existed only ran Close on an unshown form, so
            // the window closes itself as soon as it appears.
            Shown += delegate { if (_Closed) Close(); };
        }

        /// <summary>
        /// Thread entry: arg is { WaitDialog, title, message, number of steps }.
        /// </summary>
        public void StartProgressBar(object arg)
        {
            object[] args = (object[])arg;
            Text = (string)args[1];
            labelMessage.Text = (string)args[2];
            // Convert.ToInt32 accepts the count boxed as any numeric type or numeric string; with
            // Step = 1, each DoPerformStep advances one of these steps.
            progressBar.Maximum = Convert.ToInt32(args[3]);
            if (!_Closed)
            {
                ShowDialog();
            }
        }

        public bool IsAborting
        {
            get { return _IsAborting; }
        }

        public int ProgressMax
        {
            get { return progressBar.Maximum; }
        }

        public void SetProgressMessage(string msg)
        {
            Run(delegate { labelMessage.Text = msg; });
        }

        public void SetProgressSubMessage(string msg)
        {
            Run(delegate { labelSubMessage.Text = msg; });
        }

        public void DoPerformStep()
        {
            Run(delegate { progressBar.PerformStep(); });
        }

        public void CloseProgressBar()
        {
            // Set before the invoke so that a dialog not yet shown still ends.
            _Closed = true;
            Run(delegate { Close(); });
        }

        private void Run(MethodInvoker m)
        {
            // Calls from another thread on a live window are invoked, and an
            // ObjectDisposedException from a window already gone is ignored; with no handle the
            // delegate runs directly; a call from the dialog's own thread once the handle exists
            // falls through both branches.
            if (IsHandleCreated && InvokeRequired)
            {
                try
                {
                    Invoke(m);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else if (!IsHandleCreated)
            {
                m();
            }
        }
    }
}
