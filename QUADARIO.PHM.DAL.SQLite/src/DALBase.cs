/*
 * Base for the SQLite data-access classes, holding the request they run on and choosing an
 * executor for it.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQLite
{
    public class DALBase
    {
        public IDBRequest DBContent { get; set; }
        /// <summary>
        /// Rebuilt on every read, so DBContent must be set first; status ExecuteWithTransaction
        /// yields a MultiTaskExecutor, any other status a SingleTaskExecutor.
        /// </summary>
        public IExecutor Executor
        {
            get
            {
                if (this.DBContent.Status == DBRequestStatus.ExecuteWithTransaction)
                {
                    return new MultiTaskExecutor(this.DBContent);
                }
                return new SingleTaskExecutor(this.DBContent);
            }
        }

        /// <summary>
        /// 复制当前DAL：返回同一类型的新实例
        /// </summary>
        public virtual IDALBase Copy()
        {
            // Needs a public parameterless constructor, and the copy's DBContent starts unset.
            return (IDALBase)Activator.CreateInstance(this.GetType());
        }

        public static object IsNull(object o)
        {
            return o == null ? DBNull.Value : o;
        }
    }
}
