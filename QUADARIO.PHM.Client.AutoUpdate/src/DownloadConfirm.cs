namespace QUADARIO.PHM.Client.AutoUpdate
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// 升级确认界面：列出需要下载的文件，[确定] 继续升级，[取消] 放弃
	/// </summary>
	public class DownloadConfirm : Form
	{
		public DownloadConfirm(List<DownloadFileInfo> downloadList)
		{
			this.Text = "自动升级";
			this.ClientSize = new Size(420, 260);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;

			Label label = new Label();
			label.Text = "发现新版本，以下文件需要更新，是否现在升级？";
			label.SetBounds(10, 10, 400, 20);

			ListView list = new ListView();
			list.View = View.Details;
			list.FullRowSelect = true;
			list.SetBounds(10, 35, 400, 180);
			list.Columns.Add("文件名", 220);
			list.Columns.Add("版本", 90);
			list.Columns.Add("大小", 70);
			foreach (DownloadFileInfo file in downloadList)
			{
				list.Items.Add(new ListViewItem(new string[] { file.FileName, file.LastVer, file.Size.ToString() }));
			}

			Button ok = new Button();
			ok.Text = "确定";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(250, 225, 75, 25);

			Button cancel = new Button();
			cancel.Text = "取消";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(335, 225, 75, 25);

			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { label, list, ok, cancel });
		}
	}
}
