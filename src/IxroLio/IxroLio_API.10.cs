/*
 * Runs read-only queries against the SQL Server connection held in m_Galralix_SqlConnection and
 * returns rows either as a freshly filled DataTable or as an open SqlDataReader. Every method
 * first turns its native pointer arguments into managed strings or arrays, rejects a blank table
 * name and confirms the table exists through IsSQLTable_Exist. It then builds "SELECT * FROM
 * [name] " plus a condition suffix from a GetSQLStr_Condition overload or a "WHERE ID=n" clause,
 * or runs the caller's own SQL text. The index- and name-based variants also check the requested
 * column indexes against m_Galralix_List_TableInformation, which is read at the same position as
 * m_Galralix_List_TableName_TI, so the two lists must stay aligned. Exceptions are not passed on:
 * every failure stores a message in m_Galralix_LastError and returns false. The reader variants
 * leave the returned reader open on the shared connection, so the caller owns it and must close
 * it.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;

namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        #region 查询... 1

        //C#中，返回值形参类型必须与使用时传入的参数类型一致，故在数据库查询方法中，用DataTable作参数值类型来封装查询结果;
        //返回值类型： bool

        // 参数：
        // TableName   表名，参数类型：char */const char */System.String^/string
        // ColName   列名，参数类型：char */const char */System.String^/string
        // ColType   列类型，参数类型：int();
        // ColDataStr  值串，参数类型：char */const char */System.String^/string
        // DataTableParam  结果表，参数类型：ref System.Data.DataTable()

        public unsafe bool QueryData(char* TableNameCC, char* ColNameCC, int ColType, char* ColDataStrCC, ref DataTable DataTableParam)
        {
            // The table is replaced before anything else, so on every false return the caller
            // holds an empty DataTable rather than the object it passed in or null.
            DataTableParam = new DataTable();
            try
            {
                string TableName = CC2S(TableNameCC);
                string ColName = CC2S(ColNameCC);
                string ColDataStr = CC2S(ColDataStrCC);

                // A name made only of spaces counts as empty; the "ParamIndex:1" suffix tells the
                // caller which argument was rejected, and the same message format is reused by
                // every method below.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // The existence check runs before any SQL is built, so a missing table is reported
                // as "The Table Is Not Exist!" with its name rather than as a server error.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    // The name is placed inside square brackets and a trailing space is kept so
                    // the condition text appended next starts as a separate token.
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    // This is the int-typed overload of GetSQLStr_Condition; the text it returns
                    // is appended directly after the FROM clause.
                    SqlString += GetSQLStr_Condition(ColName, ColType, ColDataStr);
                    sqlCom.CommandText = SqlString;
                    sqlCom.ExecuteNonQuery();

                    // The adapter reuses the same command, and Fill adds the result columns and
                    // rows into DataTableParam.
                    SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                    sqlDA.Fill(DataTableParam);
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
                // Any exception from conversion, the existence check or the server ends up here,
                // so a connection or SQL error also comes back as false with its message kept in
                // m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Same flow as the overload above; the only difference is that ColType is an
        /// IxroLio_DataType, so the IxroLio_DataType overload of GetSQLStr_Condition builds the
        /// condition.
        /// </summary>
        public unsafe bool QueryData(char* TableNameCC, char* ColNameCC, IxroLio_DataType ColType, char* ColDataStrCC, ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                string TableName = CC2S(TableNameCC);
                string ColName = CC2S(ColNameCC);
                string ColDataStr = CC2S(ColDataStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(ColName, ColType, ColDataStr);
                    sqlCom.CommandText = SqlString;
                    sqlCom.ExecuteNonQuery();

                    SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                    sqlDA.Fill(DataTableParam);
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

        //注意参数传递过程中的参数类型～
        public unsafe bool QueryData(char* TableNameCC, char* SQLStrCC, ref DataTable DataTableParam)
        {
            // In this overload the table name serves only for the blank and existence checks; the
            // rows come from SQLStr as written.
            DataTableParam = new DataTable();
            try
            {
                string TableName = CC2S(TableNameCC);
                string SQLStr = CC2S(SQLStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    // The caller's text becomes the whole command, with no SELECT prefix or
                    // condition added, so it need not refer to TableName at all and must be
                    // complete SQL on its own.
                    sqlCom.CommandText = SQLStr;

                    SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                    sqlDA.Fill(DataTableParam);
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
        #endregion

        #region ... 2
        /// <summary>
        /// Selects the table by its position in m_Galralix_List_TableName_TI and returns an open
        /// reader; ColCount gives the length of both native arrays, and IsAddCondition is passed
        /// straight to GetSQLStr_Condition.
        /// </summary>
        public unsafe bool QueryDataReader_ByTableIndex(int TableIndex, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                // The position is checked against the name list before it is used, so an index of
                // -1 or one equal to Count fails with the configuration message instead of
                // throwing.
                if (TableIndex >= 0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    string TableName = m_Galralix_List_TableName_TI[TableIndex];
                    // Both native arrays are read with the same ColCount, so the caller must
                    // supply at least that many entries in each.
                    int[] ArrayColIndex = IA2AI(ColCount, ArrayColIndexIA);
                    string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                    // Because of this early return, and the other validation failures before the
                    // query runs, SqlDataReaderParam is left as the caller passed it; only the
                    // missing-table and exception paths set it to null.
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    //索引 
                    int Index = TableIndex;

                    // Each column index must be below the m_ColCount recorded for the table. With
                    // m_ColCount 5 and indexes {0, 3, 5}, the loop stops at i = 2 and the error
                    // ends with "ErrorValueIndex:2". This check runs before the length checks, so
                    // an out-of-range index is reported first.
                    for (int i = 0; i < ArrayColIndex.Length; i++)
                    {
                        if (ArrayColIndex[i] >= m_Galralix_List_TableInformation[Index].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" +
                                                string.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }
                    // The index and value arrays are paired position by position when the
                    // condition is built, so the two lengths must match.
                    if (ArrayColIndex.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    // This rejects more entries than the table has columns even when each index is
                    // in range. With m_ColCount 5 and six indexes {0,0,0,0,0,0}, the loop above
                    // passes and this check fails with "ParamIndex:2".
                    if (ArrayColIndex.Length > m_Galralix_List_TableInformation[Index].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }

                    // The existence check is still made for a configured name, because the
                    // configuration list and the database can disagree.
                    if (IsSQLTable_Exist(TableName))
                    {
                        SqlCommand sqlCom = new SqlCommand();
                        sqlCom.Connection = m_Galralix_SqlConnection;
                        string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                        // This overload receives the table's information entry together with the
                        // column indexes and values. IsAddCondition is passed through unchanged,
                        // so how it affects the clause is decided there.
                        SqlString += GetSQLStr_Condition(m_Galralix_List_TableInformation[Index], ArrayColIndex,
                                                         ArrayDataStr, IsAddCondition);
                        sqlCom.CommandText = SqlString;
                        // ExecuteReader needs an open connection; if m_Galralix_SqlConnection is
                        // closed, the exception is caught below and false is returned.
                        SqlDataReaderParam = sqlCom.ExecuteReader();
                        return true;
                    }
                    else
                    {
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        // The reader is cleared here so the caller does not keep a reader from an
                        // earlier call after a missing-table failure.
                        SqlDataReaderParam = null;
                        return false;
                    }
                }
                else
                {
                    // The message names the configuration table held in
                    // m_Galralix_TableName_TabelInformation and the index that had no entry there.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation +
                                        string.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Same checks and query as QueryDataReader_ByTableIndex, except that the table is found by
        /// looking up its name in m_Galralix_List_TableName_TI instead of being given by position.
        /// </summary>
        public unsafe bool QueryDataReader_ByTableName(char* TableNameCC, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                int[] ArrayColIndex = IA2AI(ColCount, ArrayColIndexIA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                //索引
                int Index = m_Galralix_List_TableName_TI.IndexOf(TableName);
                // IndexOf returns -1 when the name is not in the configured list. The position it
                // returns then indexes m_Galralix_List_TableInformation, which relies on the two
                // lists being kept in the same order.
                if (Index < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + TableName;
                    return false;
                }

                for (int i = 0; i < ArrayColIndex.Length; i++)
                {
                    if (ArrayColIndex[i] >= m_Galralix_List_TableInformation[Index].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" +
                                            string.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }
                if (ArrayColIndex.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                // As in the index-based variant, this limits the number of entries to the column
                // count recorded for the table. It also catches repeated indexes that passed the
                // per-index range loop.
                if (ArrayColIndex.Length > m_Galralix_List_TableInformation[Index].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(m_Galralix_List_TableInformation[Index], ArrayColIndex,
                                                     ArrayDataStr, IsAddCondition);
                    sqlCom.CommandText = SqlString;
                    // On success the reader is returned still open, so the caller must close it
                    // before the shared connection is used by another command.
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the rows whose ID column equals DataID, so the target table must have a column
        /// named ID.
        /// </summary>
        public unsafe bool QueryDataReader_ByID(char* TableNameCC, int DataID,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    // The integer is formatted into the text, so DataID 42 gives "SELECT * FROM
                    // [name] WHERE ID=42;" and the semicolon ends the statement.
                    SqlString += string.Format("WHERE ID={0};", DataID);
                    sqlCom.CommandText = SqlString;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Builds the condition from parallel arrays of column names, integer column types and
        /// value strings, all read from native memory with the same ColCount. Unlike the
        /// index-based variants, the names are not checked against the table's recorded columns.
        /// </summary>
        public unsafe bool QueryDataReader_ByColArray(char* TableNameCC, int ColCount, char** ArrayColNameCCA, int* ArrayColTypeIA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                int[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                int ArrayColNameLength = ArrayColName.Length;
                // An empty name array is rejected here, so a ColCount of 0 that yields no names
                // fails with "ParamIndex:2" instead of producing a query with no condition.
                if (ArrayColNameLength == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int ArrayColLength = ArrayColNameLength;
                // The name array's length is the reference; the type array is reported as argument
                // 3 and the value array as argument 4 when their lengths differ.
                if (ArrayColType.Length != ArrayColLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != ArrayColLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    // The array overload of GetSQLStr_Condition receives the names, types and
                    // values in matching positions, and IsAddCondition is passed through as given.
                    SqlString += GetSQLStr_Condition(ArrayColName, ArrayColType, ArrayDataStr, IsAddCondition);
                    sqlCom.CommandText = SqlString;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Identical to QueryDataReader_ByColArray except that the column types arrive as a native
        /// IxroLio_DataType array, which selects the IxroLio_DataType array overload of
        /// GetSQLStr_Condition.
        /// </summary>
        public unsafe bool QueryDataReader_ByColArrayDT(char* TableNameCC, int ColCount, char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                // The types are copied out with the same ColCount as the names and values, so the
                // length checks below compare arrays built from one count.
                IxroLio_DataType[] ArrayColType =  DTA2ADT(ColCount, ArrayColTypeDTA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                int ArrayColNameLength = ArrayColName.Length;
                if (ArrayColNameLength == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int ArrayColLength = ArrayColNameLength;
                if (ArrayColType.Length != ArrayColLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != ArrayColLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(ArrayColName, ArrayColType, ArrayDataStr, IsAddCondition);
                    sqlCom.CommandText = SqlString;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on a single column given by name, integer type and value string, and returns an
        /// open reader; it performs no column-count check because no configuration entry is
        /// consulted.
        /// </summary>
        public unsafe bool QueryDataReader_ByCol(char* TableNameCC, char* ColNameCC, int ColType, char* ColDataStrCC,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                string ColName = CC2S(ColNameCC);
                string ColDataStr = CC2S(ColDataStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(ColName, ColType, ColDataStr);
                    sqlCom.CommandText = SqlString;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        /// <summary>
        /// Same as QueryDataReader_ByCol except that the column type is an IxroLio_DataType, which
        /// routes condition building to the matching GetSQLStr_Condition overload.
        /// </summary>
        public unsafe bool QueryDataReader_ByColDT(char* TableNameCC, char* ColNameCC, IxroLio_DataType ColType, char* ColDataStrCC,
            ref SqlDataReader SqlDataReaderParam)
        {
            try
            {
                string TableName = CC2S(TableNameCC);
                string ColName = CC2S(ColNameCC);
                string ColDataStr = CC2S(ColDataStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(ColName, ColType, ColDataStr);
                    sqlCom.CommandText = SqlString;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        //注意参数传递过程中的参数类型～
        public unsafe bool QueryDataReader_BySQL(char* TableNameCC, char* SQLStrCC,
            ref SqlDataReader SqlDataReaderParam)
        {
            // As in the three-argument QueryData, the table name here is used only for the blank
            // and existence checks, and the reader runs SQLStr exactly as given.
            try
            {
                string TableName = CC2S(TableNameCC);
                string SQLStr = CC2S(SQLStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    // Nothing is added to the caller's text. A statement that returns no rows
                    // still gives back a reader, with no rows to read.
                    sqlCom.CommandText = SQLStr;
                    SqlDataReaderParam = sqlCom.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    SqlDataReaderParam = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                SqlDataReaderParam = null;
                return false;
            }
        }

        #endregion

        #region ... 3

        /// <summary>
        /// Table-returning version of QueryDataReader_ByTableIndex: the same position lookup and
        /// column checks, with the rows copied into a new DataTable through a SqlDataAdapter.
        /// </summary>
        public unsafe bool QueryDataTable_ByTableIndex(int TableIndex, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref DataTable DataTableParam)
        {
            // The new table is assigned before validation, so even the range and configuration
            // failures below leave the caller with an empty table.
            DataTableParam = new DataTable();
            try
            {
                // The range test is the only guard on TableIndex; with three configured names,
                // valid positions are 0, 1 and 2.
                if (TableIndex >= 0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    string TableName = m_Galralix_List_TableName_TI[TableIndex];
                    int[] ArrayColIndex = IA2AI(ColCount, ArrayColIndexIA);
                    string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }
                    //索引
                    int Index = TableIndex;

                    for (int i = 0; i < ArrayColIndex.Length; i++)
                    {
                        if (ArrayColIndex[i] >= m_Galralix_List_TableInformation[Index].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" +
                                                string.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }
                    if (ArrayColIndex.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (ArrayColIndex.Length > m_Galralix_List_TableInformation[Index].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        SqlCommand sqlCom = new SqlCommand();
                        sqlCom.Connection = m_Galralix_SqlConnection;
                        string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                        // The condition comes from the same overload used by the reader variant,
                        // so for equal inputs both methods query the same rows.
                        SqlString += GetSQLStr_Condition(m_Galralix_List_TableInformation[Index], ArrayColIndex,
                                                         ArrayDataStr, IsAddCondition);
                        sqlCom.CommandText = SqlString;
                        sqlCom.ExecuteNonQuery();

                        SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                        // Fill adds the result set to DataTableParam; because the table was
                        // created empty at the start, it holds only this query's rows.
                        sqlDA.Fill(DataTableParam);
                        return true;
                    }
                    else
                    {
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        return false;
                    }
                }
                else
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation +
                                        string.Format("!\r\nTableIndex:{0}", TableIndex);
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
        /// Name-based version of QueryDataTable_ByTableIndex: the name is looked up in
        /// m_Galralix_List_TableName_TI, and the position found selects the table information used
        /// for the column checks.
        /// </summary>
        public unsafe bool QueryDataTable_ByTableName(char* TableNameCC, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, bool IsAddCondition,
            ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                string TableName = CC2S(TableNameCC);
                int[] ArrayColIndex = IA2AI(ColCount, ArrayColIndexIA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                //索引
                int Index = m_Galralix_List_TableName_TI.IndexOf(TableName);
                // A name that exists in the database but not in the configuration list stops here,
                // before the existence check runs.
                if (Index < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + TableName;
                    return false;
                }

                for (int i = 0; i < ArrayColIndex.Length; i++)
                {
                    if (ArrayColIndex[i] >= m_Galralix_List_TableInformation[Index].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" +
                                            string.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }
                if (ArrayColIndex.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayColIndex.Length > m_Galralix_List_TableInformation[Index].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    SqlString += GetSQLStr_Condition(m_Galralix_List_TableInformation[Index], ArrayColIndex,
                                                     ArrayDataStr, IsAddCondition);
                    sqlCom.CommandText = SqlString;
                    sqlCom.ExecuteNonQuery();

                    SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                    sqlDA.Fill(DataTableParam);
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
        /// DataTable version of QueryDataReader_ByID: it selects the rows whose ID column equals
        /// DataID and copies them into a new table.
        /// </summary>
        public unsafe bool QueryDataTable_ByID(char* TableNameCC, int DataID,
            ref DataTable DataTableParam)
        {
            DataTableParam = new DataTable();
            try
            {
                string TableName = CC2S(TableNameCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand sqlCom = new SqlCommand();
                    sqlCom.Connection = m_Galralix_SqlConnection;
                    string SqlString = string.Format("SELECT * FROM [{0}] ", TableName); //注意格式
                    // DataID is written into the text as a decimal integer, so negative values
                    // appear with a minus sign, for example "WHERE ID=-1;".
                    SqlString += string.Format("WHERE ID={0};", DataID);
                    sqlCom.CommandText = SqlString;
                    sqlCom.ExecuteNonQuery();

                    SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCom);
                    // If no row has the given ID, Fill leaves the table with its columns and no
                    // rows, and the method still returns true.
                    sqlDA.Fill(DataTableParam);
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
        #endregion

    }
}
