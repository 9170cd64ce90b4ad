/*
 * Reads data from SQL Server. It builds SELECT or COUNT statements against a named table, runs
 * them over the shared m_Galralix_SqlConnection, and returns the results through a ref DataTable
 * or ref int argument, with a bool that reports success. Every query method that takes a table
 * name first calls IsSQLTable_Exist, which looks the name up in sysobjects and reads a Result_True
 * or Result_False value from the OperationResult table. If that check fails, the method stops with
 * an error text. Failures are not thrown to the caller: the message is stored in
 * m_Galralix_LastError and read back with GetLastError. The parallel lists of table names and
 * table information are rebuilt from the configuration table by ReloadTabelInformation, which
 * hands each entry the current separator, so SetSeparator belongs before a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
namespace IxroLio
{
    public partial class IxroLio_API: IDisposable
    {
        /// <summary>
        /// Filters a table by column positions taken from its loaded configuration entry.
        /// DataTableParam is replaced before any check, so on every failure the caller still gets
        /// an empty, non-null DataTable, and the reason is left in m_Galralix_LastError. The return
        /// attribute marshals the bool as a single byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, int[] ArrayColIndex, string[] ArrayDataStr, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                // A blank or whitespace-only name gets the ParamIndex:1 message, where ParamIndex
                // counts arguments from 1. A null name throws on Trim instead, and the catch then
                // stores the exception message rather than this text.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // The position in the name list is also the position in
                // m_Galralix_List_TableInformation, because LoadListTableInformation adds to both
                // lists together. The match is case-sensitive, and with duplicate names the first
                // one wins.
                int TI_Index = m_Galralix_List_TableName_TI.IndexOf(TableName);
                if (TI_Index < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + TableName;
                    return false;
                }

                //校验下标的大小是否超界、校验参数数组长度是否一致
                for (int i = 0; i < ArrayColIndex.Length; i++)
                {
                    // Each index must be below the configured column count. Example: with
                    // m_ColCount 5 and ArrayColIndex {1, 5}, element 1 fails and the message ends
                    // with ErrorValueIndex:1.
                    if (ArrayColIndex[i] >= m_Galralix_List_TableInformation[TI_Index].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + string.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }

                // ArrayColIndex and ArrayDataStr are paired by position, so their lengths must
                // match. This check runs after the range loop, so an out-of-range index is
                // reported before a length mismatch.
                if (ArrayColIndex.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }

                // Also refuses more conditions than the table has columns, for example six indexes
                // against a five-column entry, even when every index is in range through repeats.
                if (ArrayColIndex.Length > m_Galralix_List_TableInformation[TI_Index].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }


                // Having a configuration entry is not enough; the table must also exist in the
                // database.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    // Square brackets make the name a delimited identifier. GetSQLStr_Condition
                    // supplies the rest of the statement from the configuration entry, the
                    // indexes, the value strings and IsAddCondition.
                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    SqlCommandStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[TI_Index], ArrayColIndex, ArrayDataStr, IsAddCondition);


                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    // The adapter runs the command text and fills DataTableParam with one column
                    // per result column and one row per returned record.
                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception, whether from the server or from building the condition text, is
                // reduced to its message here.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

        }

        /// <summary>
        /// Fetches the rows whose ID column equals DataID. It does not consult the loaded
        /// configuration; it only checks that the table exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, int DataID, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    // DataID is written into the text as a plain integer, e.g. 42 against table T
                    // gives "SELECT * FROM [T] WHERE ID=42;".
                    SqlCommandStr += string.Format("WHERE ID={0};", DataID);

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

        }

        /// <summary>
        /// Filters by column names and integer type codes supplied by the caller instead of
        /// configuration positions, so the table needs no entry in the loaded lists. The three
        /// arrays are paired by position and must be non-empty and of equal length.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, string[] ArrayColName, int[] ArrayColType, string[] ArrayDataStr, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // An empty name array is refused here. A null array throws on Length and ends in
                // the catch.
                int LenAll = ArrayColName.Length;
                if (LenAll == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                int LenParam = LenAll;
                // ParamIndex in the message names the argument that failed: 3 for the type array,
                // 4 for the value strings.
                if (ArrayColType.Length != LenParam)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != LenParam)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    SqlCommandStr += GetSQLStr_Condition(ArrayColName, ArrayColType, ArrayDataStr, IsAddCondition);

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

        }

        /// <summary>
        /// Follows the same steps as the integer-code overload, but the types are given as
        /// IxroLio_DataType, so the enum overload of GetSQLStr_Condition is used.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, string[] ArrayColName, IxroLio_DataType[] ArrayColType, string[] ArrayDataStr, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                int LenAll = ArrayColName.Length;
                if (LenAll == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                int LenParam = LenAll;
                if (ArrayColType.Length != LenParam)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != LenParam)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    SqlCommandStr += GetSQLStr_Condition(ArrayColName, ArrayColType, ArrayDataStr, IsAddCondition);

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

        }

        /// <summary>
        /// Single-condition form: one column name, an integer type code and its value string go to
        /// the three-argument GetSQLStr_Condition, with no IsAddCondition flag involved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, string ColName, int ColType, string ColDataStr, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    SqlCommandStr += GetSQLStr_Condition(ColName, ColType, ColDataStr);

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

        }

        /// <summary>
        /// Same as the previous overload, but the column type is an IxroLio_DataType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName, string ColName, IxroLio_DataType ColType, string ColDataStr, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    string SqlCommandStr = string.Format("SELECT * FROM [{0}] ", TableName);
                    SqlCommandStr += GetSQLStr_Condition(ColName, ColType, ColDataStr);

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    ExeSqlCommand.ExecuteNonQuery();

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Runs any caller-supplied SQL text unchanged and returns its first result set, with no
        /// table-name or existence check. Empty or invalid SQL fails inside Fill and returns false
        /// with the provider's message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string SQLStr, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                string SqlCommandStr = SQLStr;

                ExeSqlCommand.CommandText = SqlCommandStr;

                SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                sda.Fill(DataTableParam);
                return true;


            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }


        /// <summary>
        /// TableName is used only for the existence check. SQLStr runs unchanged and may read any
        /// table, so the name acts as a gate and is not part of the statement.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName,string SQLStr, ref DataTable DataTableParam, int WaitTime)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;
                    // WaitTime is in seconds. A value of 0 lets the command wait without limit,
                    // and a negative value makes the setter throw, which ends in the catch.
                    ExeSqlCommand.CommandTimeout = WaitTime;

                    string SqlCommandStr = SQLStr;

                    ExeSqlCommand.CommandText = SqlCommandStr;

                    SqlDataAdapter sda = new SqlDataAdapter(ExeSqlCommand);
                    sda.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Uses 30 seconds, which is also the default timeout of SqlCommand.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData(string TableName,string SQLStr, ref DataTable DataTableParam)
        {
            return QueryData(TableName,SQLStr, ref DataTableParam, 30);
        }

        /// <summary>
        /// Works like QueryData with WaitTime but reads through a SqlDataReader and DataTable.Load
        /// instead of an adapter. ExecuteReader does not open the connection itself, so
        /// m_Galralix_SqlConnection must already be open.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData_New(string TableName,string SQLStr, ref DataTable DataTableParam, int WaitTime)
        {
            DataTableParam = new DataTable();
            try
            {
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;
                    ExeSqlCommand.CommandTimeout = WaitTime;

                    string SqlCommandStr = SQLStr;

                    ExeSqlCommand.CommandText = SqlCommandStr;
                    SqlDataReader dataTable = ExeSqlCommand.ExecuteReader();
                    // Load moves the reader's rows into DataTableParam. The reader is then closed
                    // so the connection can run its next command.
                    DataTableParam.Load(dataTable);

                    dataTable.Close();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Calls the reader-based version with a 30-second timeout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryData_New(string TableName,string SQLStr, ref DataTable DataTableParam)
        {
            return QueryData_New(TableName,SQLStr, ref DataTableParam, 30);
        }

        /// <summary>
        /// Existence check for a name passed as a character pointer from native code. CC2S converts
        /// it to a string, and the remaining steps match IsSQLTable_Exist(string).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSQLTable_Exist(char* TableNameCC)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                string SqlCommandStr = "if not exists ( select * from  sysobjects where name = @TableName " + @"and type = 'U') begin SELECT Result_False FROM [OperationResult] "
                    + @"end else begin SELECT Result_True FROM [OperationResult] end ";
                ExeSqlCommand.Parameters.AddWithValue("@TableName", TableName ?? "");
                ExeSqlCommand.CommandText = SqlCommandStr;
                if (Convert.ToInt32(ExeSqlCommand.ExecuteScalar().ToString()) == 0)
                {  //返回其他 表示不存在
                    return false;
                }
                else
                {
                    //返回1 表示存在
                    return true;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Performs the same steps as IsSQLTable_Exist(char*).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSQLTable_ExistEx(char* TableNameCC)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                string SqlCommandStr = "if not exists ( select * from  sysobjects where name = @TableName " + @"and type = 'U') begin SELECT Result_False FROM [OperationResult] "
                    + @"end else begin SELECT Result_True FROM [OperationResult] end ";
                ExeSqlCommand.Parameters.AddWithValue("@TableName", TableName ?? "");
                ExeSqlCommand.CommandText = SqlCommandStr;
                if (Convert.ToInt32(ExeSqlCommand.ExecuteScalar().ToString()) == 0)
                {  //返回其他 表示不存在
                    return false;
                }
                else
                {
                    //返回1 表示存在
                    return true;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Returns true only when sysobjects holds a user table (type 'U') with exactly this name.
        /// The batch does not return the answer directly: it selects the Result_False or
        /// Result_True column from the OperationResult table, so that table must exist and hold a
        /// row whose values convert to integers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSQLTable_Exist(string TableName)
        {
            try
            {
                SqlCommand ExeSqlCommand = new SqlCommand();
                ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                string SqlCommandStr = "if not exists ( select * from  sysobjects where name = @TableName " + @"and type = 'U') begin SELECT Result_False FROM [OperationResult] "
                    + @"end else begin SELECT Result_True FROM [OperationResult] end ";
                // The name is sent as a parameter rather than written into the SQL text. A null
                // name is sent as an empty string, which matches no table.
                ExeSqlCommand.Parameters.AddWithValue("@TableName", TableName ?? "");
                ExeSqlCommand.CommandText = SqlCommandStr;
                // ExecuteScalar reads the first column of the first row. If OperationResult has no
                // rows, it returns null and ToString throws; a non-numeric value makes ToInt32
                // throw; both cases end in the catch with false. Any value other than 0, such as
                // 1, counts as present.
                if (Convert.ToInt32(ExeSqlCommand.ExecuteScalar().ToString()) == 0)
                {  //返回其他 表示不存在
                    return false;
                }
                else
                {
                    //返回1 表示存在
                    return true;
                }
            }
            catch (Exception ex)
            {
                // When this returns false, callers overwrite m_Galralix_LastError with their own
                // "The Table Is Not Exist!" text, which replaces the exception message stored
                // here.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }



        /// <summary>
        /// Counts all rows of a table whose name arrives as a native character pointer. ItemCount
        /// is set to -1 first, so every failure path leaves -1 in it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryItemCount(char* TableNameCC, ref int ItemCount)
        {

            ItemCount = -1;
            try
            {
                string TableName = CC2S(TableNameCC);
                //表名的指针不能为空，必须是有名字的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    //已经建立了表，可以进行数据操作
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    //sql command 数据库命令语句
                    //统计所有的条目数
                    string SqlCommandStr = string.Format("SELECT COUNT(*) FROM [{0}]",TableName);


                    //执行命令
                    ExeSqlCommand.CommandText = SqlCommandStr;
                    // ExecuteScalar needs m_Galralix_SqlConnection to be open already, unlike an
                    // adapter's Fill; a closed connection throws and ends in the catch. An empty
                    // table gives a count of 0 and still returns true.
                    object obj = ExeSqlCommand.ExecuteScalar();
                    ItemCount = Convert.ToInt32(obj.ToString());

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Performs the same steps as QueryItemCount(char*).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryItemCountEx(char* TableNameCC, ref int ItemCount)
        {

            ItemCount = -1;
            try
            {
                string TableName = CC2S(TableNameCC);
                //表名的指针不能为空，必须是有名字的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    //已经建立了表，可以进行数据操作
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    //sql command 数据库命令语句
                    //统计所有的条目数
                    string SqlCommandStr = string.Format("SELECT COUNT(*) FROM [{0}]", TableName);


                    //执行命令
                    ExeSqlCommand.CommandText = SqlCommandStr;
                    object obj = ExeSqlCommand.ExecuteScalar();
                    ItemCount = Convert.ToInt32(obj.ToString());

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Runs the caller's scalar SQL once TableName is confirmed to exist, and converts the
        /// first column of the first row to an int. Example: "SELECT MAX(ID) FROM [T]" on an empty
        /// table yields DBNull, whose ToString is empty, so ToInt32 throws and the method returns
        /// false with ItemCount still -1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryItemCount(string TableName,string SQLStr, ref int ItemCount)
        {

            ItemCount = -1;
            try
            {

                //表名的指针不能为空，必须是有名字的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    //已经建立了表，可以进行数据操作
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    //sql command 数据库命令语句
                    string SqlCommandStr = SQLStr;


                    //执行命令
                    ExeSqlCommand.CommandText = SqlCommandStr;
                    object obj = ExeSqlCommand.ExecuteScalar();
                    ItemCount = Convert.ToInt32(obj.ToString());

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// String-name counterpart of QueryItemCount(char*), with the same -1 starting value and
        /// the same COUNT(*) query.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool QueryItemCount(string TableName, ref int ItemCount)
        {
            ItemCount = -1;
            try
            {

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    //已经建立了表，可以进行数据操作
                    SqlCommand ExeSqlCommand = new SqlCommand();
                    ExeSqlCommand.Connection = m_Galralix_SqlConnection;

                    //sql command 数据库命令语句
                    //统计所有的条目数
                    string SqlCommandStr = string.Format("SELECT COUNT(*) FROM [{0}]", TableName);


                    //执行命令
                    ExeSqlCommand.CommandText = SqlCommandStr;
                    object obj = ExeSqlCommand.ExecuteScalar();
                    ItemCount = Convert.ToInt32(obj.ToString());

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }




        /// <summary>
        /// Returns the message from the most recent failure. None of the methods here clear it on
        /// success, so it is only meaningful right after a false result.
        /// </summary>
        public string GetLastError()
        {
            return this.m_Galralix_LastError;
        }
        public string GetTableName_OperationResult()
        {
            return this.m_Galralix_TableName_OperationResult;
        }
        public string GetTableName_TabelInformation()
        {
            return this.m_Galralix_TableName_TabelInformation;
        }

        /// <summary>
        /// Maps a type given as its integer enum value to the code stored in the database: Date 1,
        /// DateTime 2, Text 3, Int 4, and Numeric18_n to 180 + n, so DT_Numeric18_3 gives 183. The
        /// argument is compared with the enum's own numbers, so callers pass (int)IxroLio_DataType
        /// values, not these stored codes.
        /// </summary>
        public int GetDataTypeValue(int ArrayColType)
        {
            if (ArrayColType == (int)IxroLio_DataType.DT_Date)
            {
                return 1;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_DateTime)
            {
                return 2;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Text)
            {
                return 3;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Int)
            {
                return 4;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_0)
            {
                return 180;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_1)
            {
                return 181;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_2)
            {
                return 182;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_3)
            {
                return 183;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_4)
            {
                return 184;
            }
            else if (ArrayColType == (int)IxroLio_DataType.DT_Numeric18_5)
            {
                return 185;
            }
            else
            {
                //剩下的是DT_Unkown，未知
                return (int)IxroLio_DataType.DT_Text;
            }
        }

        //获取数据的类型对应的数据库字段值
        public int GetDataTypeValue(IxroLio_DataType ArrayColType)
        {
            // Same mapping as the integer overload, taking the enum directly. Any value not
            // listed, such as the unknown type, falls through to the integer value of DT_Text.
            if (ArrayColType== (IxroLio_DataType.DT_Date))
            {
                return 1;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_DateTime))
            {
                return 2;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Text))
            {
                return 3;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Int))
            {
                return 4;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_0))
            {
                return 180;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_1))
            {
                return 181;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_2))
            {
                return 182;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_3))
            {
                return 183;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_4))
            {
                return 184;
            }
            else if (ArrayColType == (IxroLio_DataType.DT_Numeric18_5))
            {
                return 185;
            }
            else
            {
                //剩下的是DT_Unkown，未知
                return (int)IxroLio_DataType.DT_Text;
            }
        }

        /// <summary>
        /// Sets the separator from a native character pointer. Surrounding whitespace is trimmed,
        /// so a separator made only of spaces becomes an empty string. All three setters store the
        /// result both in m_Galralix_Separator and in element 0 of m_Galralix_ArraySeparator.
        /// </summary>
        public unsafe void SetSeparator(char* SeparatorParamCC)
        {
            string Separator = CC2S(SeparatorParamCC);
            Separator = Separator.Trim();
            m_Galralix_Separator = Separator;
            m_Galralix_ArraySeparator[0] = Separator;
        }

        /// <summary>
        /// Performs the same steps as SetSeparator(char*).
        /// </summary>
        public unsafe void SetSeparatorEx(char* SeparatorParamCC)
        {
            string Separator = CC2S(SeparatorParamCC);
            Separator = Separator.Trim();
            m_Galralix_Separator = Separator;
            m_Galralix_ArraySeparator[0] = Separator;
        }
        /// <summary>
        /// String form of the same setter. A null argument throws on Trim, and this method has no
        /// catch, so the exception reaches the caller.
        /// </summary>
        public void SetSeparator(string SeparatorParam)
        {
            string Separator = SeparatorParam;
            Separator = Separator.Trim();
            m_Galralix_Separator = Separator;
            m_Galralix_ArraySeparator[0] = Separator;
        }
        public string GetSeparator()
        {
            return this.m_Galralix_Separator;
        }

        /// <summary>
        /// Re-reads the table-information table through QueryAllData and rebuilds both lookup lists
        /// from it. If QueryAllData fails, the lists keep their previous contents.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReloadTabelInformation()
        {
            DataTable DataTableData = null;
            try
            {
                if (this.QueryAllData(m_Galralix_TableName_TabelInformation, ref DataTableData))
                {
                    // Entries are loaded with the current separator, so a new separator only
                    // applies to them if SetSeparator is called before this.
                    this.LoadListTableInformation(DataTableData);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        //根据指定的配置表的配置信息的表，加载列表
        public void LoadListTableInformation(DataTable DataTableParam)
        {
            // Both lists are cleared and refilled in the same order, which keeps index i of the
            // name list paired with index i of the information list, as QueryData relies on. An
            // empty table leaves both lists empty.
            this.m_Galralix_List_TableInformation.Clear();
            this.m_Galralix_List_TableName_TI.Clear();

            if (0 < DataTableParam.Rows.Count)
            {
                for (int j = 0; j < DataTableParam.Rows.Count; j++)
                {
                    IxroLio_TableInformation TIParam = new IxroLio_TableInformation();
                    // The separator is handed over before LoadData, so the entry already has it
                    // while the row is being loaded.
                    TIParam.SetSeparator(m_Galralix_Separator);
                    TIParam.LoadData(DataTableParam.Rows[j]);
                    this.m_Galralix_List_TableInformation.Add(TIParam);
                    this.m_Galralix_List_TableName_TI.Add(TIParam.m_TableName);
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy, so changes made by the caller alter
        /// the lookup that QueryData uses.
        /// </summary>
        public List<string> GetListTableName_TI()
        {
            return this.m_Galralix_List_TableName_TI;
        }
        /// <summary>
        /// Also returns the live list; it must stay index-aligned with the name list.
        /// </summary>
        public List<IxroLio_TableInformation> GetListTableInformation()
        {
            return this.m_Galralix_List_TableInformation;
        }

        //---默认表格的插入列名语句
        public string GetColNameStr_Insert()
        {
            //先填写默认值
            string ColNamestr = " (" +
                "Date , " +
                "Channel , " +
                "ProductID ," +
                "AxisCount ," +
                "AxisName ," + 
                "TestResult ," +
                "OrderInformation ," + 
               "TestType  ,"  +
                "TestWay  ," +
               "TestTemperature ," +
                "TestResultCount  ," +
                "TestResultName  ," +
                "TestResultData  ," +
                "TestDataCount1   ," +
                "TestDataName1   ," +
                "TestDataData1   ," +
                "TestDataCount2   ," +
                "TestDataName2   ," +
                "TestDataData2   ," +
               "SectionCount     ," +
                "SectionName     ," +
                "SectionData     ," +
                "ReserveDataCount ," +
                "ReserveDataName ," +
                "ReserveDataData ," +
                "Note ) ";
            // Returns the fixed 26-column list for the default table, in parentheses with a
            // leading and a trailing space: " (Date , Channel , ... Note ) ". An INSERT that uses
            // it must give its values in this same order.
            return ColNamestr;
        }

        /// <summary>
        /// Builds the column list from a table-information entry by joining the first m_ColCount
        /// names from m_ListColName with commas, dropping the last comma and appending ") ".
        /// Example: ColCount 3 with names A, B, C gives " (A,B,C) ".
        /// </summary>
        public string GetColNameStr_Insert(IxroLio_TableInformation TIParam)
        {
            //其他表的
            string ColNamestr = " (";

            if (0 < TIParam.m_ColCount)
            {
                for (int j = 0; j < TIParam.m_ColCount; j++)
                {
                    ColNamestr += TIParam.m_ListColName[j] + ",";
                }
            }

            if (ColNamestr.EndsWith(","))
            {
                ColNamestr = ColNamestr.Substring(0, ColNamestr.Length - 1)+ ") ";
            }
            return ColNamestr;
        }

    }


}
