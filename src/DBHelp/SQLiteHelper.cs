/*
 * Wraps SQLite access for the app. Every method builds its own connection from the stored
 * connection string, runs one SQL text (or, in ExSqlList, a batch inside one transaction), and
 * closes that connection before returning. The one exception is GetDR, which hands its open
 * connection to the returned reader. Most methods catch failures and rethrow a new Exception that
 * carries only the message, so the original exception type and stack trace are lost. The
 * parameter-taking GetDT and RunSql overloads let their errors pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Data.SqlClient;
using System.Data;


namespace WindowsFormsApp1.DBHelp
{
    public class SqLiteHelper
    {
        /// <summary>
        /// Fixed at construction; each call opens a fresh connection from it, so no connection is
        /// kept between calls.
        /// </summary>
        private string SqLiteConnectionString;
        public SqLiteHelper()
        {
            // Resolved against the process's current working directory at construction time, so a
            // later change of working directory does not move this instance's database.
            SqLiteConnectionString = "data source=" + Directory.GetCurrentDirectory() + "\\Sqlite\\123.sqlite";
        }
        public SqLiteHelper(string connectionString)
        {
            // Passed straight to SQLiteConnection, so it must already be in that provider's
            // connection-string format.
            SqLiteConnectionString = connectionString;
        }

        /// <summary>
        /// 执行一批SQL语句，事务处理
        /// </summary>
        public bool ExSqlList(List<string> sqlList, out string exceptions)
        {
            // Assigned up front so the out parameter is set on the success path.
            exceptions = "";
            bool flag = true;
            using (SQLiteConnection sqlconn = new SQLiteConnection(SqLiteConnectionString))
            {
                sqlconn.Open();
                SQLiteCommand sqlcmd = new SQLiteCommand();
                // All statements share this transaction: if any one fails, the statements already
                // run from the list are undone too. An empty list commits an empty transaction and
                // returns true.
                SQLiteTransaction sqltra = sqlconn.BeginTransaction();

                sqlcmd.Connection = sqlconn;
                sqlcmd.Transaction = sqltra;

                try
                {
                    foreach (string sql in sqlList)
                    {
                        // One command object is reused, so statements run strictly in list order.
                        sqlcmd.CommandText = sql;
                        sqlcmd.ExecuteNonQuery();
                    }
                    sqltra.Commit();
                }
                catch (Exception e)
                {
                    flag = false;
                    // Rolls back before throwing, so a failed batch leaves nothing applied; the
                    // caller sees an ApplicationException holding only the message, not a false
                    // return value.
                    sqltra.Rollback();
                    exceptions = e.Message;
                    throw new ApplicationException(exceptions);
                }
                return flag;
            }
        }

        /// <summary>
        /// 打开SQL连接
        /// </summary>
        /// <param name="cnn"></param>
        public void Open(SQLiteConnection cnn)
        {
            // Acts only on a Closed connection; an already open connection is left as it is.
            if (cnn.State == ConnectionState.Closed)
                cnn.Open();
        }

        /// <summary>
        /// 关闭SQL连接
        /// </summary>
        /// <param name="cnn"></param>
        public void Close(SQLiteConnection cnn)
        {
            // Tolerates null, and disposes the connection even when it was not open, so it cannot
            // be reused afterwards.
            if (cnn != null)
            {
                if (cnn.State == ConnectionState.Open)
                    cnn.Close();
                cnn.Dispose();
            }
        }


        #region select
        /// <summary>
        /// 返回是否查询到记录
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <returns>bool</returns>
        public bool ChaXun(string strSql)
        {

            // The command starts as an empty instance so the finally block has a non-null object
            // to dispose if Open throws before the real command is built.
            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteCommand com = new SQLiteCommand();
            try
            {
                Open(cnn);
                com = new SQLiteCommand(strSql, cnn);
                // True when the query yields at least one row; the reader is closed before the
                // command and connection.
                using (SQLiteDataReader reader = com.ExecuteReader())
                    return reader.Read();
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                com.Dispose();
                Close(cnn);
            }
        }

        /// <summary>
        /// Returns the first column of the first row as trimmed text, for example a COUNT(*) query
        /// gives "5".
        /// </summary>
        public string ChaXun2(string strSql)
        {
            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteCommand com = new SQLiteCommand();
            try
            {
                Open(cnn);
                com = new SQLiteCommand(strSql, cnn);
                
                object result = com.ExecuteScalar();
                // ExecuteScalar gives null when the query returns no rows, which is reported as
                // "0". A SQL NULL value arrives as DBNull instead, whose ToString yields an empty
                // string.
                if (result == null) { return "0"; }
                else return result.ToString().Trim();
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                com.Dispose();
                Close(cnn);
            }
        }



        /// <summary>
        /// 返回ExecuteReader()
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <returns>SQLiteDataReader</returns>
        public SQLiteDataReader GetDR(string strSql)
        {

            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteCommand com = new SQLiteCommand();
            try
            {
                Open(cnn);
                com = new SQLiteCommand(strSql, cnn);
                // With CloseConnection, closing or disposing the reader also closes the
                // connection, so the caller must dispose the reader to release it.
                return com.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (System.Exception ex)
            {
                // No reader was returned to close it: the connection is closed here.
                Close(cnn);
                throw new Exception(ex.Message);
            }
            finally
            {
                com.Dispose();
            }
        }
        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDS(string strSql)
        {

            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteDataAdapter sda = new SQLiteDataAdapter();
            try
            {
                // Opened before Fill; because the connection is already open, the adapter leaves
                // it open, and the finally block closes it.
                Open(cnn);
                sda = new SQLiteDataAdapter(strSql, cnn);
                DataSet dset = new DataSet();

                // Each result set becomes its own table with the adapter's default names.
                sda.Fill(dset);
                return dset;
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                sda.Dispose();
                Close(cnn);

            }
        }
        /// <summary>
        /// 带名字参数返回DataSet
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <param name="tableName">返回数据集的名称</param>
        /// <returns>DataSet</returns>
        public DataSet GetDS(string strSql, string tableName)
        {

            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteDataAdapter sda = new SQLiteDataAdapter();
            try
            {
                Open(cnn);
                sda = new SQLiteDataAdapter(strSql, cnn);
                DataSet dset = new DataSet();

                // Names the first filled table tableName instead of the default.
                sda.Fill(dset, tableName);
                return dset;
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                sda.Dispose();
                Close(cnn);
            }
        }
        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <returns>DataTable</returns>
        public DataTable GetDT(string strSql)
        {
            DataSet ds = GetDS(strSql);
            // Expects the query to produce at least one result set; only the first table is
            // returned.
            return ds.Tables[0];
        }
        /// <summary>
        /// 返回DataView
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        /// <returns>DataView</returns>
        public DataView GetDV(string strSql)
        {
            DataSet ds = GetDS(strSql);
            // Returns the first table's default view, so callers can sort or filter without
            // copying rows.
            return ds.Tables[0].DefaultView;
        }

        #endregion



        #region insert,update,delete
        /// <summary>
        /// 带参数查询，返回DataTable
        /// </summary>
        public DataTable GetDT(string strSql, params SQLiteParameter[] parameters)
        {
            // The connection is never opened here: Fill opens and closes it itself, and both
            // objects are disposed by the using blocks.
            using (SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString))
            using (SQLiteDataAdapter sda = new SQLiteDataAdapter(strSql, cnn))
            {
                // The parameter names must match the placeholders in strSql; with no arguments,
                // params passes an empty array and nothing is added.
                sda.SelectCommand.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 带参数运行SQL，得到影响行数
        /// </summary>
        public int RunSql(string strSql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(strSql, cnn))
            {
                // Must be opened explicitly, since ExecuteNonQuery does not open a closed
                // connection.
                cnn.Open();
                cmd.Parameters.AddRange(parameters);
                // Returns the count of affected rows; any exception passes to the caller
                // unwrapped.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 运行SQL，得到影响行数
        /// </summary>
        /// <param name="strSql">strSql语句</param>
        public int RunSql(string strSql)
        {

            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                Open(cnn);


                // Replaces the placeholder command created above.
                cmd = new SQLiteCommand(strSql, cnn);
                return cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                cmd.Dispose();
                Close(cnn);

            }
        }

        /// <summary>
        /// 运行SQL
        /// </summary>
        /// <param name="strSql">带参数的SQL语句</param>
        /// <param name="picbyte">图片转成的字节数组</param>
        public int RunSql(string strSql, byte[] picbyte)
        {

            SQLiteConnection cnn = new SQLiteConnection(SqLiteConnectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                Open(cnn);
                cmd = new SQLiteCommand(strSql, cnn);

                // strSql must contain an @Image placeholder. AddWithValue first stores the enum
                // value SqlDbType.Image as the parameter value, and the next line overwrites it
                // with the byte array, which is what gets written.
                cmd.Parameters.AddWithValue("@Image", SqlDbType.Image);
                cmd.Parameters["@Image"].Value = picbyte;
                return cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                cmd.Dispose();
                Close(cnn);

            }
        }

        #endregion

    }

}
