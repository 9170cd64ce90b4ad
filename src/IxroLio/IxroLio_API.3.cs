/*
 * Drops, empties and registers SQL Server tables over the shared connection in
 * m_Galralix_SqlConnection. Callers may name a table by a native char pointer, a managed string or
 * an index into m_Galralix_List_TableName_TI. The drop and truncate methods turn pointer arguments
 * into managed strings, reject a blank name, ask IsSQLTable_Exist whether the table is there, and
 * only then run one bracket-quoted DROP or TRUNCATE statement. The delete overloads that take
 * IsDeleteInTI may then call DeleteData on the index table named by
 * m_Galralix_TableName_TabelInformation, so its record goes only after the drop has succeeded. The
 * insert methods join per-column names, type values and nullability flags into three
 * separator-delimited strings, write them as one parameterized row into that index table, and
 * return what ReloadTabelInformation returns. Exceptions inside each try are caught and reduced to
 * a false result plus a message in m_Galralix_LastError.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        #region  功能函数功能函数功能函数功能函数
        //  12函数 删除一个表
        //  删除数据表，并删除该表在索引表TI中的记录
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteTable(char* TableNameCC, [MarshalAs(UnmanagedType.U1)]
                         bool IsDeleteInTI)
        {
            // Every failure path returns false and leaves its reason in m_Galralix_LastError.
            // Callers read that field after a false result.
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);               
                
                //  前置条件：要删除的表必须是存在的
                if (TableName.Trim()== "")
                {
                    // A name made only of spaces, such as "   ", trims to "" and is rejected here,
                    // before any round trip to the database.
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }
                // Checking for the table first lets a missing table produce the readable "Not
                // Exist" message below instead of a SQL Server error text from the DROP.
                if (IsSQLTable_Exist(TableName))
                {
                    //  执行删除SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    // Each ']' in the name is doubled so the whole name stays inside one bracketed
                    // identifier: a]b becomes Drop table [a]]b]. Nothing else is split or altered,
                    // so a dotted name such as dbo.T is sent as the single identifier [dbo.T].
                    cmd.CommandText = string.Format("Drop table [{0}] ", TableName.Replace("]", "]]"));
                    // ExecuteNonQuery throws if m_Galralix_SqlConnection is not open or the server
                    // refuses the drop; the catch below turns that into false. Once this call
                    // returns, the table is gone, and the next lines only decide whether the index
                    // record goes too. With IsDeleteInTI false the || short-circuits and
                    // DeleteData is never called.
                    cmd.ExecuteNonQuery();
                   
                    //删除索引表内的记录
                    if (!IsDeleteInTI || DeleteData(m_Galralix_TableName_TabelInformation, "TableName", 3, TableName))
                        return true;
                    else
                    {
                        // The table has already been dropped when this branch runs, so a failure
                        // here leaves an index record for a table that no longer exists. The text
                        // is appended rather than assigned, which keeps whatever message
                        // DeleteData left in m_Galralix_LastError in front of it.
                        m_Galralix_LastError = m_Galralix_LastError + "\r\n\r\nThe Table "
                                     + TableName + " Has Been Deleted! But The Record In "
                                     + m_Galralix_TableName_TabelInformation + "Deleted Failed";
                        // A false result from this branch does not mean the table still exists;
                        // only the appended message tells the caller that the drop itself went
                        // through.
                        return false;
                    }
                }
                else
                {
                    //  指定的要删除的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    // The message carries the name as converted, so the caller can see exactly
                    // what string was looked up.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception's Message is kept; the stack trace and any inner exception
                // are discarded.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            // Reached only when the catch above has run, since every path inside the try returns
            // on its own.
            return false;
        }
        //  功能 直接根据表名执行DropTable语句
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteTable(char* TableNameCC)
        {
            // The steps are the same as in the pointer overload with IsDeleteInTI, but there is no
            // index-table step, so any record for this table in
            // m_Galralix_TableName_TabelInformation stays where it is.
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
               
                //  前置条件：要删除的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }
                //  执行 dropTable 语句
                if (IsSQLTable_Exist(TableName))
                {
                    // A new SqlCommand is built for each call and bound to the shared connection;
                    // no transaction is attached, so the drop takes effect as soon as it runs.
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    // The closing-bracket doubling matches the other overloads, so a given name
                    // produces the same statement whichever overload receives it.
                    cmd.CommandText = string.Format("Drop table [{0}] ", TableName.Replace("]", "]]"));
                    cmd.ExecuteNonQuery();
                    
                    // True means only that the DROP ran without throwing.
                    return true;
                }
                else
                {
                    //  指定的要删除的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    // When the table is absent the database is left untouched and the caller gets
                    // this message with the name.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A failure from CC2S is caught here as well, because the conversion runs inside
                // the try.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        //  13函数 根据配置表中的索引
        //  删除数据表，并删除该表在索引表TI中的记录
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteTable(int TableIndex, [MarshalAs(UnmanagedType.U1)]
                         bool IsDeleteInTI)
        {
            // The table is picked by its position in m_Galralix_List_TableName_TI, so the result
            // depends on that list's current order. This method reads the list but does not remove
            // the dropped name from it.
            try
            {             
                
                //  前置条件：要删除的表必须是存在的
                if (TableIndex>=0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    // Reached only for 0 <= TableIndex < Count: with three names, indexes 0 to 2
                    // get here, while 3 or -1 go to the "Configure Is Not Found" branch.
                    string TableName = m_Galralix_List_TableName_TI[TableIndex];
                    // Unlike the name-based overloads, this one does not test for a blank name, so
                    // an empty list entry goes straight to IsSQLTable_Exist.
                    if (IsSQLTable_Exist(TableName))
                    {
                        //  执行删除SQL语句
                        SqlCommand cmd = new SqlCommand();
                        cmd.Connection = m_Galralix_SqlConnection;
                        cmd.CommandText = string.Format("Drop table [{0}] ", TableName.Replace("]", "]]"));
                        // The statement uses the name taken from the list, not from the caller, so
                        // the same bracket escaping still applies.
                        cmd.ExecuteNonQuery();
                        //删除索引表内的记录
                        if (!IsDeleteInTI || DeleteData(m_Galralix_TableName_TabelInformation, "TableName", 3, TableName))
                            return true;
                        else
                        {
                            // DeleteData leaves its own reason in m_Galralix_LastError; appending
                            // keeps that reason first, followed by the note that the drop itself
                            // succeeded.
                            m_Galralix_LastError = m_Galralix_LastError + "\r\n\r\nThe Table "
                                         + TableName + " Has Been Deleted! But The Record In "
                                         + m_Galralix_TableName_TabelInformation + "Deleted Failed";
                            return false;
                        }
                    }
                    else
                    {
                        //  指定的要删除的表不存在
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        return false;
                    }
                   
                }
                else
                {
                    // The index table's name and the rejected index are both reported, for example
                    // "...TableIndex:5" when the list holds fewer than six names.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation
                                        + string.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                // An exception here can come from the list lookup, the existence check, the DROP
                // or DeleteData; all of them end as a false result.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        //  14函数 根据表名
        //  删除数据表，并删除该表在索引表TI中的记录
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteTable(string TableName, [MarshalAs(UnmanagedType.U1)]
                         bool IsDeleteInTI)
        {
            // Here TableName is a managed string, so a null argument makes Trim throw a
            // NullReferenceException. That exception is caught below and its message, not the "Can
            // Not Be Null" text, ends up in m_Galralix_LastError.
            try
            {
                //  前置条件：要删除的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    //  执行删除SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    cmd.CommandText = string.Format("Drop table [{0}] ", TableName.Replace("]", "]]"));
                    // After this call the table is dropped whatever happens next; a later
                    // DeleteData failure cannot undo it.
                    cmd.ExecuteNonQuery();
                    //删除索引表内的记录
                    if (!IsDeleteInTI || DeleteData(m_Galralix_TableName_TabelInformation,"TableName", 3,TableName))
                        return true;
                    else
                    {
                        // The failure message keeps whatever DeleteData stored first and adds the
                        // drop confirmation after two line breaks.
                        m_Galralix_LastError = m_Galralix_LastError + "\r\n\r\nThe Table "
                                     + TableName + " Has Been Deleted! But The Record In "
                                     + m_Galralix_TableName_TabelInformation + "Deleted Failed";
                        return false;
                    }
                }
                else
                {
                    //  指定的要删除的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    // A missing table is reported without running any statement.
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        //  功能 直接根据表名执行DropTable语句
        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteTable(string TableName)
        {
            // This is the managed-string form with no index-table step; it is equivalent to
            // calling DeleteTable(TableName, false).
            try
            {
                //  前置条件：要删除的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    //  执行删除SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    // The name is escaped the same way as in every other overload in this group.
                    cmd.CommandText = string.Format("Drop table [{0}] ", TableName.Replace("]", "]]"));
                    cmd.ExecuteNonQuery();
                    // True means the DROP ran without throwing; the index table is never touched
                    // on this path.
                    return true;
                }
                else
                {
                    //  指定的要删除的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // As in the other overloads, a failed DROP leaves its server message here and the
                // method returns false.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        //  15函数 清空表中数据，保留表结构
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool TruncateTable(char* TableNameCC)
        {
            // TRUNCATE TABLE removes every row but keeps the columns. SQL Server refuses it for a
            // table that a foreign key references, and that refusal arrives here as an exception
            // that is caught below.
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
                
                
                //  前置条件：要清空的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }

                // The existence check comes before the TRUNCATE, so a missing table gives the "Not
                // Exist" message instead of a server error.
                if (IsSQLTable_Exist(TableName))
                {
                    //  执行清空SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    // The name gets the same closing-bracket doubling as the drop statements; the
                    // extra space in the command text has no effect on SQL Server.
                    cmd.CommandText = string.Format("Truncate  table [{0}] ", TableName.Replace("]", "]]"));
                    cmd.ExecuteNonQuery();
                    // True means the TRUNCATE completed; nothing in the index table is touched.
                    return true;
                }
                else
                {
                    //  指定的要清空的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures from CC2S, IsSQLTable_Exist or the TRUNCATE are all reported through
                // this one message.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        
        
        //  16函数 清空表中数据，保留表结构
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ClearTable(char* TableNameCC)
        {
            // Runs the same checks and the same TRUNCATE statement as TruncateTable(char*), so
            // callers get the same result from either name.
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
                
                //  前置条件：要清空的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    //  执行清空SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    // Rows are removed and the table definition stays, so the table can be filled
                    // again at once.
                    cmd.CommandText = string.Format("Truncate  table [{0}] ", TableName.Replace("]", "]]"));
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    //  指定的要清空的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept, as in the other methods here.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        /// <summary>
        /// The U1 marshalling passes the bool to native callers as a single byte, 1 for true and 0
        /// for false. This overload finds the table by its position in m_Galralix_List_TableName_TI
        /// and, unlike DeleteTable(int, bool), also rejects a blank list entry.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TruncateTable(int TableIndex)
        {
            try
            {               
                //  前置条件：要清空的表必须是存在的
                if (TableIndex>=0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    // The index has already passed the 0 <= TableIndex < Count range test, so this
                    // lookup cannot go out of range.
                    string TableName = m_Galralix_List_TableName_TI[TableIndex];
                    if (TableName.Trim() == "")
                    {
                        // The ParamIndex:1 text is the same one the name overloads use, even
                        // though here the blank name comes from the list entry.
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                        return false;
                    }
                    if (IsSQLTable_Exist(TableName))
                    {
                        //  执行清空SQL语句
                        SqlCommand cmd = new SqlCommand();
                        cmd.Connection = m_Galralix_SqlConnection;
                        cmd.CommandText = string.Format("Truncate  table [{0}] ", TableName.Replace("]", "]]"));
                        // The list's name is escaped and truncated exactly as a caller-supplied
                        // name would be.
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    else
                    {
                        //  指定的要清空的表不存在
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        return false;
                    }

                }
                else
                {
                    // An index outside 0 to Count - 1 is reported with the index table's name and
                    // the index that was tried.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation
                                        + string.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }
        /// <summary>
        /// The managed-string overload: a null TableName makes Trim throw, and that exception's
        /// message is what gets stored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TruncateTable(string TableName)
        {
            try
            {
                //  前置条件：要清空的表必须是存在的
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";//  提醒一下参数位于第几个
                    return false;
                }

                // Only after the name passes the blank check is the database asked whether the
                // table exists.
                if (IsSQLTable_Exist(TableName))
                {
                    //  执行清空SQL语句
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    cmd.CommandText = string.Format("Truncate  table [{0}] ", TableName.Replace("]", "]]"));
                    // Once this call returns, every row is gone; there is no transaction to roll
                    // back.
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    //  指定的要清空的表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the existence check or the TRUNCATE ends here.
                m_Galralix_LastError = ex.Message.ToString();//  ex.ToString() 记录的是详细的信息，需要的时候记录
            }
            return false;
        }


        //  函数ID：18
        //  功能  插入一条记录到 Table Information表中
        //  参数：TableNameCC 表名
        //       ColCount 列数目
        //       ArrayColNameCCA 列名字符串数组地址
        //       ArrayColTypeIA 列类型整数数组地址
        //       ArrayNullEnabledBA 列是否可空数组地址
        //  前置条件：
        //  1.TabelInformation表必须是存在的
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool InsertDataToTableInformation(char* TableNameCC, int ColCount,
                                                 char** ArrayColNameCCA, int* ArrayColTypeIA,
                                                bool* ArrayNullEnabledBA)
        {
            // All arguments are converted before any check runs, so CC2S, CCA2AS, IA2AI and BA2AB
            // receive ColCount as given, even a value that the later ColCount < 1 test rejects.
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
                // CCA2AS receives ColCount as the number of pointers to read from ArrayColNameCCA.
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                int[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                // The native bool pointer is read as ColCount elements; each becomes "1" or "0" in
                // the stored row.
                bool []ArrayNullEnabled =BA2AB(ColCount, ArrayNullEnabledBA);
                //  前置条件：要操作的表必须是存在的
                if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
                {
                    // Because the index-table check comes first, a blank name sent while the index
                    // table is missing reports the missing table, not ParamIndex:1.
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    // A ColCount of 0 or any negative value stops here, so the loop below always
                    // runs at least once.
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    // The loop reads indexes 0 to ColCount - 1 of all three arrays, so each must
                    // hold at least ColCount items. Longer arrays pass, and their extra items are
                    // ignored.
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError ="The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length<ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    if (ArrayNullEnabled.Length<ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                        return false;
                    }
                   
                    // The three strings are built in step, one item per column, each followed by
                    // m_Galralix_Separator.
                    string ts1 = "";
                    string ts2 = "";
                    string ts3 = "";
                    // Worked example with separator "," and columns ID (not nullable) and Name
                    // (nullable): after the loop ts1 is "ID,Name," and ts3 is "0,1,". The removal
                    // below turns them into "ID,Name" and "0,1".
                    for (int i = 0; i < ColCount; ++i)
                    {              
                        //  各项之间以 m_Galralix_Separator 分隔
                        ts1 += ArrayColName[i] + m_Galralix_Separator;
                        // Each type goes through GetDataTypeValue and is formatted as text before
                        // it is joined, so ts2 holds one converted value per column, in column
                        // order.
                        ts2 += string.Format("{0}", GetDataTypeValue(ArrayColType[i])) + m_Galralix_Separator;
                        // Nullability is stored as "1" for a nullable column and "0" otherwise,
                        // one flag per column in the same order as ts1.
                        if (ArrayNullEnabled[i])
                            ts3 += "1" + m_Galralix_Separator;
                        else
                            ts3 += "0" + m_Galralix_Separator;
 
                    }
                    
                    // Trim removes surrounding whitespace from the whole joined string, which
                    // includes leading spaces of the first item and trailing spaces of the last.
                    // If m_Galralix_Separator is itself whitespace, Trim already strips the
                    // trailing separator and the EndsWith checks below find nothing to cut.
                    ts1 = ts1.Trim();
                    ts2 = ts2.Trim();
                    ts3 = ts3.Trim();
                    //去除尾部的分隔符
                    if (ts1.EndsWith(m_Galralix_Separator))
                    {
                        // Only one trailing separator is cut. A last column name that itself ends
                        // with the separator keeps that ending, so "Name," yields "ID,Name," after
                        // the cut.
                        ts1 = ts1.Substring(0, ts1.Length - m_Galralix_Separator.Length);
                    }
                    if (ts2.EndsWith(m_Galralix_Separator))
                    {
                        ts2 = ts2.Substring(0, ts2.Length - m_Galralix_Separator.Length);
                    }
                    if (ts3.EndsWith(m_Galralix_Separator))
                    {
                        ts3 = ts3.Substring(0, ts3.Length - m_Galralix_Separator.Length);
                    }
                    string MyCommandString1 = "";
                    
                    // Only the index table's name is spliced into the text, with its ']'
                    // characters doubled. The five values all travel as parameters.
                    MyCommandString1 = string.Format(
                        "INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                        m_Galralix_TableName_TabelInformation.Replace("]", "]]")
                    );
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;  
                    cmd.CommandText = MyCommandString1;       
                    // AddWithValue infers each parameter's type from its value: the strings go as
                    // nvarchar and ColCount as int.
                    cmd.Parameters.AddWithValue("@TableName", TableName);
                    cmd.Parameters.AddWithValue("@ColCount", ColCount);
                    cmd.Parameters.AddWithValue("@ColName", ts1);
                    cmd.Parameters.AddWithValue("@ColType", ts2);
                    cmd.Parameters.AddWithValue("@NullEnabled", ts3);
                    // Nothing checks for an existing row with the same TableName, so registering a
                    // table twice adds a second row unless the index table's own constraints
                    // refuse it.
                    cmd.ExecuteNonQuery();
                    // The row is already written when this runs, so a false result here can mean
                    // the insert succeeded and only the reload failed.
                    return ReloadTabelInformation();
                }
                else
                {
                    //  指定的要操作的配置表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + m_Galralix_TableName_TabelInformation;
                    // When the index table is missing, no argument is checked beyond the
                    // conversions already done.
                    return false;
                }
            }
            catch (Exception ex)
            {
                //ex.ToString() 记录的是详细的信息，需要的时候记录
                m_Galralix_LastError = ex.Message.ToString();
            }
            // Reached only from the catch; the inserted row, if any, is not removed on failure.
            return false;

        }
        //19.函数ID：19
        //功能 向表索引表中插入一条记录，列类型以 IxroLio_DataType 数组给出
        //前置条件
        /// 1.表必须是存在的
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool InsertDataToTableInformation(char* TableNameCC, int ColCount,
                                                  char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA,
                                                 bool* ArrayNullEnabledBA)
        {
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);               
                // This overload takes column types as IxroLio_DataType values and maps them
                // through the GetDataTypeValue overload for that type. Otherwise it follows the
                // same steps and checks as the int-typed version.
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                // DTA2ADT reads ColCount values of IxroLio_DataType from the native pointer; later
                // checks still compare its length with ColCount.
                IxroLio_DataType[] ArrayColType = DTA2ADT(ColCount, ArrayColTypeDTA);
                bool[] ArrayNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                //  前置条件：要操作的表必须是存在的
                if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
                {
                    // The blank-name check follows the index-table check, as in the int-typed
                    // overload.
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    // Rejecting ColCount < 1 guarantees at least one item in each joined string.
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    if (ArrayNullEnabled.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                        return false;
                    }
                    string ts1 = "";
                    string ts2 = "";
                    string ts3 = "";
                    for (int i = 0; i < ColCount; ++i)
                    {                        
                        //  各项之间以 m_Galralix_Separator 分隔
                        ts1 += ArrayColName[i] + m_Galralix_Separator;
                        // Here GetDataTypeValue is given an IxroLio_DataType, so the overload for
                        // that type decides the text stored for each column.
                        ts2 += string.Format("{0}", GetDataTypeValue(ArrayColType[i])) + m_Galralix_Separator;
                        if (ArrayNullEnabled[i])
                            ts3 += "1" + m_Galralix_Separator;
                        else
                            ts3 += "0" + m_Galralix_Separator;    
                    }
                   
                    ts1 = ts1.Trim();
                    ts2 = ts2.Trim();
                    ts3 = ts3.Trim();
                    //去除尾部的分隔符
                    if (ts1.EndsWith(m_Galralix_Separator))
                    {
                        // After the cut, the strings hold exactly ColCount items joined by
                        // ColCount - 1 separators, unless a name or value contains the separator
                        // itself.
                        ts1 = ts1.Substring(0, ts1.Length - m_Galralix_Separator.Length);
                    }
                    if (ts2.EndsWith(m_Galralix_Separator))
                    {
                        ts2 = ts2.Substring(0, ts2.Length - m_Galralix_Separator.Length);
                    }
                    if (ts3.EndsWith(m_Galralix_Separator))
                    {
                        ts3 = ts3.Substring(0, ts3.Length - m_Galralix_Separator.Length);
                    }
                    string MyCommandString1 = "";
                    MyCommandString1 = string.Format(
                    "INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                        m_Galralix_TableName_TabelInformation.Replace("]", "]]")
                    );
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    cmd.CommandText = MyCommandString1;
                    cmd.Parameters.AddWithValue("@TableName", TableName);
                    cmd.Parameters.AddWithValue("@ColCount", ColCount);
                    cmd.Parameters.AddWithValue("@ColName", ts1);
                    cmd.Parameters.AddWithValue("@ColType", ts2);
                    cmd.Parameters.AddWithValue("@NullEnabled", ts3);
                    // The row is committed on its own before the reload, with no transaction
                    // around the two steps.
                    cmd.ExecuteNonQuery();
                    // The method's result is the reload's result, not the insert's.
                    return ReloadTabelInformation();
                }
                else
                {
                    //  指定的要操作的配置表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + m_Galralix_TableName_TabelInformation;
                    return false;
                }
            }
            catch (Exception ex)
            {
                //ex.ToString() 记录的是详细的信息，需要的时候记录
                m_Galralix_LastError = ex.Message.ToString();
            }
            // Reached only after an exception; m_Galralix_LastError holds its message.
            return false;

        }
        //20
        //功能 向表索引表中插入一条记录
        //前置条件
        /// 1.表必须是存在的
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool InsertRecordToTableInformation(char* TableNameCC, int ColCount,
                                                  char** ArrayColNameCCA, int* ArrayColTypeIA,
                                                 bool* ArrayNullEnabledBA)
        {
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
                // This variant converts strings with CC2S and CCA2AS, as the other
                // overloads do. The checks, joining and INSERT match the
                // InsertDataToTableInformation overloads.
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                // IA2AI reads ColCount ints, which are mapped per column through GetDataTypeValue
                // below.
                int[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                // Nullability flags are read for the same ColCount columns.
                bool[] ArrayNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                //  前置条件：要操作的表必须是存在的
                if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
                {
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    if (ArrayNullEnabled.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                        return false;
                    }
                    string ts1 = "";
                    string ts2 = "";
                    string ts3 = "";
                    for (int i = 0; i < ColCount; ++i)
                    {
                        //  各项之间以 m_Galralix_Separator 分隔
                        ts1 += ArrayColName[i] + m_Galralix_Separator;
                        // Same joining rule as before: one value per column, each followed by the
                        // separator until the trailing one is removed.
                        ts2 += string.Format("{0}", GetDataTypeValue(ArrayColType[i])) + m_Galralix_Separator;
                        if (ArrayNullEnabled[i])
                            ts3 += "1" + m_Galralix_Separator;
                        else
                            ts3 += "0" + m_Galralix_Separator;
                    }

                    ts1 = ts1.Trim();
                    ts2 = ts2.Trim();
                    ts3 = ts3.Trim();
                    //去除尾部的分隔符
                    if (ts1.EndsWith(m_Galralix_Separator))
                    {
                        ts1 = ts1.Substring(0, ts1.Length - m_Galralix_Separator.Length);
                    }
                    if (ts2.EndsWith(m_Galralix_Separator))
                    {
                        ts2 = ts2.Substring(0, ts2.Length - m_Galralix_Separator.Length);
                    }
                    if (ts3.EndsWith(m_Galralix_Separator))
                    {
                        ts3 = ts3.Substring(0, ts3.Length - m_Galralix_Separator.Length);
                    }
                    string MyCommandString1 = "";
           
                    MyCommandString1 = string.Format(
                            "INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                            m_Galralix_TableName_TabelInformation.Replace("]", "]]")
                    );

                    // The command uses the shared connection, which must already be open for
                    // ExecuteNonQuery to succeed.
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    cmd.CommandText = MyCommandString1;
                    cmd.Parameters.AddWithValue("@TableName", TableName);
                    cmd.Parameters.AddWithValue("@ColCount", ColCount);
                    cmd.Parameters.AddWithValue("@ColName", ts1);
                    cmd.Parameters.AddWithValue("@ColType", ts2);
                    cmd.Parameters.AddWithValue("@NullEnabled", ts3);
                    cmd.ExecuteNonQuery();                  
                    // A false result can follow a successful insert if ReloadTabelInformation
                    // fails, so callers should read m_Galralix_LastError before retrying, or they
                    // may add a duplicate row.
                    return ReloadTabelInformation();
                }
                else
                {
                    //  指定的要操作的配置表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + m_Galralix_TableName_TabelInformation;
                    return false;
                }
            }
            catch (Exception ex)
            {
                //ex.ToString() 记录的是详细的信息，需要的时候记录
                m_Galralix_LastError = ex.Message.ToString();
            }
            return false;

        }
        //21
        //功能 向表索引表中插入一条记录，列类型以 IxroLio_DataType 数组给出
        //前置条件
        /// 1.表必须是存在的
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool InsertRecordToTableInformation(char* TableNameCC, int ColCount,
                                                  char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA,
                                                 bool* ArrayNullEnabledBA)
        {
            try
            {
                //  将各个非托管类型CC转换为托管类型
                string TableName = CC2S(TableNameCC);
                // This uses the same conversion helpers as the int-typed
                // InsertRecordToTableInformation, with types read as IxroLio_DataType.
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                // Column types arrive as IxroLio_DataType values and keep that type up to the
                // GetDataTypeValue call in the loop.
                IxroLio_DataType[] ArrayColType = DTA2ADT(ColCount, ArrayColTypeDTA);
                bool[] ArrayNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                //  前置条件：要操作的表必须是存在的
                if (IsSQLTable_Exist(m_Galralix_TableName_TabelInformation))
                {
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Cannot Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    if (ColCount < 1)
                    {
                        m_Galralix_LastError = "The Column Count Cannot Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (ArrayColName.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColType.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                        return false;
                    }
                    if (ArrayNullEnabled.Length < ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                        return false;
                    }
                    string ts1 = "";
                    string ts2 = "";
                    string ts3 = "";
                    for (int i = 0; i < ColCount; ++i)
                    {
                        //  各项之间以 m_Galralix_Separator 分隔
                        ts1 += ArrayColName[i] + m_Galralix_Separator;
                        // Each column's type text is taken from the IxroLio_DataType overload of
                        // GetDataTypeValue.
                        ts2 += string.Format("{0}", GetDataTypeValue(ArrayColType[i])) + m_Galralix_Separator;
                        if (ArrayNullEnabled[i])
                            ts3 += "1" + m_Galralix_Separator;
                        else
                            ts3 += "0" + m_Galralix_Separator;
                    }

                    // Trimming happens before the separator cut, so whitespace around the whole
                    // joined string never reaches the stored row.
                    ts1 = ts1.Trim();
                    ts2 = ts2.Trim();
                    ts3 = ts3.Trim();
                    //去除尾部的分隔符
                    if (ts1.EndsWith(m_Galralix_Separator))
                    {
                        ts1 = ts1.Substring(0, ts1.Length - m_Galralix_Separator.Length);
                    }
                    if (ts2.EndsWith(m_Galralix_Separator))
                    {
                        ts2 = ts2.Substring(0, ts2.Length - m_Galralix_Separator.Length);
                    }
                    if (ts3.EndsWith(m_Galralix_Separator))
                    {
                        ts3 = ts3.Substring(0, ts3.Length - m_Galralix_Separator.Length);
                    }
                    string MyCommandString1 = "";
                    // The INSERT text matches the other three registration methods, so all four
                    // write rows of the same shape.
                    MyCommandString1 = string.Format(
                            "INSERT INTO [{0}] (TableName, ColCount,ColName,ColType,NullEnabled) VALUES (@TableName,@ColCount,@ColName,@ColType,@NullEnabled);",
                            m_Galralix_TableName_TabelInformation.Replace("]", "]]")
                    );
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = m_Galralix_SqlConnection;
                    cmd.CommandText = MyCommandString1;
                    cmd.Parameters.AddWithValue("@TableName", TableName);
                    cmd.Parameters.AddWithValue("@ColCount", ColCount);
                    cmd.Parameters.AddWithValue("@ColName", ts1);
                    cmd.Parameters.AddWithValue("@ColType", ts2);
                    cmd.Parameters.AddWithValue("@NullEnabled", ts3);
                    cmd.ExecuteNonQuery();
                    // As in the other insert methods, the stored row stays in place even when the
                    // reload reports failure.
                    return ReloadTabelInformation();
                }
                else
                {
                    //  指定的要操作的配置表不存在
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + m_Galralix_TableName_TabelInformation;
                    return false;
                }
            }
            catch (Exception ex)
            {
                //ex.ToString() 记录的是详细的信息，需要的时候记录
                m_Galralix_LastError = ex.Message.ToString();
            }
            // Reached only from the catch; its message is the only trace of the failure.
            return false;

        }
        #endregion  //  功能函数 功能函数 功能函数 功能函数

    }
}
