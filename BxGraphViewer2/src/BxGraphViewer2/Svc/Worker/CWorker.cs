/*
 * Contract for a background job that the caller starts and stops, exposing its progress, bar
 * style, messages and completion. DProgressChanged mirrors the standard
 * sender-plus-ProgressChangedEventArgs shape.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BxGraphViewer2.Svc.Worker {
	public delegate void DProgressChanged( object sender, ProgressChangedEventArgs e );

	public interface IWorker {
		event DProgressChanged ProgressChanged;
		ProgressBarStyle ProgressStyle { get; }
		string ErrMsg { get; }
		string ProgressMsg { get; }
		int ProgressMax { get; }
		int Progress { get; }
		bool IsCompleted { get; }
		void Start();
		void Stop();
	}
}
