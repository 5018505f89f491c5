/*
 * Base for the SQL data-access classes: holds the request context and picks an executor from its
 * status.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQL
{
    public class DALBase
    {
        public IDBRequest DBContent { get; set; }
        /// <summary>
        /// A new executor is built on every read, so DBContent must be set before any query; a null
        /// DBContent throws here.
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
        /// Maps null to DBNull.Value so parameters send SQL NULL; a nullable field without a value
        /// arrives boxed as null and becomes NULL too.
        /// </summary>
        public static object IsNull(object o)
        {
            return o == null ? DBNull.Value : o;
        }
    }
}
