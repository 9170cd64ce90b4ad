/*
 * Runs SELECT queries against one table for native callers, who pass table names, column lists and
 * values as raw pointers, and returns either an open SqlDataReader or a filled DataTable. Each
 * overload first turns its pointer arguments into managed strings and arrays, then validates them,
 * and only then calls IsSQLTable_Exist before running a command on the shared
 * m_Galralix_SqlConnection. The index-based overloads use one position to read both
 * m_Galralix_List_TableName_TI and m_Galralix_List_TableInformation, so those two lists must stay
 * in the same order. WHERE text comes from the GetSQLStr_Condition overloads, except in the ID
 * lookup and the raw-SQL form. Failures are reported by storing a message in m_Galralix_LastError
 * and returning false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        /// <summary>
        /// 根据传递的索引和逻辑条件查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Int32 TableIndex, Int32 ColCount, Int32* ArrayColIndexIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref SqlDataReader SqlDataReaderParam)
        {
            // Resolves the table by its position in the configured list rather than by name. With
            // three configured tables, TableIndex 3 or -1 goes to the final else branch, and the
            // rejected index is recorded in m_Galralix_LastError.
            try
            {
                if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
                {
                    String TableNameStr = m_Galralix_List_TableName_TI[TableIndex];
                    // ColCount sets how many entries IA2AI and CCA2AS read from the native
                    // pointers. Those pointers are read only after TableIndex has passed the range
                    // check.
                    int[] ArrayColIndexStr = this.IA2AI(ColCount, ArrayColIndexIA);
                    String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);
                    // Trim makes a name made only of spaces count as empty. ParamIndex:1 in the
                    // message points at the table argument.
                    if (TableNameStr.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }

                    // The same position is used in m_Galralix_List_TableInformation, so that list
                    // must hold this table's configuration entry at this index.
                    int Getindex = TableIndex;
                    // Each column index must be below the table's configured m_ColCount. With
                    // m_ColCount 5 and indices {1, 5}, the loop stops at i = 1 and records
                    // ErrorValueIndex:1.
                    for (int i = 0; i < ArrayColIndexStr.Length; i++)       //检测错误
                    {
                        if (ArrayColIndexStr[i] >= m_Galralix_List_TableInformation[Getindex].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + String.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }
                    // This check runs after the range loop. A call that has both an out-of-range
                    // index and mismatched array lengths therefore reports ParamIndex:2, not
                    // ParamIndex:3.
                    if (ArrayColIndexStr.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }

                    // Rejects more column entries than the table has columns, even when every
                    // index is in range. That can happen only with repeated indices, such as six
                    // entries on a five-column table.
                    if (ArrayColIndexStr.Length > m_Galralix_List_TableInformation[Getindex].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    // IsSQLTable_Exist is reached only after every local check passes, so a
                    // malformed call returns before it.
                    if (this.IsSQLTable_Exist(TableNameStr))
                    {
                        // Each call creates its own command on the shared connection field.
                        // Nothing here opens the connection, so it must already be open. Otherwise
                        // ExecuteReader throws, and the catch records the message.
                        SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                        m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                        String str_Galralix_SqlCommandStr;
                        // Square brackets keep a table name that has spaces or reserved words as
                        // one identifier. The trailing space separates it from the condition text
                        // appended next.
                        str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                        // GetSQLStr_Condition receives this table's configuration entry together
                        // with the checked indices and values. IsAddCondition is passed through
                        // unchanged.
                        str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(this.m_Galralix_List_TableInformation[Getindex], ArrayColIndexStr, ArrayDataStr, IsAddCondition);

                        m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                        // The reader is returned open and the caller owns it. The caller must
                        // close it before another command runs on the same connection, unless
                        // multiple active result sets are enabled. Closing it does not close the
                        // connection.
                        SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                        return true;
                    }
                    else
                    {
                        // Only this branch and the catch set SqlDataReaderParam to null. The
                        // validation returns above leave whatever reference the caller passed in.
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                        SqlDataReaderParam = null;
                        return false;
                    }
                }
                else
                {
                    // The message names the configuration source held in
                    // m_Galralix_TableName_TabelInformation and the rejected index.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + String.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, whether from the helpers, the connection or the SQL text, is
                // reduced to its message; its type and stack trace are not kept.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Int32* ArrayColIndexIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref SqlDataReader SqlDataReaderParam)
        {
            // Works like the index overload, except the table is found by name. The name must
            // appear in the configured list and must also pass the database existence check.
            try
            {
                // All three conversions run before any check. Bad pointers therefore fail here,
                // and the failure lands in the catch rather than in a validation message.
                String TableNameStr = this.CC2S(TableNameCC);
                int[] ArrayColIndexStr = this.IA2AI(ColCount, ArrayColIndexIA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                // IndexOf looks for the name exactly as passed, without trimming. A name with a
                // leading space passes the empty check above but is reported as not configured
                // unless the list holds that exact string.
                int Getindex = this.m_Galralix_List_TableName_TI.IndexOf(TableNameStr);
                if (Getindex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + TableNameStr;
                    return false;
                }

                // From here on, the checks match the index overload, and so does the order that
                // decides which ParamIndex is reported.
                for (int i = 0; i < ArrayColIndexStr.Length; i++)       //检测错误
                {
                    if (ArrayColIndexStr[i] >= m_Galralix_List_TableInformation[Getindex].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + String.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }
                if (ArrayColIndexStr.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }

                // Rejects only repeated indices, because the loop above has already bounded each
                // index below m_ColCount.
                if (ArrayColIndexStr.Length > m_Galralix_List_TableInformation[Getindex].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The configuration entry found by name drives the condition text, just as the
                    // index does in the other overload.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(this.m_Galralix_List_TableInformation[Getindex], ArrayColIndexStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The caller takes ownership of this open reader and must close it before
                    // reusing the connection.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    // Also reached when the name is configured but IsSQLTable_Exist reports the
                    // table missing in the database.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // As in every overload, SqlDataReaderParam is set to null here, so the caller
                // should test the return value before touching the reader.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和ID查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 DataID, ref SqlDataReader SqlDataReaderParam)
        {
            // Uses no configuration at all. Any table that IsSQLTable_Exist accepts can be
            // queried, and that table must have a column named ID or the server rejects the
            // statement.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The integer is formatted straight into the text. For example, DataID 42 on
                    // table Orders gives SELECT * FROM [Orders] WHERE ID=42; and an ID with no
                    // matching row still returns true with an empty reader.
                    str_Galralix_SqlCommandStr += String.Format("WHERE ID={0};", DataID);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // An open reader goes back to the caller, who must close it.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    // The reader argument is set to null on this path so no stale reference
                    // survives.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions, such as a missing ID column, surface only through
                // m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据，可传递多个键值
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Char** ArrayColNameCCA, Int32* ArrayColTypeIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref SqlDataReader SqlDataReaderParam)
        {
            // Columns are given by name, with a type code per column, so the configuration lists
            // and m_ColCount are not consulted. Only the three array lengths are checked against
            // each other.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                // All three arrays are built with the same ColCount.
                String[] ArrayColNameStr = this.CCA2AS(ColCount, ArrayColNameCCA);
                int[] ArrayColTypeStr = this.IA2AI(ColCount, ArrayColTypeIA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                {
                    // This bare block only scopes Len and Len2. Unlike the index-based overloads,
                    // which let empty arrays through, zero columns are rejected here with
                    // ParamIndex:2.
                    Int32 Len = ArrayColNameStr.Length;
                    if (Len == 0)
                    {
                        m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    else
                    {
                        Int32 Len2 = Len;
                        // The name array's length is the reference. ParamIndex:3 points at the
                        // type codes, and ParamIndex:4 at the values.
                        if (ArrayColTypeStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        if (ArrayDataStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            return false;
                        }
                    }
                }
                // Column names are not checked before this point. A name the table lacks is caught
                // only when the server runs the statement, and then ends in the catch.
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The int[] type codes select the GetSQLStr_Condition overload that takes
                    // integer types.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ArrayColNameStr, ArrayColTypeStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The open reader now belongs to the caller.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    // Failure paths after validation clear the reader argument; the earlier
                    // returns leave it as passed.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // The exception message replaces any earlier content of m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据，可传递多个键值
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref SqlDataReader SqlDataReaderParam)
        {
            // Same steps as the integer-type overload, except the per-column types arrive as
            // IxroLio_DataType values. DTA2ADT reads them, and they go to the matching
            // GetSQLStr_Condition overload.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String[] ArrayColNameStr = this.CCA2AS(ColCount, ArrayColNameCCA);
                IxroLio_DataType[] ArrayColTypeStr = this.DTA2ADT(ColCount, ArrayColTypeDTA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                {
                    // Zero columns are rejected here too, before the length comparison.
                    Int32 Len = ArrayColNameStr.Length;
                    if (Len == 0)
                    {
                        m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    else
                    {
                        Int32 Len2 = Len;
                        // The same ParamIndex numbering as the integer-type form: 3 for types, 4
                        // for values.
                        if (ArrayColTypeStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        if (ArrayDataStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            return false;
                        }
                    }
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // Passing IxroLio_DataType[] rather than int[] selects a different
                    // GetSQLStr_Condition overload.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ArrayColNameStr, ArrayColTypeStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The caller owns the returned open reader.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Failure leaves m_Galralix_LastError holding only the exception text.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和键值数据查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Char* ColNameCC, Int32 ColType, Char* ColDataStrCC, ref SqlDataReader SqlDataReaderParam)
        {
            // Single-column form with an integer type code. Only the table name is validated; an
            // empty column name or value goes straight to GetSQLStr_Condition and the server.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String ColNameStr = this.CC2S(ColNameCC);
                String ColDataStr = this.CC2S(ColDataStrCC);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The three-argument GetSQLStr_Condition builds the condition from one column,
                    // its type code and its value.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ColNameStr, ColType, ColDataStr);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // As with the other reader overloads, the caller must close this reader.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    // The reader argument is cleared only on this path and in the catch.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }
        /// <summary>
        /// 根据传递的表名和键值数据查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Char* ColNameCC, IxroLio_DataType ColType, Char* ColDataStrCC, ref SqlDataReader SqlDataReaderParam)
        {
            // Same as the previous single-column form, except the type arrives as an
            // IxroLio_DataType value, which selects another GetSQLStr_Condition overload.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String ColNameStr = this.CC2S(ColNameCC);
                String ColDataStr = this.CC2S(ColDataStrCC);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The overload chosen here depends on the static type of ColType.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ColNameStr, ColType, ColDataStr);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The returned reader stays open until the caller closes it.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Conversion or SQL errors are reported through m_Galralix_LastError only.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }
        /// <summary>
        /// 根据传递的表名和SQL语句查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Char* SQLStrCC, ref SqlDataReader SqlDataReaderParam)
        {
            // The table name only gates execution through the existence check. SQLStr runs exactly
            // as given, and nothing ties it to TableNameStr.
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String SQLStr = this.CC2S(SQLStrCC);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;
                    // SQLStr is not checked for emptiness here. If it is empty, ExecuteReader
                    // throws, and the catch records the message.
                    m_Galralix_SqlCommand.CommandText = SQLStr;

                    // Whatever result set SQLStr produces is handed to the caller as an open
                    // reader.
                    SqlDataReaderParam = m_Galralix_SqlCommand.ExecuteReader();
                    return true;
                }
                else
                {
                    // A missing table stops execution even though the supplied SQL might not
                    // mention that table.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from the supplied SQL end up here as their message only.
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// 根据传递的索引和逻辑条件查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Int32 TableIndex, Int32 ColCount, Int32* ArrayColIndexIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref DataTable DataTableParam)
        {
            // Assigned before the try, so the caller always receives a table object. On every
            // false return it is empty, never null, unlike the reader argument in the overloads
            // above.
            DataTableParam = new DataTable();
            try
            {
                // Validation and its order are the same as in the reader overload that takes a
                // table index.
                if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
                {
                    String TableNameStr = m_Galralix_List_TableName_TI[TableIndex];
                    int[] ArrayColIndexStr = this.IA2AI(ColCount, ArrayColIndexIA);
                    String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);
                    if (TableNameStr.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }

                    int Getindex = TableIndex;
                    for (int i = 0; i < ArrayColIndexStr.Length; i++)       //检测错误
                    {
                        // With m_ColCount 5, an index of 5 or more fails here, and its position in
                        // the array is reported.
                        if (ArrayColIndexStr[i] >= m_Galralix_List_TableInformation[Getindex].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + String.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }
                    if (ArrayColIndexStr.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }

                    // Catches repeated indices that outnumber the table's columns.
                    if (ArrayColIndexStr.Length > m_Galralix_List_TableInformation[Getindex].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (this.IsSQLTable_Exist(TableNameStr))
                    {
                        SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                        m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                        String str_Galralix_SqlCommandStr;
                        str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                        // The condition comes from the configuration entry at the same position as
                        // the name.
                        str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(this.m_Galralix_List_TableInformation[Getindex], ArrayColIndexStr, ArrayDataStr, IsAddCondition);

                        m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                        // The statement reaches the server twice: once through ExecuteNonQuery,
                        // whose result is not used, and again when Fill runs the adapter's
                        // SelectCommand.
                        m_Galralix_SqlCommand.ExecuteNonQuery();
                        SqlDataAdapter da = new SqlDataAdapter(m_Galralix_SqlCommand);
                        // Fill reads every row into DataTableParam and leaves the connection as it
                        // found it, so no reader stays open on it afterwards.
                        da.Fill(DataTableParam);
                        return true;
                    }
                    else
                    {
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                        // DataTableParam stays the empty table created at entry.
                        return false;
                    }
                }
                else
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + String.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // An exception during Fill can leave DataTableParam with whatever rows were loaded
                // before it failed.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Int32* ArrayColIndexIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref DataTable DataTableParam)
        {
            // An empty table is assigned up front, so every false return hands back an empty
            // table.
            DataTableParam = new DataTable();
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                int[] ArrayColIndexStr = this.IA2AI(ColCount, ArrayColIndexIA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                // Exact, untrimmed name match against the configured list, as in the reader
                // overload that takes a name.
                int Getindex = this.m_Galralix_List_TableName_TI.IndexOf(TableNameStr);
                if (Getindex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + TableNameStr;
                    return false;
                }

                // The column-index checks and their ParamIndex numbering match the reader
                // overload.
                for (int i = 0; i < ArrayColIndexStr.Length; i++)       //检测错误
                {
                    if (ArrayColIndexStr[i] >= m_Galralix_List_TableInformation[Getindex].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + String.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }
                if (ArrayColIndexStr.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }

                // More entries than columns is possible only with repeated indices at this point.
                if (ArrayColIndexStr.Length > m_Galralix_List_TableInformation[Getindex].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The configuration entry found by name drives the condition text.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(this.m_Galralix_List_TableInformation[Getindex], ArrayColIndexStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The SELECT runs once here and again inside Fill.
                    m_Galralix_SqlCommand.ExecuteNonQuery();
                    SqlDataAdapter da = new SqlDataAdapter(m_Galralix_SqlCommand);
                    // Rows land in the table created at entry; the caller gets the table object
                    // assigned at the top of the method.
                    da.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    // The caller's table remains empty on this path.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // The message alone is kept; DataTableParam may be empty or partly filled.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和ID查询数据
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 DataID, ref DataTable DataTableParam)
        {
            // Starts from an empty table so that a false return never yields null.
            DataTableParam = new DataTable();
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // For example, DataID 7 on table Parts produces SELECT * FROM [Parts] WHERE
                    // ID=7; and no match gives an empty table with a true result.
                    str_Galralix_SqlCommandStr += String.Format("WHERE ID={0};", DataID);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The ID query is sent once here and again by Fill.
                    m_Galralix_SqlCommand.ExecuteNonQuery();
                    SqlDataAdapter da = new SqlDataAdapter(m_Galralix_SqlCommand);
                    // Fill loads the rows and leaves no reader open on the shared connection.
                    da.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    // DataTableParam stays empty when the table is missing.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Errors such as a missing ID column are reported only through
                // m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据，可传递多个键值
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Char** ArrayColNameCCA, Int32* ArrayColTypeIA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref DataTable DataTableParam)
        {
            // An empty table is assigned first, so every early return leaves the caller an empty
            // result.
            DataTableParam = new DataTable();
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String[] ArrayColNameStr = this.CCA2AS(ColCount, ArrayColNameCCA);
                int[] ArrayColTypeStr = this.IA2AI(ColCount, ArrayColTypeIA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                {
                    Int32 Len = ArrayColNameStr.Length;
                    // Zero columns are rejected with ParamIndex:2 before the lengths are compared.
                    if (Len == 0)
                    {
                        m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    else
                    {
                        Int32 Len2 = Len;
                        // The type-code and value arrays must each match the number of column
                        // names.
                        if (ArrayColTypeStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        if (ArrayDataStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            return false;
                        }
                    }
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // Integer type codes select the matching GetSQLStr_Condition overload.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ArrayColNameStr, ArrayColTypeStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // This execution's result is not used; the adapter below runs the statement
                    // again.
                    m_Galralix_SqlCommand.ExecuteNonQuery();
                    SqlDataAdapter da = new SqlDataAdapter(m_Galralix_SqlCommand);
                    // Rows from the second execution fill DataTableParam.
                    da.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    // DataTableParam remains empty on this path.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure returns false, with the exception message as the only detail.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 根据传递的表名和逻辑条件查询数据，可传递多个键值
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool QueryData(Char* TableNameCC, Int32 ColCount, Char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA, Char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] Boolean IsAddCondition, ref DataTable DataTableParam)
        {
            // Same flow as the integer-type DataTable overload; only the type representation
            // differs.
            DataTableParam = new DataTable();
            try
            {
                String TableNameStr = this.CC2S(TableNameCC);
                String[] ArrayColNameStr = this.CCA2AS(ColCount, ArrayColNameCCA);
                // DTA2ADT reads ColCount IxroLio_DataType values from the native pointer.
                IxroLio_DataType[] ArrayColTypeStr = this.DTA2ADT(ColCount, ArrayColTypeDTA);
                String[] ArrayDataStr = this.CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableNameStr.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                {
                    Int32 Len = ArrayColNameStr.Length;
                    // An empty column list is rejected before any database access.
                    if (Len == 0)
                    {
                        m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                        return false;
                    }
                    else
                    {
                        Int32 Len2 = Len;
                        // ParamIndex:3 points at the type array and ParamIndex:4 at the values,
                        // matching the reader overloads.
                        if (ArrayColTypeStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        if (ArrayDataStr.Length != Len2)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            return false;
                        }
                    }
                }
                if (this.IsSQLTable_Exist(TableNameStr))
                {
                    SqlCommand m_Galralix_SqlCommand = new SqlCommand();
                    m_Galralix_SqlCommand.Connection = this.m_Galralix_SqlConnection;

                    String str_Galralix_SqlCommandStr;
                    str_Galralix_SqlCommandStr = String.Format("SELECT * FROM [{0}] ", TableNameStr);
                    // The IxroLio_DataType[] array selects its own GetSQLStr_Condition overload.
                    str_Galralix_SqlCommandStr += this.GetSQLStr_Condition(ArrayColNameStr, ArrayColTypeStr, ArrayDataStr, IsAddCondition);

                    m_Galralix_SqlCommand.CommandText = str_Galralix_SqlCommandStr;

                    // The query runs here and again in Fill, which supplies the rows.
                    m_Galralix_SqlCommand.ExecuteNonQuery();
                    SqlDataAdapter da = new SqlDataAdapter(m_Galralix_SqlCommand);
                    // After Fill, DataTableParam holds every returned row and no reader is left
                    // open.
                    da.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    // The caller's empty table is left untouched when the table is missing.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableNameStr;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // On exception, DataTableParam may be partly filled; the caller should rely only
                // on the return value.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }
    }
}
