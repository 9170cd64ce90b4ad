/*
 * Deletes rows from SQL Server tables for callers that pass text as raw char pointers, through
 * DeleteData and DeleteDataEx overloads that pick the table by a configured index or by name, and
 * pick the rows by column indexes, by column names with types, by a single ID, by a single column
 * or by a whole SQL string. Each overload first turns its pointer arguments into managed strings
 * and arrays and checks them. It then confirms the table with IsSQLTable_Exist, builds a DELETE
 * statement from the bracket-quoted table name and a clause from a GetSQLStr_Delete overload, and
 * runs it on m_Galralix_SqlConnection. Failures are reported by a false return and a message in
 * m_Galralix_LastError rather than by exceptions, and a success does not clear an earlier message.
 * Index-based lookups rely on m_Galralix_List_TableName_TI and m_Galralix_List_TableInformation
 * holding the same table at the same position. Each DeleteDataEx overload runs the same steps as
 * the DeleteData overload with the same parameters.
 */
using Microsoft.VisualC;
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        /// <summary>
        /// Deletes rows from the table configured at TableIndex, matching the ColCount column
        /// indexes in ArrayColIndexIA against the strings in ArrayDataStrCCA. The table name and
        /// its column information are both read at TableIndex, so the name list and the information
        /// list must line up. Returns true once the statement has run, however many rows it
        /// removed, and returns false with m_Galralix_LastError set when a check fails or an
        /// exception occurs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(int TableIndex, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            // Carries false out of the branches that fall through to the end; success and most
            // check failures return directly instead.
            bool flag;

            try
            {
                // Only positions inside the configured name list pass. For example, -1 or Count
                // itself goes to the configuration error in the else branch, and the pointer
                // arrays are then never read.
                if (TableIndex >= 0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    string text = m_Galralix_List_TableName_TI[TableIndex];
                    // The conversions run inside the try block, so any exception they raise ends
                    // up as the message in m_Galralix_LastError.
                    int[] array = IA2AI(ColCount, ArrayColIndexIA);
                    string[] array2 = CCA2AS(ColCount, ArrayDataStrCCA);
                    // The table must exist on the server before any column check runs, so a
                    // missing table is reported ahead of bad column indexes.
                    if (IsSQLTable_Exist(text))
                    {
                        int num = TableIndex;
                        // Each column index must be below the configured column count. With
                        // m_ColCount 4 and indexes {0, 4}, the loop stops at i = 1 and the message
                        // ends with ErrorValueIndex:1.
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (array[i] >= m_Galralix_List_TableInformation[num].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + $"!\r\nErrorValueIndex:{i}";
                                return false;
                            }
                        }
                        // Every column index needs one data string; ParamIndex:3 in the message
                        // points at the data array.
                        if (array.Length != array2.Length)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        // Asking for more columns than the table has is also refused, and this is
                        // reported against the index array as ParamIndex:2.
                        if (array.Length > m_Galralix_List_TableInformation[num].m_ColCount)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                            return false;
                        }
                        // Doubling each closing bracket keeps the name one bracket-quoted
                        // identifier, so a table named a]b becomes [a]]b]. The trailing space
                        // separates the name from the clause appended next.
                        string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                        // GetSQLStr_Delete receives the table information, the index and data
                        // arrays, and IsAddCondition unchanged, and supplies everything after the
                        // table name.
                        string sQLStr_Delete = GetSQLStr_Delete(m_Galralix_List_TableInformation[num], array, array2, IsAddCondition);
                        text2 += sQLStr_Delete;
                        // The command runs on the shared connection as it stands, because this
                        // method does not open it. If the connection is unusable, ExecuteNonQuery
                        // throws and the catch turns that into a false return.
                        SqlCommand sqlCommand = new SqlCommand();
                        sqlCommand.Connection = m_Galralix_SqlConnection;
                        sqlCommand.CommandText = text2;
                        // The affected-row count that ExecuteNonQuery returns is dropped, so a
                        // statement that matches no rows still reports true.
                        sqlCommand.ExecuteNonQuery();
                        return true;
                    }
                    // Reached when IsSQLTable_Exist returns false; the message names the table
                    // that was looked for.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                    flag = false;
                }
                else
                {
                    // The message combines m_Galralix_TableName_TabelInformation with the rejected
                    // index.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + $"!\r\nTableIndex:{TableIndex}";
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from conversion, string building or the database, becomes
                // a false return, and only its message is kept.
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Performs the same deletion as the index-based overload, but the table is given by name.
        /// The name must both exist on the server and appear in m_Galralix_List_TableName_TI, and
        /// its position there selects the column information used to check and build the condition.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                int[] array = IA2AI(ColCount, ArrayColIndexIA);
                string[] array2 = CCA2AS(ColCount, ArrayDataStrCCA);
                if (IsSQLTable_Exist(text))
                {
                    // A table can exist on the server and still be refused here if it is not in
                    // the configured name list. The position found picks the matching entry in
                    // m_Galralix_List_TableInformation.
                    int num = m_Galralix_List_TableName_TI.IndexOf(text);
                    if (num < 0)
                    {
                        m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + text;
                        return false;
                    }
                    // Runs the same column checks, in the same order, as the index-based overload.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] >= m_Galralix_List_TableInformation[num].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + $"!\r\nErrorValueIndex:{i}";
                            return false;
                        }
                    }
                    if (array.Length != array2.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    // A count above m_ColCount is refused even when every index passed the loop
                    // above.
                    if (array.Length > m_Galralix_List_TableInformation[num].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text3 = text2;
                    IxroLio_TableInformation ixroLio_TableInformation = m_Galralix_List_TableInformation[num];
                    // The statement is the bracket-quoted name followed by the clause
                    // GetSQLStr_Delete builds from the configured column information. text4 and
                    // text2 end up holding the same string.
                    string text4 = text2 = text3 + GetSQLStr_Delete(ixroLio_TableInformation, array, array2, IsAddCondition);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                // Existence is checked before the configuration lookup, so an unconfigured name
                // that is also missing on the server gets this message.
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Deletes the rows whose ID column equals DataID. No configuration is consulted, so any
        /// existing table can be named. If that table has no ID column, the server rejects the
        /// statement and the method returns false with the server's message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, int DataID)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                // Whitespace-only names count as blank: a name of two spaces trims to an empty
                // string and is refused before the server is asked.
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text3;
                    // DataID is formatted into the text directly. For example, DataID 42 on table
                    // Parts gives DELETE FROM [Parts] WHERE ID=42;.
                    string text4 = text3 = text2 + $"WHERE ID={DataID};";
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                // The blank-name check has already passed here, so this message always names a
                // non-blank table.
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Deletes rows matched by columns the caller names directly, each with an int type code
        /// and a data string, rather than by configured column indexes. No configuration entry for
        /// the table is needed. All array checks run before the table lookup, so bad arrays are
        /// reported even when the table is missing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, int ColCount, char** ArrayColNameCCA, int* ArrayColTypeIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string[] array = CCA2AS(ColCount, ArrayColNameCCA);
                int[] array2 = IA2AI(ColCount, ArrayColTypeIA);
                string[] array3 = CCA2AS(ColCount, ArrayDataStrCCA);
                // The blank-name check comes after the conversions, so the pointer arrays are read
                // even when the name is then refused.
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                // An empty name array is refused as ParamIndex:2, before the type and data lengths
                // are compared.
                int num = array.Length;
                if (num == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int num2 = num;
                // The type array (ParamIndex:3) and the data array (ParamIndex:4) must each match
                // the name count. With 2 names, 2 types and 1 data string, the data check fails.
                if (array2.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (array3.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                // Existence is checked last here, after all parameter checks, which is the reverse
                // of the index-based overloads.
                if (IsSQLTable_Exist(text))
                {
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    // This GetSQLStr_Delete overload takes the parallel name, type and data arrays
                    // plus IsAddCondition, and returns the clause appended after the table name.
                    string sQLStr_Delete = GetSQLStr_Delete(array, array2, array3, IsAddCondition);
                    string text3 = text2 += sQLStr_Delete;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Follows the same steps as the int-typed column-name overload, but column types arrive as
        /// IxroLio_DataType values converted by DTA2ADT, and the array is passed to the
        /// GetSQLStr_Delete overload that takes IxroLio_DataType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, int ColCount, char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string[] array = CCA2AS(ColCount, ArrayColNameCCA);
                IxroLio_DataType[] array2 = DTA2ADT(ColCount, ArrayColTypeDTA);
                string[] array3 = CCA2AS(ColCount, ArrayDataStrCCA);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                // num is the name count that both the type array and the data array are compared
                // against.
                int num = array.Length;
                if (num == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int num2 = num;
                if (array2.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (array3.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                // Only after every array check passes is the server asked whether the table
                // exists.
                if (IsSQLTable_Exist(text))
                {
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string sQLStr_Delete = GetSQLStr_Delete(array, array2, array3, IsAddCondition);
                    string text3 = text2 += sQLStr_Delete;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Entry point for the single-column delete that takes managed strings. The fixed statement
        /// pins the three strings so their character pointers stay valid for the whole call to the
        /// pointer overload, which does all the work and reports errors the same way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(string TableName, string ColName, int ColType, string ColDataStr)
        {
            fixed (char* TableNameCC = TableName, ColNameCC = ColName, ColDataStrCC = ColDataStr)
                return DeleteData(TableNameCC, ColNameCC, ColType, ColDataStrCC);
        }

        /// <summary>
        /// Deletes rows where one named column matches one data string, with the column type given
        /// as an int code. Only the table name is checked here; the column name, type and data go
        /// to GetSQLStr_Delete without checks.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, char* ColNameCC, int ColType, char* ColDataStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text2 = CC2S(ColNameCC);
                string colDataStr = CC2S(ColDataStrCC);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // Bracket doubling applies only to the table name; the column name is handed
                    // to GetSQLStr_Delete as converted.
                    string text3 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    // text3 and text4 both end up as the full statement, and only text4 is
                    // executed.
                    string text4 = text3 += GetSQLStr_Delete(text2, ColType, colDataStr);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the int-typed single-column overload, except the column type is an
        /// IxroLio_DataType, which selects a different GetSQLStr_Delete overload.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, char* ColNameCC, IxroLio_DataType ColType, char* ColDataStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text2 = CC2S(ColNameCC);
                string colDataStr = CC2S(ColDataStrCC);
                // Unlike the column-index overloads, this one refuses a blank table name before
                // touching the server.
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    string text3 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text4 = text3 += GetSQLStr_Delete(text2, ColType, colDataStr);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Runs a statement the caller writes. The table name only gates execution: it must be
        /// non-blank and must exist, but SQLStrCC is executed exactly as given and is not checked
        /// against that table.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteData(char* TableNameCC, char* SQLStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text3 = CC2S(SQLStrCC);
                // SQLStrCC is converted before the name check, though it is only used if the table
                // is found.
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // No DELETE prefix is added, so the string must be a complete statement on its
                    // own.
                    string text2 = text3;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text2;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Runs the same steps as the index-based DeleteData: the configured table at TableIndex,
        /// column indexes checked against that table's column count, then the clause from
        /// GetSQLStr_Delete.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(int TableIndex, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                // Rejects positions outside the configured name list before any pointer argument
                // is converted.
                if (TableIndex >= 0 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    string text = m_Galralix_List_TableName_TI[TableIndex];
                    int[] array = IA2AI(ColCount, ArrayColIndexIA);
                    string[] array2 = CCA2AS(ColCount, ArrayDataStrCCA);
                    if (IsSQLTable_Exist(text))
                    {
                        int num = TableIndex;
                        // With m_ColCount 3, indexes {2, 3, 0} stop at i = 1 and report
                        // ErrorValueIndex:1, even though index 0 later on would pass.
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (array[i] >= m_Galralix_List_TableInformation[num].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + $"!\r\nErrorValueIndex:{i}";
                                return false;
                            }
                        }
                        if (array.Length != array2.Length)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            return false;
                        }
                        if (array.Length > m_Galralix_List_TableInformation[num].m_ColCount)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                            return false;
                        }
                        // A table named x]y is written as [x]]y], which keeps the closing bracket
                        // inside the quoted name.
                        string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                        string text3 = text2;
                        IxroLio_TableInformation ixroLio_TableInformation = m_Galralix_List_TableInformation[num];
                        string text4 = text2 = text3 + GetSQLStr_Delete(ixroLio_TableInformation, array, array2, IsAddCondition);
                        SqlCommand sqlCommand = new SqlCommand();
                        sqlCommand.Connection = m_Galralix_SqlConnection;
                        sqlCommand.CommandText = text4;
                        sqlCommand.ExecuteNonQuery();
                        return true;
                    }
                    // A configured table that the server no longer has lands here, not in the
                    // configuration error.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                    flag = false;
                }
                else
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + $"!\r\nTableIndex:{TableIndex}";
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the name-based DeleteData with column indexes: the table must exist on the
        /// server and be configured.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, int ColCount, int* ArrayColIndexIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                int[] array = IA2AI(ColCount, ArrayColIndexIA);
                string[] array2 = CCA2AS(ColCount, ArrayDataStrCCA);
                if (IsSQLTable_Exist(text))
                {
                    // The position in the configured name list, not existence on the server,
                    // decides which column information is used.
                    int num = m_Galralix_List_TableName_TI.IndexOf(text);
                    if (num < 0)
                    {
                        m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!\r\nTableName:" + text;
                        return false;
                    }
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] >= m_Galralix_List_TableInformation[num].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + $"!\r\nErrorValueIndex:{i}";
                            return false;
                        }
                    }
                    if (array.Length != array2.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    if (array.Length > m_Galralix_List_TableInformation[num].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    // The statement starts from the caller's name as converted, with closing
                    // brackets doubled.
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text3 = text2;
                    IxroLio_TableInformation ixroLio_TableInformation = m_Galralix_List_TableInformation[num];
                    string text4 = text2 = text3 + GetSQLStr_Delete(ixroLio_TableInformation, array, array2, IsAddCondition);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same ID-based delete as DeleteData with DataID. DataID 0 gives WHERE ID=0; and still
        /// returns true when no row has that ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, int DataID)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text3;
                    // text3 and text4 hold the same statement, and text3 is the one executed.
                    string text4 = text3 = text2 + $"WHERE ID={DataID};";
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the int-typed column-name DeleteData. The checks run in this order: blank name,
        /// empty names, type count, data count, then table existence.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, int ColCount, char** ArrayColNameCCA, int* ArrayColTypeIA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string[] array = CCA2AS(ColCount, ArrayColNameCCA);
                int[] array2 = IA2AI(ColCount, ArrayColTypeIA);
                string[] array3 = CCA2AS(ColCount, ArrayDataStrCCA);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                int num = array.Length;
                if (num == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int num2 = num;
                if (array2.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (array3.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // The table name is bracket-quoted with doubled closing brackets, and the
                    // column clause comes wholly from GetSQLStr_Delete.
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string sQLStr_Delete = GetSQLStr_Delete(array, array2, array3, IsAddCondition);
                    string text3 = text2 += sQLStr_Delete;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the IxroLio_DataType column-name DeleteData, with identical checks and messages.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, int ColCount, char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA, char** ArrayDataStrCCA, [MarshalAs(UnmanagedType.U1)] bool IsAddCondition)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string[] array = CCA2AS(ColCount, ArrayColNameCCA);
                IxroLio_DataType[] array2 = DTA2ADT(ColCount, ArrayColTypeDTA);
                string[] array3 = CCA2AS(ColCount, ArrayDataStrCCA);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                int num = array.Length;
                if (num == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }
                int num2 = num;
                if (array2.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (array3.Length != num2)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // DTA2ADT's array reaches the GetSQLStr_Delete overload that takes
                    // IxroLio_DataType values.
                    string text2 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string sQLStr_Delete = GetSQLStr_Delete(array, array2, array3, IsAddCondition);
                    string text3 = text2 += sQLStr_Delete;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text3;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same single-column delete as the int-typed pointer DeleteData; only the table name is
        /// checked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, char* ColNameCC, int ColType, char* ColDataStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text2 = CC2S(ColNameCC);
                string colDataStr = CC2S(ColDataStrCC);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // The clause for the single column is appended directly after the quoted table
                    // name and its trailing space.
                    string text3 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text4 = text3 += GetSQLStr_Delete(text2, ColType, colDataStr);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same single-column delete, with the column type given as an IxroLio_DataType.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, char* ColNameCC, IxroLio_DataType ColType, char* ColDataStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text2 = CC2S(ColNameCC);
                string colDataStr = CC2S(ColDataStrCC);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // text3 and text4 both end up as the complete DELETE statement.
                    string text3 = $"DELETE FROM [{text.Replace("]", "]]")}] ";
                    string text4 = text3 += GetSQLStr_Delete(text2, ColType, colDataStr);
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text4;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the raw-SQL DeleteData: the table name only gates the call, and SQLStrCC runs
        /// unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteDataEx(char* TableNameCC, char* SQLStrCC)
        {
            bool flag;

            try
            {
                string text = CC2S(TableNameCC);
                string text3 = CC2S(SQLStrCC);
                if (text.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(text))
                {
                    // Returns true whenever the server accepts the statement, even if it deletes
                    // nothing or is not a DELETE at all.
                    string text2 = text3;
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = m_Galralix_SqlConnection;
                    sqlCommand.CommandText = text2;
                    sqlCommand.ExecuteNonQuery();
                    return true;
                }
                // A non-blank name that the server does not have stops the call before SQLStrCC is
                // run.
                m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + text;
                flag = false;
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                flag = false;
            }
            return flag;
        }
    }
}
