using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// 安装目录权限。
    /// </summary>
    internal static class FolderACLController
    {
        /// <summary>
        /// 授予本机用户组对目录的修改权限（子目录与文件继承）。没有 ACL 的平台上抛出异常，由调用方记录。
        /// </summary>
        internal static void AddFolderACL(DirectoryInfo folder)
        {
            DirectorySecurity security = folder.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow));
            folder.SetAccessControl(security);
        }
    }
}
