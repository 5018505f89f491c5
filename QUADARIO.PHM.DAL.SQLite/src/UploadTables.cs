/*
 * Builds an upload package from the local SQLite database and maintains the S_UploadTables
 * bookkeeping table. Both copy methods list the local tables and build delete statements that
 * empty the matching tables of UploadDB.db3. They then build insert-select statements that pull
 * rows from the attached terminal database, filtered by ModifiedOn against the last recorded
 * upload time, and run all of these in one transaction. The file is then passed to caller-supplied
 * zip and upload delegates, and on success every S_UploadTables row is stamped with the current
 * time. UpdateDataBase compares the schema of another database with the one SQLRun reads, and
 * rebuilds changed tables by rename, recreate and copy. The remaining members are query and CRUD
 * helpers over S_UploadTables.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using QUADARIO.PHM.Model;
using QUADARIO.PHM.Client.IDAL;
using QUADARIO.PHM.DBUtility;
using QUADARIO.PHM.Common;
using System.IO;
using System.Linq;

namespace QUADARIO.PHM.DAL.SQLite
{
	/// <summary>
	/// 数据访问类:UploadTables
	/// </summary>
	public class UploadTables :DALBase, IUploadTables
	{
        /// <summary>
        /// Reads every sqlite_master object, with tables sorted first (the CASE maps 'table' to 0
        /// and everything else to 1). UpdateDataBase runs this same text against both databases so
        /// the two result sets can be compared.
        /// </summary>
        private const string SQLiteGetTablesNameStr = "select type, name, tbl_name, sql from sqlite_master order by case type when 'table' then 0 else 1 end, type";
        /// <summary>
        /// Created by UpdateDataBase and reused by GetTableDetail(true, ...), which therefore needs
        /// UpdateDataBase to have set it first. It is opened and closed around each single query.
        /// </summary>
        private SQLiteConnection Sourceconnection;
        /// <summary>
		/// 复制对象并清空数据准备进行数据上传对象
		/// </summary>
		/// <param name="loginAction">登录日志</param>
		/// <param name="zipFileAction">生成压缩文件</param>
		/// <param name="uploadFilesAction">上传文件</param>
		/// <param name="finishTaskAction">成功完成上传任务</param>
		public void CopyDataToUploadFileEmpty(string entNo, string noReadTable, Action<string> loginAction, Action<string,string, int, int> zipFileAction, Func<string, string, string,int> uploadFilesAction, Action<string> finishTaskAction)
        {
            //本地移动终端数据库绝对路径
            string localSourceDBPath = AppDomain.CurrentDomain.BaseDirectory + "SQLiteDB.s3db";
            //从本地移动终端清除云端不需要数据的语句
            ArrayList deleteSql = new ArrayList();

            // Tables collected here are both emptied in the upload database and refilled from the
            // source. deleteSql runs as the first phase and executeCmdSql as the second, so every
            // table is cleared before any counted inserts run.
            List<string> uploadTableNames = new List<string>();
            //查询本机数据库的所有数据表
            DataSet tableSet = Executor.Query("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name;"); 
            loginAction(string.Format("共获得{0}个表信息，开始分析哪些表需要执行上传操作", tableSet.Tables[0].Rows.Count));
            // noReadTable is a semicolon-separated list of tables to leave untouched, matched
            // exactly and case-sensitively. For example, "M_A;M_B" excludes only those two names,
            // and a trailing ';' adds an empty entry that matches no table. A null value throws
            // here.
            string[] noReadTables=noReadTable.Split(new char[]{';'});
            for(int i=0;i<tableSet.Tables[0].Rows.Count;i++)
            {
                // Only names starting with B_ or M_ (case-sensitive) are taken; all other tables,
                // including S_ tables, are neither cleared nor copied by this method.
                string tableNameItem = tableSet.Tables[0].Rows[i]["name"].ToString();
                //进行了优化以后只操作B_,M_前缀的表，其余表不进行处理
                if (tableNameItem.StartsWith("B_") || tableNameItem.StartsWith("M_"))
                {
                    //需要排除掉用户要保留的本，不进行数据删除操作
                    if (!noReadTables.Contains(tableNameItem))
                    {
                        // Runs on the UploadDB connection, where an unqualified name resolves to
                        // the main database, so it empties the upload copy of the table and resets
                        // its AUTOINCREMENT counter in sqlite_sequence.
                        deleteSql.Add(string.Format("delete from {0}; update sqlite_sequence SET seq = 0 where name = '{0}';", tableNameItem));
                        uploadTableNames.Add(tableNameItem);
                    }
                }
            }
            loginAction(string.Format("需要上传的数据表有：{0}个", uploadTableNames.Count));
            //事务提交数据库执行操作
            ArrayList executeCmdSql=new ArrayList();
            // For each selected table, the S_UploadTables record with the same TableName and
            // IsDeleted=0 decides which rows are copied. When several records match, only the
            // first returned is used.
            foreach (string tableName in uploadTableNames)
            {
                if (!string.IsNullOrEmpty(tableName))
                {
                    string uploadCondition = string.Empty;
                    List<Model.UploadTables> uploadTableInfo = DataTableToList(GetList("TableName = '" + tableName + "' and IsDeleted=0").Tables[0]);
                    // With a record, only rows whose ModifiedOn text is later than 'yyyy-MM-dd
                    // HH:mm:ss' of its UploadTime are copied. A null UploadTime falls back to
                    // llago, five years before this object was built.
                    if (uploadTableInfo.Count> 0)
                        uploadCondition = string.Format(" ModifiedOn>'{0:yyyy-MM-dd HH:mm:ss}'", uploadTableInfo[0].UploadTime.HasValue ? uploadTableInfo[0].UploadTime.Value : llago);
                    else
                    {
                        // The first upload of a table copies every row and registers a new
                        // S_UploadTables record stamped with the current time, so the next run
                        // filters from that moment.
                        uploadCondition = " 1=1 ";
                        Model.UploadTables newUploadTable = new Model.UploadTables();
                        newUploadTable.TableName = tableName;
                        newUploadTable.UploadTime = DateTime.Now;
                        Add(newUploadTable);
                    }
                    //用户的字典专门处理
                    if (tableName == "M_UserDictDetail")
                    {
                        // The user dictionary is copied in full with no time filter. It is added
                        // to deleteSql, so it runs in the first phase and its row count is not
                        // added to executeSuccessCount. If only this table has rows, the method
                        // returns before zipping.
                        deleteSql.Add(string.Format("insert into {0} select * from Source.{0}", tableName));
                    }
                    else if (tableName == "M_OperationLog")//日志数据专门处理
                    {
                        // The operation log is copied in full, ignoring the upload time, and its
                        // inserted rows are counted.
                        executeCmdSql.Add(string.Format("insert into {0} select * from Source.{0}", tableName));
                    }
                    else
                    {
                        executeCmdSql.Add(string.Format("insert into {0} select * from Source.{0} where {1}", tableName, uploadCondition));
                    }
                }
            }
            loginAction(string.Format("插入语句1：{0}条，插入语句2：{1}条", deleteSql.Count, executeCmdSql.Count));
            #region Executor
            // The relative Data Source resolves against the process's current directory, while the
            // zip step later reads BaseDirectory + "UploadDB.db3"; both must point at the same
            // file.
            using (SQLiteConnection sqLiteConnection = new SQLiteConnection("Data Source=UploadDB.db3"))
            {
                sqLiteConnection.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqLiteConnection;
                // Attaches the terminal database under the schema name Source so that
                // "Source.<table>" in the insert statements reads from it. Single quotes are
                // doubled to keep the path a valid SQL literal. SQLite rejects ATTACH inside a
                // transaction, so this must come before BeginTransaction.
                cmd.CommandText = "attach '" + localSourceDBPath.Replace("'", "''") + "' as Source;";
                cmd.ExecuteNonQuery();
                SQLiteTransaction trans = sqLiteConnection.BeginTransaction();
                cmd.Transaction = trans;
                // One index shared by both phases; each loop resets it to 0.
                int sr = 0;
                // Counts only rows inserted by executeCmdSql statements. This total decides
                // whether VACUUM, zipping and upload happen at all.
                int executeSuccessCount = 0;
                try
                {
                    //清空数据表的准备工作
                    for (sr = 0; sr < deleteSql.Count; sr++)
                    {
                        var itemTableCmd = deleteSql[sr].ToString();
                        // Blank or whitespace-only statements are skipped rather than sent to
                        // SQLite.
                        if (!string.IsNullOrEmpty(itemTableCmd.Trim()))
                        {
                            cmd.CommandText = itemTableCmd;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    //需要准备上传的数据
                    for (sr = 0; sr < executeCmdSql.Count; sr++)
                    {
                        var itemTableCmd = executeCmdSql[sr].ToString();
                        if (!string.IsNullOrEmpty(itemTableCmd.Trim()))
                        {
                            cmd.CommandText = itemTableCmd;
                            // ExecuteNonQuery returns the number of rows affected, so each insert
                            // adds the number of rows it copied.
                            executeSuccessCount += cmd.ExecuteNonQuery();
                        }
                    }
                    // Both phases commit together. On a SQLiteException everything is rolled back,
                    // the full exception is logged, and a plain Exception carrying only the
                    // message is thrown.
                    trans.Commit();
                    loginAction(string.Format("成功执行了{0}条语句", executeSuccessCount));
                }
                catch (SQLiteException e)
                {
                    trans.Rollback();
                    loginAction(string.Format(e.ToString()));
                    throw new Exception(e.Message);
                }
                finally
                {
                    // VACUUM cannot run inside a transaction, so it runs here after commit or
                    // rollback to shrink the file before it is zipped. It is skipped when nothing
                    // was inserted.
                    if (executeSuccessCount > 0)
                    {
                        cmd.CommandText = "VACUUM";
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Dispose();
                    // The connection is closed before zipping so that the database file is
                    // released for reading.
                    sqLiteConnection.Close();
                    sqLiteConnection.Dispose();
                }
                // When no counted rows were inserted, nothing is zipped or uploaded and
                // S_UploadTables keeps its times, so the next run uses the same cutoff.
                if (executeSuccessCount == 0)
                    return;//构造的语句都不存在啥也不做
                loginAction(string.Format("【生成上传的数据库成功】"));
                //压缩数据库文件
                string zipFolderName = string.Empty;
                // The archive base name is entNo plus the local time to the minute; for example,
                // entNo "E01" gives "E01-" followed by year, month, day, hour and minute joined by
                // dashes. Two runs within the same minute share one name.
                zipFolderName = string.Format("{0}-{1:yyyy-MM-dd-HH-mm}", entNo, DateTime.Now);
                // The upload and cleanup steps below look for "<zipFolderName>.zip" in
                // BaseDirectory, so the zip delegate must write it there.
                zipFileAction(AppDomain.CurrentDomain.BaseDirectory + "UploadDB.db3", zipFolderName, 6, 62228);
                loginAction(string.Format("【生成压缩包ZIP成功】"));
                string zipFileName = zipFolderName + ".zip";
                //BasePath为移动终端上传数据库文件的存放的路径 ServerDatabasePath为服务器上保存上传数据库的路径
                if (uploadFilesAction( AppDomain.CurrentDomain.BaseDirectory, zipFileName,zipFileName) == 0)
                {
                    // A return value of 0 from uploadFilesAction is treated as success; any other
                    // value goes to the else branch.
                    loginAction(string.Format("压缩包上传成功！"));
                    finishTaskAction(entNo);
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip"))
                    {
                        // Stamps every S_UploadTables row, not only the tables just uploaded, with
                        // the current local time; this becomes the next run's ModifiedOn cutoff.
                        // It runs only while the zip file still exists, and the zip is deleted
                        // afterwards.
                        Executor.ExecuteSql("update S_UploadTables set UploadTime = datetime(CURRENT_TIMESTAMP,'localtime');");
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip");
                    }
                }
                else
                {
                    // On a failed upload the zip is removed and the upload times are left
                    // unchanged, so the next run sends the same rows again.
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip"))
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip");
                }
            }
            #endregion
        }
        /// <summary>
        /// Evaluated once per instance, five years before construction. It is the fallback cutoff
        /// when a record exists but has no UploadTime.
        /// </summary>
        private DateTime llago = DateTime.Now.AddYears(-5);
        /// <summary>
        /// Per-instance list of upgrade statements. UpdateDataBase clears it on each call, fills it
        /// in execution order, and hands it to RunSqlTran as one batch.
        /// </summary>
        private ArrayList SQLStringList = new ArrayList();
        /// <summary>
        /// 执行数据库升级改名
        /// </summary>
        private bool UpdateDataBase( string SourceConnectStr, out string msg)
        {
            bool backvalue = false;
            SQLStringList.Clear();
            DataSet ds = new DataSet();
            // Stored in the field rather than a local so that GetTableDetail can query the same
            // source database while the upgrade statements are being built.
            Sourceconnection = new SQLiteConnection(SourceConnectStr);
            {
                try
                {
                    Sourceconnection.Open();
                    SQLiteDataAdapter dadapter = new SQLiteDataAdapter(SQLiteGetTablesNameStr, Sourceconnection);
                    dadapter.Fill(ds, "ds");
                    Sourceconnection.Close();
                }
                catch (SQLiteException e)
                {
                    Sourceconnection.Close();
                    throw new Exception(e.Message);
                }
            }
            DataSet current_ds = new DataSet();

            // The current schema comes from whatever database SQLRun targets; the upgrade
            // statements are applied to that same database.
            current_ds = new SQLRun().GetDatSet(SQLiteGetTablesNameStr);
            Dictionary<string, ClassInfo> sourceSqlList = new Dictionary<string, ClassInfo>();
            Dictionary<string, ClassInfo> targetSqlList = new Dictionary<string, ClassInfo>();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {//每次连接都搜索目标库中的所有SQL
                // sqlite_sequence is created and maintained by SQLite itself, so it is left out of
                // the comparison on both sides.
                if (ds.Tables[0].Rows[i]["name"].ToString() == "sqlite_sequence")//跳过表示增量主键临时表
                    continue;
                ClassInfo thisClassinfo = new ClassInfo();
                thisClassinfo.CType = ds.Tables[0].Rows[i]["type"].ToString();
                thisClassinfo.TableName = ds.Tables[0].Rows[i]["name"].ToString();
                // The SQL text is trimmed, so leading or trailing whitespace is not treated as a
                // schema change, but any inner difference in spacing or case still is.
                thisClassinfo.SqlStr = ds.Tables[0].Rows[i]["sql"].ToString().Trim();
                sourceSqlList.Add(ds.Tables[0].Rows[i]["name"].ToString(), thisClassinfo);
            }

            for (int i = 0; i < current_ds.Tables[0].Rows.Count; i++)
            {//每次都搜索目标库中的所有SQL
                if (current_ds.Tables[0].Rows[i]["name"].ToString() == "sqlite_sequence")//跳过表示增量主键临时表
                    continue;
                ClassInfo thisClassinfo = new ClassInfo();
                thisClassinfo.CType = current_ds.Tables[0].Rows[i]["type"].ToString();
                thisClassinfo.TableName = current_ds.Tables[0].Rows[i]["name"].ToString();
                thisClassinfo.SqlStr = current_ds.Tables[0].Rows[i]["sql"].ToString().Trim();//SQL语句去掉空格
                targetSqlList.Add(current_ds.Tables[0].Rows[i]["name"].ToString(), thisClassinfo);
            }


            // For each source object: one missing from the target gets its CREATE text added; one
            // with identical text is left alone; a changed table is rebuilt; a changed view is
            // dropped and recreated. Other changed types, such as indexes or triggers, produce no
            // statement.
            foreach (string key in sourceSqlList.Keys)
            {
                if (!targetSqlList.ContainsKey(key))
                {
                    SQLStringList.Add(sourceSqlList[key].SqlStr);
                    continue;
                }
                else
                {
                    if (sourceSqlList[key].SqlStr != targetSqlList[key].SqlStr)
                    {
                        if (targetSqlList[key].CType == "table")
                        {
                            #region

                            string thisTableName = targetSqlList[key].TableName;
                            // The old table is parked under its name plus a suffix; for example,
                            // M_OperationLog becomes M_OperationLogtexp_temptable.
                            string tempTableName = targetSqlList[key].TableName + "texp_temptable";

                            string thisSql = "alter table " + targetSqlList[key].TableName + " rename to " + tempTableName;
                            SQLStringList.Add(thisSql);

                            // After the rename the original name should be free; this drop guards
                            // the following CREATE in case an object with that name still exists.
                            SQLStringList.Add("drop table if exists " + thisTableName);
                            SQLStringList.Add(sourceSqlList[key].SqlStr);

                            // dt_source holds the columns of the new layout from the source
                            // database, and dt holds the target table's current columns. Both are
                            // read now, before any statement in the list has run, so dt describes
                            // the table that becomes the temp table.
                            DataSet dt_source = GetTableDetail(true, targetSqlList[key].TableName);//非当前连接表
                            DataSet dt = GetTableDetail(false, targetSqlList[key].TableName);

                            List<string> col = new List<string>();
                            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
                            {
                                col.Add(dt.Tables[0].Rows[i]["name"].ToString());
                            }

                            // The select list follows the new column order. Columns that also
                            // exist in the old table (case-sensitive name match) are copied by
                            // name. Missing NOT NULL columns get a default by declared type
                            // prefix: INT gives 0, NUMERIC gives 0.0, DATETIME gives the current
                            // local time, VARCHAR or TEXT gives '', and any other type gives 0.
                            // Missing nullable columns get null. Example: new columns Name TEXT
                            // NOT NULL and Memo VARCHAR, old column Name only, gives "select Name,
                            // null".
                            string ss = "insert into " + thisTableName + " select ";

                            for (int i = 0; i < dt_source.Tables[0].Rows.Count; i++)
                            {
                                if (col.Contains(dt_source.Tables[0].Rows[i]["name"].ToString()))
                                {
                                    ss = ss + " " + dt_source.Tables[0].Rows[i]["name"].ToString() + ",";
                                }
                                else
                                {
                                    if (dt_source.Tables[0].Rows[i]["notnull"].ToString() == "1")
                                    {
                                        if (dt_source.Tables[0].Rows[i]["type"].ToString().ToUpper().StartsWith("INT"))
                                        {
                                            ss = ss + " 0,";
                                        }
                                        else if (dt_source.Tables[0].Rows[i]["type"].ToString().ToUpper().StartsWith("NUMERIC"))
                                        {
                                            ss = ss + " 0.0,";
                                        }
                                        else if (dt_source.Tables[0].Rows[i]["type"].ToString().ToUpper().StartsWith("DATETIME"))
                                        {
                                            ss = ss + " datetime(CURRENT_TIMESTAMP,'localtime'),";
                                        }
                                        else if (dt_source.Tables[0].Rows[i]["type"].ToString().ToUpper().StartsWith("VARCHAR"))
                                        {
                                            ss = ss + " '',";
                                        }
                                        else if (dt_source.Tables[0].Rows[i]["type"].ToString().ToUpper().StartsWith("TEXT"))
                                        {
                                            ss = ss + " '',";
                                        }
                                        else
                                        {
                                            ss = ss + " 0,";
                                        }
                                    }
                                    else
                                    {
                                        ss = ss + " null,";
                                    }
                                }
                            }
                            // Removes the trailing comma left by the last column entry.
                            ss = ss.Remove(ss.Length - 1);
                            ss = ss + " from " + tempTableName;
                            SQLStringList.Add(ss);
                            // The temp table is dropped only after its rows have been copied into
                            // the rebuilt table.
                            SQLStringList.Add("drop table if exists " + tempTableName);
                            #endregion
                        }
                        else if (targetSqlList[key].CType == "view")
                        {
                            // A view holds no data, so a changed view is simply dropped and
                            // recreated from the source text.
                            SQLStringList.Add("drop view if exists " + sourceSqlList[key].TableName);
                            SQLStringList.Add(sourceSqlList[key].SqlStr);
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            //执行数据库升级
            string result = new SQLRun().RunSqlTran(SQLStringList);
            // A null or empty result from RunSqlTran means success. Any other text is returned
            // through msg and the method returns false. The batch is sent even when no statements
            // were added.
            backvalue = string.IsNullOrEmpty(result);
            msg = result;
            return backvalue;
        }
        /// <summary>
        /// 从数据表中，读取数据表结构
        /// </summary>
        /// <param name="isSource"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        private DataSet GetTableDetail(bool isSource, string TableName)
        {
            if (isSource)
            {
                try
                {
                    DataSet current_ds = new DataSet();
                    Sourceconnection.Open();
                    SQLiteDataAdapter dadapter = new SQLiteDataAdapter("PRAGMA table_info([" + TableName + "])", Sourceconnection);
                    dadapter.Fill(current_ds, "ds");
                    Sourceconnection.Close();
                    return current_ds;
                }
                catch (SQLiteException e)
                {
                    Sourceconnection.Close();
                    throw new Exception(e.Message);
                }
            }
            else
            {
                return new SQLRun().GetDatSet("PRAGMA table_info([" + TableName + "])");
            }
        }
        /// <summary>
        /// 从本地数据库中读取需要更新的数据，存放到文件，准备上传用
        /// </summary>
        /// <param name="uploadTables"></param>
        /// <param name="uploadTime"></param>
        /// <param name="entNo"></param>
        /// <param name="zipHelperAction"></param>
        /// <param name="uploadFtpAction"></param>
        /// <param name="sucessAction"></param>
        public void CopyDataToUploadFile(string uploadTables, string uploadTime, string entNo, Action<string,string> zipHelperAction, Func<string,string,int> uploadFtpAction, Action sucessAction)
        {
            // Aliases this instance, so the lookups and inserts on S_UploadTables go through the
            // same data access object.
            UploadTables udal = this;
            //本地移动终端数据库绝对路径
            string localSourceDBPath = AppDomain.CurrentDomain.BaseDirectory + "SQLiteDB.s3db";
            //从本地移动终端清除云端不需要数据的语句
            ArrayList deleteSql = new ArrayList();
            //查询本机数据库的所有数据表
            DataSet tableSet = new SQLRun().GetDatSet( "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name;");
            // Case-insensitive, so entries in uploadTables match local tables regardless of letter
            // case.
            HashSet<string> localTableNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string tableName;
            for (int i = 0; i < tableSet.Tables[0].Rows.Count; i++)
            {
                tableName = tableSet.Tables[0].Rows[i][0].ToString();
                localTableNames.Add(tableName);
                // Unlike CopyDataToUploadFileEmpty, S_ tables are also cleared here. Every
                // prefixed table is emptied in the upload database, even if it is not listed for
                // upload.
                if (tableName.StartsWith("B_") || tableName.StartsWith("S_") || tableName.StartsWith("M_"))
                {
                    deleteSql.Add("delete from " + tableName + "; ");
                    deleteSql.Add("update sqlite_sequence SET seq = 0 where name = '" + tableName + "'; ");
                }
            }
            //将本地移动终端要更新的所有表上传到本地移动终端一个新创建的空数据库中
            string[] uploadTableNames = uploadTables.Split(new char[] { ';' });
            string uploadCondition;
            foreach (string tableNameSelf in uploadTableNames)
            {
                if (!string.IsNullOrEmpty(tableNameSelf) && localTableNames.Contains(tableNameSelf))
                {
                    uploadCondition = string.Empty;
                    // Single quotes in the name are doubled so that the name stays a single SQL
                    // literal inside the condition.
                    List<Model.UploadTables> uploadTableInfo = udal.DataTableToList(udal.GetList("TableName = '" + tableNameSelf.Replace("'", "''") + "' and IsDeleted = '0'").Tables[0]);
                    // Without an explicit uploadTime, the same rule as CopyDataToUploadFileEmpty
                    // applies: copy since the recorded UploadTime, or everything, registering a
                    // new record on the first upload.
                    if (string.IsNullOrEmpty(uploadTime))
                    {
                        if (uploadTableInfo.Count > 0)
                            uploadCondition = string.Format(" ModifiedOn>'{0:yyyy-MM-dd HH:mm:ss}'", uploadTableInfo[0].UploadTime.HasValue == true ? uploadTableInfo[0].UploadTime.Value : llago);
                        else
                        {
                            uploadCondition = " 1=1 ";
                            Model.UploadTables newUploadTable = new Model.UploadTables();
                            newUploadTable.TableName = tableNameSelf;
                            newUploadTable.UploadTime = DateTime.Now;
                            udal.Add(newUploadTable);
                        }
                    }
                    else
                    {
                        // With an explicit uploadTime and no record, the parsed time is used as is
                        // and no S_UploadTables record is added.
                        DateTime? time1 = uploadTime.ToDateTime();
                        if (uploadTableInfo.Count > 0)
                        {
                            // When both times have values, the earlier one wins; for example, a
                            // record time after the parsed time yields the parsed time. If either
                            // is missing, llago is used.
                            time1 = uploadTableInfo[0].UploadTime.HasValue && time1.HasValue ? (DateTime.Compare(uploadTableInfo[0].UploadTime.Value, time1.Value) > 0 ? time1 : uploadTableInfo[0].UploadTime.Value) : llago;
                        }
                        // Only the date part is kept and compared from midnight, so rows modified
                        // at any time on that day are included. The S_ tables listed for upload
                        // ignore this condition and are copied in full.
                        uploadCondition = string.Format(" ModifiedOn > '{0:yyyy-MM-dd} 00:00:00' ", time1);
                    }
                    if (tableNameSelf.StartsWith("S_"))
                        deleteSql.Add(string.Format("insert into {0} select * from Source.{0}", tableNameSelf));
                    else
                        deleteSql.Add(string.Format("insert into {0} select * from Source.{0} where {1}", tableNameSelf, uploadCondition));
                }
            }
            #region Executor
            // Same upload database and attach-then-transaction order as in
            // CopyDataToUploadFileEmpty.
            using (SQLiteConnection sqLiteConnection = new SQLiteConnection("Data Source=UploadDB.db3"))
            {
                sqLiteConnection.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqLiteConnection;
                cmd.CommandText = "attach '" + localSourceDBPath.Replace("'", "''") + "' as Source;";
                cmd.ExecuteNonQuery();
                SQLiteTransaction trans = sqLiteConnection.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    //清空数据表并准备需要上传的数据
                    for (int i = 0; i < deleteSql.Count; i++)
                    {
                        string itemTableCmd = deleteSql[i].ToString();
                        // Statements whose trimmed text is one character or shorter are skipped.
                        if (itemTableCmd.Trim().Length > 1)
                        {
                            cmd.CommandText = itemTableCmd;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // A single commit covers all clears and copies; a SQLiteException rolls them
                    // all back and is rethrown.
                    trans.Commit();
                }
                catch (SQLiteException e)
                {
                    trans.Rollback();
                    throw e;
                }
                // Runs after commit and outside the transaction, every time. Zipping and upload
                // then follow even when no rows were copied.
                cmd.CommandText = "VACUUM";
                cmd.ExecuteNonQuery();
                //压缩数据库文件
                string zipFolderName = string.Empty;
                zipFolderName = string.Format("{0}-{1:yyyy-MM-dd-HH-mm}", entNo, DateTime.Now);
                zipHelperAction(AppDomain.CurrentDomain.BaseDirectory + "UploadDB.db3", zipFolderName);
                string zipFileName = zipFolderName + ".zip";
                //BasePath为移动终端上传数据库文件的存放的路径 ServerDatabasePath为服务器上保存上传数据库的路径
                if (uploadFtpAction(AppDomain.CurrentDomain.BaseDirectory, zipFileName) == 0)
                {
                    // sucessAction runs when uploadFtpAction returns 0. As in the other method,
                    // all S_UploadTables rows are then restamped and the zip is deleted.
                    sucessAction();
                    //将本行数据为上传成功
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip"))
                    {
                        Executor.ExecuteSql(string.Format("update S_UploadTables set UploadTime = datetime(CURRENT_TIMESTAMP,'localtime');"));
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip");
                    }
                }
                else
                {
                    //如果上传失败，删除文件
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip"))
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory + zipFolderName + ".zip");
                }
            }
            #endregion
        }
        /// <summary>
        /// 将数据表中的数据转换成实体集合
        /// </summary>
        /// <param name="dt">实体数据表</param>
        /// <returns>对象集合</returns>
		public List<Model.UploadTables> DataTableToList(DataTable dt)
		{
			// Each row is converted by DataRowToModel, which always returns an object, so every
			// row becomes one item. An empty table yields an empty list.
			List<Model.UploadTables> modelList = new List<Model.UploadTables>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Model.UploadTables model;
                for (int n = 0; n < rowsCount; n++)
				{
					model = DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}


        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public IDALBase Copy()
        {
            // Returns a fresh instance with its own llago, SQLStringList and connection field,
            // sharing no state with this one.
            return new UploadTables();
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model">实体对象</param>
		public int Add(Model.UploadTables model)
		{
			// The insert and SELECT LAST_INSERT_ROWID() run as one command, so the scalar result
			// is the new row's ID; a null result returns 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("INSERT INTO S_UploadTables(");
            strSql.Append("TableName,UploadTime,IsDeleted");
			strSql.Append(") VALUES (");
            strSql.Append("@TableName,@UploadTime,@IsDeleted");
			strSql.Append(") ");
            strSql.Append(";select LAST_INSERT_ROWID()");
			SQLiteParameter[] parameters =  new SQLiteParameter[]{
                    new SQLiteParameter("@TableName", DbType.String),
                    new SQLiteParameter("@UploadTime", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)
                    };
            parameters[0].Value = IsNull(model.TableName);
            parameters[1].Value = IsNull(model.UploadTime);
            parameters[2].Value = IsNull(model.IsDeleted);

            object obj = Executor.GetSingle(strSql.ToString(), parameters);

            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="model">实体对象</param>
		public bool Update(Model.UploadTables model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("UPDATE S_UploadTables SET ");
            strSql.Append(" TableName = @TableName,");
            strSql.Append(" UploadTime = @UploadTime,");
            strSql.Append(" IsDeleted = @IsDeleted");
			// Matches a single record by ID and returns true only if at least one row was changed.
			strSql.Append(" WHERE 1=1 AND ID=@ID COLLATE NOCASE");
            SQLiteParameter[] parameters = new SQLiteParameter[] {
                    new SQLiteParameter("@ID", DbType.Int32),
                    new SQLiteParameter("@TableName", DbType.String),
                    new SQLiteParameter("@UploadTime", DbType.DateTime),
                    new SQLiteParameter("@IsDeleted", DbType.Int32)  };
            parameters[0].Value = IsNull(model.ID);
            parameters[1].Value = IsNull(model.TableName);
            parameters[2].Value = IsNull(model.UploadTime);
            parameters[3].Value = IsNull(model.IsDeleted);

            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM S_UploadTables ");
			strSql.Append(" WHERE ID=@ID");
			SQLiteParameter[] parameters = new SQLiteParameter[] {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			// Returns false when no row has that ID.
			parameters[0].Value = ID;
            int rows = Executor.ExecuteSql(strSql.ToString(), parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("DELETE FROM S_UploadTables ");
			// IDlist is placed verbatim inside IN (...); for example, "1,2,3" gives "ID in
			// (1,2,3)". It returns true if any row was deleted.
			strSql.Append(" WHERE ID in ("+IDlist + ")  ");
            int rows = Executor.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.UploadTables GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,TableName,UploadTime,IsDeleted");
			strSql.Append(" from S_UploadTables ");
			strSql.Append(" where ID=@ID");
			SQLiteParameter[] parameters = new SQLiteParameter[] {
					new SQLiteParameter("@ID", DbType.Int32,4)			};
			parameters[0].Value = ID;

            DataSet ds = Executor.Query(strSql.ToString(), parameters);
			// Returns the first matching row as a model, or null when the ID is absent.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.UploadTables DataRowToModel(DataRow row)
		{
			Model.UploadTables model=new Model.UploadTables();
			if (row != null)
			{
				// Each field is copied only when the column is neither DBNull nor empty text;
				// otherwise the model keeps its default. A null row yields an empty model. The row
				// must contain all four columns, and text that does not parse makes int.Parse or
				// DateTime.Parse throw.
				if(row["ID"]!=DBNull.Value && row["ID"]!=null && row["ID"].ToString()!="")
				{
					model.ID=int.Parse(row["ID"].ToString());
				}
				if(row["TableName"]!=DBNull.Value && row["TableName"]!=null && row["TableName"].ToString()!="")
				{
					model.TableName=row["TableName"].ToString();
				}
				if(row["UploadTime"]!=DBNull.Value && row["UploadTime"]!=null && row["UploadTime"].ToString()!="")
				{
					model.UploadTime=DateTime.Parse(row["UploadTime"].ToString());
				}
				if(row["IsDeleted"]!=DBNull.Value && row["IsDeleted"]!=null && row["IsDeleted"].ToString()!="")
				{
					model.IsDeleted=int.Parse(row["IsDeleted"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM S_UploadTables ");
			if (!string.IsNullOrEmpty(strWhere))
			{
                // A non-empty condition is passed through FormatExpression before being appended;
                // an empty one returns all rows.
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
			}
            return Executor.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT ");
			strSql.Append(" * ");
			strSql.Append(" FROM S_UploadTables ");
			if(!string.IsNullOrEmpty(strWhere))
			{
                // This overload does not use FormatExpression. COLLATE NOCASE attaches to the last
                // operand of the condition; for example, "TableName='m_a'" then also matches
                // "M_A".
                strSql.AppendFormat(" WHERE {0} COLLATE NOCASE", strWhere);
			}
            // filedOrder is always appended, so it must name a sort column. A Top of zero or less
            // adds no LIMIT.
            strSql.Append(" ORDER BY " + filedOrder);
			if(Top>0)
			{
                strSql.Append(" LIMIT " + Top.ToString());
			}
            return Executor.Query(strSql.ToString());
		}

		/// <summary>
        /// 分页获取数据列表
		/// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderby">排序字段</param>
        /// <param name="startIndex">起始行,(页码-1)*每页行数</param>
        /// <param name="endIndex">结束行,起始行+每页行数-1</param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null because Trim is called on it. A non-empty value is prefixed
            // with "T.", for example "UploadTime desc" becomes "order by T.UploadTime desc". Empty
            // falls back to ID descending.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.ID desc");
            }
            strSql.Append(")AS Row, T.*  from S_UploadTables T ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            strSql.Append(" ) TT");
            // ROW_NUMBER starts at 1 and BETWEEN includes both ends, so startIndex 1 and endIndex
            // 10 return the first ten rows of the ordered set.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return Executor.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM S_UploadTables ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.FormatExpression();
                strSql.AppendFormat(" WHERE {0}", strWhere);
            }
            // COUNT always yields one value; a null scalar is still mapped to 0 as a guard.
            object obj = Executor.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

	}
}
