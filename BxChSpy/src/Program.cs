using System;
using System.Windows.Forms;
using MelmeVo;
using BxChSpy.View;

namespace BxChSpy
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The debug switches (EnableChSpy for the Test window's sender) are read from the
			// working folder.
			CDebugOption.Load();

			try
			{
				Application.Run(new FMain());
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Error");
			}
		}
	}
}
