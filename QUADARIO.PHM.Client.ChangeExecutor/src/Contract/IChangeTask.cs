using System;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;

namespace QUADARIO.PHM.Client.ChangeExecutor.Contract
{
    /// <summary>
    /// 升级过程契约
    /// </summary>
    public interface IChangeTask
    { 
        /// <summary>
        /// 变更上下文
        /// </summary>
        Context UpdateContext { get; }

        /// <summary>
        /// 程序执行变更的版本
        /// </summary>
        long Version { get; }
        /// <summary>
        /// 开始升级工作
        /// </summary>
        void Executive();

    }
}
