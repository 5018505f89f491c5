namespace QUADARIO.PHM.Client.AutoUpdate
{
	/// <summary>
	/// 版本提示委托（即将显示升级确认界面）
	/// </summary>
	public delegate void ShowHandler();

	/// <summary>
	/// 升级日志委托
	/// </summary>
	public delegate void LogHandler(object sender, UpdateLogEventArgs e);

	/// <summary>
	/// 文件过滤委托，返回 true 表示过滤掉该文件
	/// </summary>
	public delegate bool FileFilterHandler(string fileName);

	/// <summary>
	/// 升级进度提示委托
	/// </summary>
	public delegate void NoticeHandler(string message);

	/// <summary>
	/// 升级任务委托，返回 true 表示成功
	/// </summary>
	public delegate bool LoadingHandler(NoticeHandler notice);
}
