/*
 * Shows the message and progress of a long-running IWorker. Init copies the bar style and maximum,
 * paints the current state, then subscribes to ProgressChanged. Events raised on the worker thread
 * are passed to the UI thread with BeginInvoke, and the subscription is removed when the form
 * closes. The form has no close button.
 */
using System.Drawing;
using System.Windows.Forms;
using BxGraphViewer2.Svc.Worker;

namespace BxGraphViewer2.Gui.Other
{
    /// <summary>
    /// 時間のかかる処理(IWorker)の進捗を表示する
    /// </summary>
    public class FProcWorker : Form
    {
        private Label labelMsg = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private IWorker _Worker;

        public FProcWorker()
        {
            labelMsg.SetBounds(12, 12, 376, 20);
            progressBar.SetBounds(12, 38, 376, 20);
            Text = Application.ProductName;
            ClientSize = new Size(400, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            Controls.AddRange(new Control[] { labelMsg, progressBar });
        }

        /// <summary>
        /// 表示する処理を設定する
        /// </summary>
        public void Init(IWorker worker)
        {
            _Worker = worker;
            progressBar.Style = worker.ProgressStyle;
            progressBar.Maximum = worker.ProgressMax;
            // Painting the worker's state before subscribing covers progress made before Init.
            UpdateProgress(worker.ProgressMsg, worker.Progress);
            worker.ProgressChanged += new DProgressChanged(Worker_ProgressChanged);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_Worker != null)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the one added in Init.
                _Worker.ProgressChanged -= new DProgressChanged(Worker_ProgressChanged);
            }
            base.OnFormClosed(e);
        }

        // ワーカスレッドから呼ばれる
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BeginInvoke throws before the handle exists, so updates that arrive earlier are
            // dropped.
            if (IsHandleCreated)
            {
                BeginInvoke(new DProgressChanged(delegate (object s, ProgressChangedEventArgs a) { UpdateProgress(a.Msg, a.Progress); }), sender, e);
            }
        }

        private void UpdateProgress(string msg, int progress)
        {
            labelMsg.Text = msg;
            // The value is clamped because ProgressBar.Value throws outside Minimum..Maximum, e.g.
            // 120 with Maximum 100 shows 100.
            progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, progress));
        }
    }
}
