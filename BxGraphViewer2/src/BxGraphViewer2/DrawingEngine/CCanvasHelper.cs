/*
 * Runs draw commands on one background thread. Callers queue commands through AddCommand, and
 * Start launches a worker that empties the queue, runs each command against the shared canvas and
 * control parameter, and then sleeps for the configured interval. Stop sets a flag and waits for
 * the worker to finish. A one-slot semaphore guards every enqueue and dequeue.
 */
namespace BxGraphViewer2.DrawingEngine {
    using BxGraphViewer2.DrawingEngine.Command;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    public class CCanvasHelper
    {
        // メンバ変数
        private Thread _Thread;
        private Queue<IDrawCommand> _CommandQueue;
        private Boolean _StopReq;
        private Semaphore _Sem;
        private CCanvasHelperParam _Param;

        private CGVEngineOption _Option;

        // コンストラクタ
        public CCanvasHelper(CCanvas canvas, PictureBox control, CGVEngineOption option)
        {
            _Option = option;
            _Param = new CCanvasHelperParam(canvas, control);

            _CommandQueue = new Queue<IDrawCommand>();
            _StopReq = false;
            // An initial count of 1 and a maximum of 1 make the semaphore act as a
            // mutual-exclusion lock around the queue.
            _Sem = new Semaphore(1, 1);
        }

        // コマンドの追加
        public void AddCommand(IDrawCommand command)
        {
            _Sem.WaitOne();
            _CommandQueue.Enqueue(command);
            _Sem.Release();
        }

        // スレッド開始
        public void Start()
        {
            _Thread = new Thread(ThreadMain);
            _Thread.Start();
        }

        // スレッド停止
        public void Stop()
        {
            _StopReq = true;
            // The worker checks the flag only after a full drain and a sleep, so Stop can block
            // for up to one interval plus the remaining commands. Start must have run first, or
            // _Thread is null.
            _Thread.Join();
        }

        // スレッド
        private void ThreadMain()
        {
            while (!_StopReq)
            {
                if (0 < _CommandQueue.Count)
                {
                    while (0 < _CommandQueue.Count)
                    {
                        IDrawCommand command;

                        _Sem.WaitOne();
                        // Each command is dequeued while holding the semaphore, and the lock is
                        // released before the command runs so AddCommand is not blocked during
                        // drawing.
                        command = _CommandQueue.Dequeue();
                        _Sem.Release();

                        try
                        {
                            command.Action(_Param);
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            // A failing command is logged with its type, and the loop moves on to
                            // the next queued command.
                            Program.Logger.Error(String.Format("Type={0}", command.Type), ex);
                        }
                    }
                }

                Thread.Sleep(_Option.CanvasHelperInterval);
            }
        }
    }
}
