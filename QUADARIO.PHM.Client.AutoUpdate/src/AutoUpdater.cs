/*
 * Checks a remote XML manifest for newer client files and, once the user confirms, downloads them
 * and runs a separate change-executor process to apply the version change. Update drives the whole
 * flow using the Config read from update.config in the constructor. It downloads the manifest,
 * builds RemoteFile entries keyed by path, compares them with the LocalFile list and collects
 * DownloadFileInfo items. The optional FileFilter event removes paths from both sides before they
 * are compared. The changed Config (new version, file list, server URL) is written back to
 * update.config only after the download and loading dialogs both succeed.
 */
namespace QUADARIO.PHM.Client.AutoUpdate
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Xml;
	using System.Configuration;
	using System.Net;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;

    /// <summary>
    /// 应用程序自动升级对象
    /// </summary>
    public class AutoUpdater
    {
		/// <summary>
		/// 本地升级配置文件
		/// </summary>
        private const string FILENAME = "update.config";

		/// <summary>
		/// 升级配置对象
		/// </summary>
        private Config config = null;

		/// <summary>
		/// 升级时是否需要重启应用程序
		/// </summary>
        private bool bNeedRestart = false;

		/// <summary>
		/// Read lazily from the ConnectionString app setting; because the check is IsNullOrEmpty, a
		/// missing or empty setting is read again on every access.
		/// </summary>
		private static string _DBConnectionString = null;
		public static string DBConnectionString
		{
			get
			{
				if (string.IsNullOrEmpty(_DBConnectionString))
				{
					_DBConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
				}
				return _DBConnectionString;
			}
		}

		/// <summary>
		/// Cached the same way from the DAL.Assembly app setting and passed to the change executor
		/// as the apptype value.
		/// </summary>
		private static string _AppTypeString = null;
		public static string AppType
		{
			get
			{
				if (string.IsNullOrEmpty(_AppTypeString))
				{
					_AppTypeString = ConfigurationManager.AppSettings["DAL.Assembly"];
				}
				return _AppTypeString;
			}
		}

		/// <summary>
		/// 是否有最新版本
		/// </summary>
		public bool HasNewVersion { get; set; }

		/// <summary>
		/// 升级前的版本
		/// </summary>
		private string oldVersion = string.Empty;

#region Public event

        /// <summary>
        /// 版本提示事件
        /// </summary>
        public event ShowHandler OnShow;

        /// <summary>
        /// 升级日志事件
        /// </summary>
        public event LogHandler OnLog;

		/// <summary>
		/// 文件过滤方法
		/// </summary>
		public event FileFilterHandler FileFilter;

#endregion

        #region ctor
		/// <summary>
		/// 构造方法
		/// </summary>
        public AutoUpdater()
        {
			this.HasNewVersion = false;
			// Loading happens here, so a missing or unreadable update.config throws from the
			// constructor, and every other method assumes config is set.
			config = Config.LoadConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILENAME));
        }
        #endregion

        #region Private method
		/// <summary>
		/// 检查最新版并升级
		/// </summary>
		public void Update()
		{
			// Reset on every run so an earlier result does not carry over; it becomes true only
			// when at least one file is queued for download.
			this.HasNewVersion = false;

			#region 判断是否开启自动更新
			// A disabled config returns before any network access, leaving HasNewVersion false.
			if (!config.Enabled)
			{
				return;
			} 
			#endregion
              
			#region 生成检查更新的 http请求
			WebClient client = new WebClient();
			client.Encoding = Encoding.UTF8;
			// When the configured URL matches one particular address (ignoring case), it is
			// replaced by a fixed address; the new value reaches disk only if SaveConfig runs
			// later.
			if (!string.IsNullOrEmpty(config.ServerUrl) && config.ServerUrl.ToLower() == "http://203.0.113.5:6666/updateservice.xml".ToLower()) 
			{
				config.ServerUrl = "http://upgrade.vendor.example/OfficialEdition/updateservice.xml";
			}
			// Download errors are not caught here, so they propagate to the caller of Update.
			string updateXml = client.DownloadString(config.ServerUrl);
			updateXml = updateXml.Trim(); 
			#endregion

			#region 解析远程更新文件列表描述
			// Remote entries rejected by FileFilter are dropped here, so they are never compared
			// or downloaded.
			Dictionary<string, RemoteFile> remoteFiles = FileRemoteFiles(ParseRemoteXml(updateXml));
			// The old version is kept before Version is overwritten because the executor context
			// and the backup folder name both need the version from before the update.
			oldVersion = config.Version;
			config.Version = ReadAppNewVersion(updateXml); 
			#endregion

			#region 比对指定的更新文件列表
			List<DownloadFileInfo> downloadList = new List<DownloadFileInfo>();
			List<LocalFile> noUpdateList = new List<LocalFile>();

			//过滤本地需要过滤掉的文件，重新生成自动升级配置文件
			FileUpdateFiles();
 
			//先逐个比较本地文件列表中相应文件的版本差异
			foreach (LocalFile localFile in config.UpdateFileList)
			{
				// The dictionary uses the default case-sensitive comparer, so local and remote
				// paths must match exactly, including case.
				if (remoteFiles.ContainsKey(localFile.Path))
				{
					RemoteFile remoteFile = remoteFiles[localFile.Path];
					// Versions are only tested for inequality as strings, so any difference
					// triggers a download: local 1.0.2 against remote 1.0.1 still queues the file.
					if (remoteFile.LastVer != localFile.LastVer)
					{
						// TargPath creates the target directory before the user confirms; the
						// local entry is updated in memory but reaches disk only through
						// SaveConfig.
						downloadList.Add(new DownloadFileInfo(remoteFile.Url, TargPath(Application.StartupPath+ "\\" + remoteFile.Location + "\\", localFile.Path), remoteFile.LastVer,remoteFile.Size));
						localFile.LastVer = remoteFile.LastVer;
						localFile.Size = remoteFile.Size;
						if (remoteFile.NeedRestart)
						{ 
							bNeedRestart = true;
						} 
					}
					// Removing matched keys leaves remoteFiles holding only paths the local list
					// lacks, and the next loop treats those as new files.
					remoteFiles.Remove(localFile.Path);
				}
				else
				{
					// Local files missing from the manifest are collected here; if the user
					// confirms, they are deleted from disk and removed from the list.
					noUpdateList.Add(localFile);
				}
			}

			//检查远程是否有新的更新文件，如果有则下载并将相应的文件添加到自动升级列表中
			foreach (RemoteFile remoteFile in remoteFiles.Values)
			{ 
				if (IsNoFileFilter(remoteFile.Path))
				{
					continue;
				}
				else
				{
					downloadList.Add(new DownloadFileInfo(remoteFile.Url, TargPath(Application.StartupPath + "\\" + remoteFile.Location + "\\", remoteFile.Path), remoteFile.LastVer,remoteFile.Size));
					// New remote files are added to the local list right away so that a later save
					// records them at their remote version.
					config.UpdateFileList.Add(new LocalFile(remoteFile.Path, remoteFile.LastVer, remoteFile.Size));
					if (remoteFile.NeedRestart)
					{
						bNeedRestart = true;
					}
				}
				
			}
			#endregion

			#region 显示是否需要升级界面
			if (downloadList.Count > 0)
			{
				HasNewVersion = true;
				DownloadConfirm confirm = new DownloadConfirm(downloadList);
				if (OnShow != null)
				{
					OnShow();
				}
				// Only OK continues; any other result changes no files on disk, although config
				// has already been changed in memory.
				if (DialogResult.OK == confirm.ShowDialog())
				{
					foreach (LocalFile localFile in noUpdateList)
					{
						string deleteFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, localFile.Path);
						if (File.Exists(deleteFilePath))
						{
							try
							{
								File.Delete(deleteFilePath);
							}
							catch (Exception ex)
							{
								if (OnLog != null)
								{
									// A file that cannot be deleted is reported through OnLog with
									// the exception text, and the loop goes on.
									OnLog(null, new UpdateLogEventArgs() { LogInfo = ex.ToString() });
								}
							}
						}
						// The entry is removed from the list even if deleting the file failed.
						config.UpdateFileList.Remove(localFile);
					}
					StartDownload(downloadList);
				}
			}
			#endregion
		}

		/// <summary>
		/// 获取指定文件的版本
		/// </summary>
		/// <param name="app"></param>
		/// <returns></returns>
		public string GetVersion(string app)
		{
			// Paths are compared case-insensitively and the first match wins; an unknown path
			// returns an empty string.
			foreach (LocalFile file in config.UpdateFileList)
			{
				if (file.Path.ToLower() == app.ToLower())
				{
					return file.LastVer;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 生成文件相对路径
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="file"></param>
		/// <returns></returns>
		public string TargPath(string directory, string file)
		{
			if (!Directory.Exists(directory))
			{
				CreateDirectory(directory);
			}
			// Plain concatenation, so directory must already end with a separator.
			return directory + file;
		}

		/// <summary>
		/// 生成文件夹
		/// </summary>
		private void CreateDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// 过滤本地文件
		/// </summary>
		private void FileUpdateFiles()
		{
			// A fresh list replaces config.UpdateFileList, so local entries the filter rejects are
			// also left out of the saved config.
			UpdateFileList updateFileList = new UpdateFileList();
			foreach (LocalFile file in config.UpdateFileList)
			{
				if (!IsNoFileFilter(file.Path))
				{
					updateFileList.Add(file);
				}
			}
			config.UpdateFileList = updateFileList;
		}

		/// <summary>
		/// 过滤远程文件
		/// </summary>
		private Dictionary<string, RemoteFile> FileRemoteFiles(Dictionary<string, RemoteFile> files)
		{

			Dictionary<string, RemoteFile> retFiles = new Dictionary<string, RemoteFile>();
			foreach (string key in files.Keys)
			{
				RemoteFile value = files[key];
				if (!IsNoFileFilter(value.Path))
				{
					retFiles.Add(key, value);
				}
			}
			return retFiles;
		}

		/// <summary>
		/// Returns true when a path must be excluded; with no subscriber nothing is excluded, and
		/// with several subscribers only the last handler's result counts.
		/// </summary>
		private bool IsNoFileFilter(string fileName)
		{
			if (FileFilter == null)
			{
				return false;
			}

			bool isFilter = FileFilter(fileName);
			return isFilter;
		}

		/// <summary>
		/// 开始批量下载文件
		/// </summary>
		/// <param name="downloadList"></param>
		private void StartDownload(List<DownloadFileInfo> downloadList)
		{
			// The Loading dialog gets VersionChanged as its work callback; only a Yes result from
			// it is treated as a successful change.
			Loading load = new Loading(VersionChanged);
			DownloadProgress progress = new DownloadProgress(downloadList);
			// If the progress dialog does not return OK, nothing is saved and no message is shown.
			if (progress.ShowDialog() == DialogResult.OK)
			{
				DialogResult dr = load.ShowDialog();
				if (dr ==DialogResult.Yes)
				{
					// This is the only place config is saved, so the new version and file list
					// persist only after the whole chain succeeds.
					config.SaveConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILENAME));
					if (bNeedRestart)
					{
						MessageBox.Show("将重新启动客户端应用程序! 点击 [确定] 继续 。", "自动升级", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// A new instance of the executable is started before this process exits
						// with code 0.
						System.Diagnostics.Process.Start(Application.ExecutablePath);
						Environment.Exit(0);
					}
				}
				else
				{ 
					MessageBox.Show("升级失败，请检查网络并重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// 版本变更
		/// </summary>
		/// <param name="notice"></param>
		/// <returns></returns>
		private bool VersionChanged(NoticeHandler notice)
		{
			// notice may be null; the one-second pauses run either way, and a failed executor
			// returns false before any old files are moved.
			if (notice != null)
			{
				notice("正在升级应用程序...");
			}
			System.Threading.Thread.Sleep(1000);
			if (!ChangeExecute())
			{
				return false;
			}

			if (notice != null)
			{
				notice("正在提交版本更改...");
			}
			ClearOldFile();
			System.Threading.Thread.Sleep(1000);
			return true;
		}

		/// <summary>
		/// 执行变更
		/// </summary>
		/// <returns></returns>
		private bool ChangeExecute()
		{
			// If the executor program is missing from the startup folder, the change fails and no
			// message is shown.
			string changeExecutorFile = Path.Combine(Application.StartupPath, "QUADARIO.PHM.Client.ChangeExecutor.exe");
			if (!File.Exists(changeExecutorFile))
			{ 
				return false;
			}

			Process process = new Process();
			process.StartInfo.FileName = changeExecutorFile;
			process.StartInfo.Arguments = CreateContextConfig();
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.RedirectStandardInput = true;
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.RedirectStandardError = true;
			process.StartInfo.CreateNoWindow = true;
			process.Start();
			// Stderr is read asynchronously while stdout is read to the end, which stops either
			// pipe from filling and blocking the child; no handler is attached, so stderr lines
			// are dropped.
			process.BeginErrorReadLine();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			// Success is judged only by this marker in stdout; the exit code is not checked.
			if (output.IndexOf("Change Sucess!") >= 0)
			{ 
				return true;
			} 
			else
			{
				MessageBox.Show("执行版本变更时产生错误：" + output, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (OnLog != null)
				{
					OnLog(null, new UpdateLogEventArgs() { LogInfo = output });
				}
				return false;
			}
		}

		/// <summary>
		/// 生成操作上下文配置
		/// </summary>
		/// <returns></returns>
		private string CreateContextConfig()
		{
			XmlDocument doc = new XmlDocument();
			// The template fixes the element names the executor reads; each one is then filled
			// with current values.
			doc.LoadXml("<context><oldversion></oldversion><newversion></newversion><dbconfig></dbconfig><assemblypath></assemblypath><apptype></apptype></context>");
			doc.DocumentElement.SelectSingleNode("//context/oldversion").InnerText = oldVersion;
			doc.DocumentElement.SelectSingleNode("//context/newversion").InnerText = config.Version;
			doc.DocumentElement.SelectSingleNode("//context/dbconfig").InnerText = DBConnectionString;
			doc.DocumentElement.SelectSingleNode("//context/assemblypath").InnerText = AppDomain.CurrentDomain.BaseDirectory;
			doc.DocumentElement.SelectSingleNode("//context/apptype").InnerText = AppType;
			// UTF-8 then Base64, so the XML with its quotes and angle brackets passes as a single
			// command-line argument.
			byte[] result = UTF8Encoding.UTF8.GetBytes(doc.OuterXml);
			return Convert.ToBase64String(result);
		}

		/// <summary>
		/// 读取远程最新版本号
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		private string ReadAppNewVersion(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			// The manifest must contain updateFiles/parameters/version; a version element with no
			// value attribute gives an empty version.
			XmlNode fileNode = doc.DocumentElement.SelectSingleNode("//updateFiles//parameters//version");
			if (fileNode.Attributes["value"] != null)
			{
				return fileNode.Attributes["value"].Value;
			}
			return string.Empty;
		}

		/// <summary>
		/// 清除老版本文件
		/// </summary>
		private void ClearOldFile()
		{
			try
			{
				// Old files are moved under backup\_ plus the old version, e.g. old version 2.1
				// gives a folder named _2.1 in backup.
				string backUpFolder = AppDomain.CurrentDomain.BaseDirectory + "\\backup\\_" + oldVersion;
				if (!Directory.Exists(backUpFolder))
				{
				    Directory.CreateDirectory(backUpFolder);
				}
				// Cleanup errors are swallowed so a problem moving backups never turns a completed
				// change into a failure.
				ClearOldFile(AppDomain.CurrentDomain.BaseDirectory, backUpFolder);
			}
			catch { }
		}

		/// <summary>
		/// 清除老版本文件
		/// </summary>
		private void ClearOldFile(string folder, string backUpFolder)
		{
			// Files ending in .old (any case) are moved into the mirrored backup folder, replacing
			// any file of the same name there; a failed move is ignored.
			DirectoryInfo folderPath = new DirectoryInfo(folder);
			FileInfo[] files = folderPath.GetFiles();
			foreach (FileInfo file in files)
			{
				if (file.Extension.ToLower() == ".old")
				{
					if (File.Exists(backUpFolder + "\\" + file.Name))
					{
						File.Delete(backUpFolder + "\\" + file.Name);
					}
					try
					{
						file.MoveTo(backUpFolder + "\\" + file.Name);
					}
					catch (Exception)
					{
					}
				}
			}

			DirectoryInfo[] childFolder = folderPath.GetDirectories();
			foreach (DirectoryInfo child in childFolder)
			{
                // Each subfolder is handled recursively with the backup path extended by the
                // subfolder's name, so the backup keeps the relative layout.
                ClearOldFile(child.FullName, backUpFolder + "\\" + child.Name);
			}
		}

		/// <summary>
		/// 解析远程的更新文件列表
		/// </summary>
		/// <param name="xml">更新文件列表 Xml</param>
		/// <returns></returns>
		private Dictionary<string, RemoteFile> ParseRemoteXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			Dictionary<string, RemoteFile> files = new Dictionary<string, RemoteFile>();
			// Each child of files must have a path attribute; a duplicate path makes
			// Dictionary.Add throw, which ends Update.
			XmlNode fileNode = doc.DocumentElement.SelectSingleNode("//updateFiles//files");
			foreach (XmlNode node in fileNode.ChildNodes)
			{
				files.Add(node.Attributes["path"].Value, new RemoteFile(node));
			}
			return files;
		}

		#endregion

	}

	/// <summary>
	/// 远程文件对象
	/// </summary>
	public class RemoteFile
	{
		public string Path
		{
			get
			{
				return path;
			}
		}

		public string Url
		{
			get
			{
				return url;
			}
		}

		public string LastVer
		{
			get
			{
				return lastver;
			}
		}

		public int Size
		{
			get
			{
				return size;
			}
		}

		public bool NeedRestart
		{
			get
			{
				return needRestart;
			}
		}

		public string Location
		{
			get
			{
				return location;
			}
		}

		private string path = "", url = "", lastver = "";
		private int size = 0;
		private bool needRestart = false;
		private string location = string.Empty;

		/// <summary>
		/// 根据节点生成远程文件对象
		/// </summary>
		/// <param name="node"></param>
		public RemoteFile(XmlNode node)
		{
			// path, url, lastver, size and needRestart are required; size must parse as an int and
			// needRestart as true/false, while location is optional and defaults to empty.
			path = node.Attributes["path"].Value;
			url = node.Attributes["url"].Value;
			lastver = node.Attributes["lastver"].Value;
			size = Convert.ToInt32(node.Attributes["size"].Value);
			needRestart = Convert.ToBoolean(node.Attributes["needRestart"].Value);
			location = node.Attributes["location"] == null ? string.Empty : node.Attributes["location"].Value;
		}
	}

	/// <summary>
	/// 本地文件对象
	/// </summary>
	public class LocalFile
	{
		/// <summary>
		/// 文件路径
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("path")]
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		/// <summary>
		/// 版本
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("lastver")]
		public string LastVer
		{
			get { return lastver; }
			set { lastver = value; }
		}

		/// <summary>
		/// 大小
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("size")]
		public int Size
		{
			get { return size; }
			set { size = value; }
		}

		private string path = "", lastver = "";
		private int size = 0;

		public LocalFile(string path, string ver, int size)
		{
			this.path = path;
			this.lastver = ver;
			this.size = size;
		}

		/// <summary>
		/// The parameterless constructor lets XmlSerializer rebuild entries from update.config.
		/// </summary>
		public LocalFile()
		{
		}
	}

	/// <summary>
	/// 下载文件对象
	/// </summary>
	public class DownloadFileInfo
	{
		public string DownloadUrl
		{
			get
			{
				return downloadUrl;
			}
		}

		public string FileFullName
		{
			get
			{
				return fileName;
			}
		}

		public string FileName
		{
			get
			{
				// Derived from the full target path, e.g. C:\App\bin\a.dll gives a.dll.
				return System.IO.Path.GetFileName(FileFullName);
			}
		}

		public string LastVer
		{
			get
			{
				return lastver;
			}
			set
			{
				lastver = value;
			}
		}

		public int Size
		{
			get
			{
				return size;
			}
		}

		private string downloadUrl = "", fileName = "", lastver = "";
		private int size = 0;

		public DownloadFileInfo(string url, string name, string ver, int size)
		{
			downloadUrl = url;
			fileName = name;
			lastver = ver;
			this.size = size;
		}
	}

	/// <summary>
	/// Carries either an exception's text or the executor's stdout to OnLog subscribers.
	/// </summary>
	public class UpdateLogEventArgs : EventArgs
	{
		public string LogInfo { get; set; }
	}

	/// <summary>
	/// 自动升级配置
	/// </summary>
	public class Config
	{
		/// <summary>
		/// 版本
		/// </summary>
		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		/// <summary>
		/// 是否开启
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// 远程服务器 URL
		/// </summary>
		public string ServerUrl
		{
			get { return serverUrl; }
			set { serverUrl = value; }
		}

		/// <summary>
		/// 文件
		/// </summary>
		public UpdateFileList UpdateFileList
		{
			get { return updateFileList; }
			set { updateFileList = value; }
		}

		private string version = string.Empty;
		/// <summary>
		/// Defaults to true, so a config without an Enabled element keeps updates on.
		/// </summary>
		private bool enabled = true;
		private string serverUrl = "";
		private UpdateFileList updateFileList = new UpdateFileList();

		/// <summary>
		/// 从文件加载配置
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		public static Config LoadConfig(string file)
		{
			System.Xml.Serialization.XmlSerializer serializer =
				new System.Xml.Serialization.XmlSerializer(typeof(Config));
			// The file is read through XmlSerializer, so element names must match Config's public
			// property names.
			System.IO.StreamReader stream = new System.IO.StreamReader(file);
			Config result = serializer.Deserialize(stream) as Config;
			stream.Close();

			return result;
		}

		/// <summary>
		/// 保存配置文件
		/// </summary>
		/// <param name="file"></param>
		public void SaveConfig(string file)
		{
			System.Xml.Serialization.XmlSerializer serializer =
				new System.Xml.Serialization.XmlSerializer(typeof(Config));
			// StreamWriter overwrites the whole file with the current state of this object.
			System.IO.StreamWriter stream = new System.IO.StreamWriter(file);
			serializer.Serialize(stream, this);
			stream.Close();
		}
	}

	/// <summary>
	/// 本地更新文件列表
	/// </summary>
	public class UpdateFileList : List<LocalFile>
	{
		/// <summary>
		/// A named subclass of List&lt;LocalFile&gt; that gives Config's file list its own type and
		/// adds no behaviour.
		/// </summary>
		public UpdateFileList()
			: base()
		{
		}
	}
}
