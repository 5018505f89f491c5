namespace QUADARIO.PHM.Client.AutoUpdate
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// 升级等待界面：后台执行升级任务并显示提示，成功返回 Yes，否则返回 No
	/// </summary>
	public class Loading : Form
	{
		private LoadingHandler work;
		private Label label = new Label();

		public Loading(LoadingHandler work)
		{
			this.work = work;
			this.Text = "自动升级";
			this.ClientSize = new Size(300, 60);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ControlBox = false;

			label.SetBounds(10, 20, 280, 20);
			this.Controls.Add(label);
			this.Shown += delegate { new Thread(Run) { IsBackground = true }.Start(); };
		}

		private void Run()
		{
			bool success = false;
			try
			{
				success = work(Notice);
			}
			catch (Exception)
			{
			}
			this.BeginInvoke((MethodInvoker)delegate { this.DialogResult = success ? DialogResult.Yes : DialogResult.No; });
		}

		private void Notice(string message)
		{
			this.BeginInvoke((MethodInvoker)delegate { label.Text = message; });
		}
	}
}
