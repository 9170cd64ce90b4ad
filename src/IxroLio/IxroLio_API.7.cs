/*
 * Applies UPDATE statements to SQL Server tables over the shared connection
 * m_Galralix_SqlConnection. The pointer-based methods turn their char and array pointers into
 * managed strings and arrays. They check the table name and array lengths, confirm the table with
 * IsSQLTable_Exist, append SET and WHERE text from the GetSQLStr_* builders to "UPDATE [table] ",
 * and run the result with ExecuteNonQuery. The two UpdateData overloads take column positions and
 * look up column details in m_Galralix_List_TableInformation, which must already be filled. Every
 * failure, whether thrown or detected, leaves a message in m_Galralix_LastError and returns false,
 * so callers read that field after a false result.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;



using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;



namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        //兼容类

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">修改数据中列数量</param>
        /// <param name="ArrayColNameCCA_Modify">修改数据中列名数组</param>
        /// <param name="ArrayColTypeIA_Modify">修改数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Modify">修改数据中列数据数组</param>
        /// <param name="ColCount_Condition">条件数据中列数量</param>
        /// <param name="ArrayColNameCCA_Condition">条件数据中列名数组</param>
        /// <param name="ArrayColTypeDTA_Condition">条件数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Condition">条件数据中列数据数组</param>
        /// <param name="IsAddCondition">是否添加条件(True：在这个表中按条件查找，将符合条件的表更新数据。False：在这个表中，全部更新数据)</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fk(char* TableNameCC, int ColCount_Modify, char** ArrayColNameCCA_Modify, int* ArrayColTypeIA_Modify, char** ArrayColDataStrCCA_Modify
            , int ColCount_Condition, char** ArrayColNameCCA_Condition, IxroLio_DataType* ArrayColTypeDTA_Condition, char** ArrayColDataStrCCA_Condition
            , bool IsAddCondition)
        {
            // The try covers conversion, validation, the existence check and execution. A throw
            // from any of them becomes a message in m_Galralix_LastError and a false result
            // instead of propagating to the caller.
            try
            {
                // The do/while(false) block exists only so validation failures can use break. A
                // break jumps to the return false after the try, with m_Galralix_LastError already
                // set by the failing check.
                do
                {
                    // All seven values are converted before any check runs. A conversion that
                    // throws is therefore reported through the catch with the exception message,
                    // not through the ParamIndex messages below.
                    String TableName = CC2S(TableNameCC);
                    String[] Array_ColNameCC_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                    // Modify column types arrive as plain ints here, while condition types arrive
                    // as IxroLio_DataType values. That mix decides which GetSQLStr_Update overload
                    // is called further down.
                    int[] Array_ColType_Modify = IA2AI(ColCount_Modify, ArrayColTypeIA_Modify);
                    String[] Array_ColDataStrCC_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);
                    String[] Array_ColNameCC_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                    IxroLio_DataType[] Array_ColType_Condition = DTA2ADT(ColCount_Condition, ArrayColTypeDTA_Condition);
                    String[] Array_ColDataStrCC_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                    // A name that is empty or only whitespace is refused, and ParamIndex:1 points
                    // at TableNameCC. Only the trimmed copy is tested; the untrimmed TableName is
                    // the one placed in the SQL and passed to IsSQLTable_Exist.
                    if(TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    {
                        // Modify group: the length of the names array is the reference length and
                        // must be at least one, since an UPDATE needs at least one column to set.
                        // ParamIndex 2, 3 and 4 identify the names, types and data arrays in that
                        // order.
                        int len = Array_ColNameCC_Modify.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                            break;
                        }
                        int len_temp = len;
                        // The types and data arrays must have exactly as many entries as the names
                        // array. For example, names {A, B} with a types array of length 1 stops
                        // here with ParamIndex:3 before the data array is looked at.
                        if (Array_ColType_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            break;
                        }
                        if (Array_ColDataStrCC_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            break;
                        }
                    }

                    {
                        // The condition group gets the same three checks, reported as ParamIndex
                        // 5, 6 and 7. It must be non-empty even when IsAddCondition is false, so a
                        // caller updating every row still has to pass at least one condition
                        // entry.
                        int len = Array_ColNameCC_Condition.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
                            break;
                        }
                        int len_temp = len;
                        if (Array_ColType_Condition.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
                            break;
                        }
                        if (Array_ColDataStrCC_Condition.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
                            break;
                        }
                    }

                    // Only an existing table is updated. Otherwise the method stores a message
                    // naming the table and returns false without building any SQL.
                    if (IsSQLTable_Exist(TableName)) {
                        String sql;
                        // The name is wrapped in square brackets, so a table called Order Items
                        // gives "UPDATE [Order Items] ". The trailing space separates it from the
                        // text appended next.
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // The builder receives both column groups plus IsAddCondition and supplies
                        // the rest of the statement. Whether a WHERE part appears is left to that
                        // builder and the flag.
                        sql += GetSQLStr_Update(Array_ColNameCC_Modify, Array_ColType_Modify, Array_ColDataStrCC_Modify, Array_ColNameCC_Condition, Array_ColType_Condition, Array_ColDataStrCC_Condition, IsAddCondition);

                        // A fresh command is created on every call but runs on the shared
                        // m_Galralix_SqlConnection, which must already be open. A closed
                        // connection makes ExecuteNonQuery throw, and the catch turns that into a
                        // false result.
                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // The affected-row count is discarded, so true means the statement
                        // executed, not that any row changed. A condition that matches nothing
                        // still returns true.
                        m_SQLCommand.ExecuteNonQuery();                      

                        return true;
                    }
                    // Reached only when IsSQLTable_Exist reports the table missing. The table name
                    // follows a line break in the message so callers can see which table was
                    // meant.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the type and stack trace are dropped.
                // m_Galralix_LastError is overwritten by each failure, so it only ever holds the
                // most recent one.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            // Reached only through a break in the validation steps, after the matching ParamIndex
            // message has been stored.
            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">修改数据中列数量</param>
        /// <param name="ArrayColNameCCA_Modify">修改数据中列名数组</param>
        /// <param name="ArrayColTypeIA_Modify">修改数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Modify">修改数据中列数据数组</param>
        /// <param name="ColCount_Condition">条件数据中列数量</param>
        /// <param name="ArrayColNameCCA_Condition">条件数据中列名数组</param>
        /// <param name="ArrayColTypeIA_Condition">条件数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Condition">条件数据中列数据数组</param>
        /// <param name="IsAddCondition">是否添加条件(True：在这个表中按条件查找，将符合条件的表更新数据。False：在这个表中，全部更新数据)</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fl(char* TableNameCC, int ColCount_Modify, char** ArrayColNameCCA_Modify, int* ArrayColTypeIA_Modify, char** ArrayColDataStrCCA_Modify
            , int ColCount_Condition, char** ArrayColNameCCA_Condition, int* ArrayColTypeIA_Condition, char** ArrayColDataStrCCA_Condition
            , bool IsAddCondition)
        {
            // Same flow as fk, but both the modify and the condition types are plain ints, so the
            // all-int GetSQLStr_Update overload is used. Validation order and messages are
            // unchanged.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String[] Array_ColNameCC_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                    // ColCount_Modify drives all three modify conversions and ColCount_Condition
                    // all three condition conversions. The lengths compared below are those of the
                    // resulting arrays.
                    int[] Array_ColType_Modify = IA2AI(ColCount_Modify, ArrayColTypeIA_Modify);
                    String[] Array_ColDataStrCC_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);
                    String[] Array_ColNameCC_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                    int[] Array_ColType_Condition = IA2AI(ColCount_Condition, ArrayColTypeIA_Condition);
                    String[] Array_ColDataStrCC_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                    // Blank or whitespace-only names stop here with ParamIndex:1 and fall through
                    // to the final return false.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    {
                        // An empty modify list is refused with ParamIndex:2. A types or data array
                        // whose length differs from the names array is reported as ParamIndex 3 or
                        // 4.
                        int len = Array_ColNameCC_Modify.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                            break;
                        }
                        int len_temp = len;
                        if (Array_ColType_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            break;
                        }
                        if (Array_ColDataStrCC_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            break;
                        }
                    }

                    {
                        // The condition arrays are checked the same way as ParamIndex 5 to 7. For
                        // example, two condition names with three data strings passes the types
                        // test but fails with ParamIndex:7.
                        int len = Array_ColNameCC_Condition.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
                            break;
                        }
                        int len_temp = len;
                        if (Array_ColType_Condition.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
                            break;
                        }
                        if(Array_ColDataStrCC_Condition.Length!=len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
                            break;
                        }
                    }

                    // The existence check comes after validation, so malformed input is reported
                    // before IsSQLTable_Exist is ever called.
                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // With int types on both sides this resolves to the all-int
                        // GetSQLStr_Update overload. Its text follows the bracketed table prefix
                        // directly.
                        sql += GetSQLStr_Update(Array_ColNameCC_Modify, Array_ColType_Modify, Array_ColDataStrCC_Modify, Array_ColNameCC_Condition, Array_ColType_Condition, Array_ColDataStrCC_Condition, IsAddCondition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // Runs synchronously. Server errors such as an unknown column name raise
                        // an exception that the catch below records as the last error.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    // The table was not found: the name is recorded and false returned.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                // Any exception from conversion, the existence check or execution ends here with
                // its message stored.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">修改数据中列数量</param>
        /// <param name="ArrayColNameCCA_Modify">修改数据中列名数组</param>
        /// <param name="ArrayColTypeDTA_Modify">修改数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Modify">修改数据中列数据数组</param>
        /// <param name="ColCount_Condition">条件数据中列数量</param>
        /// <param name="ArrayColNameCCA_Condition">条件数据中列名数组</param>
        /// <param name="ArrayColTypeDTA_Condition">条件数据中列类型数组</param>
        /// <param name="ArrayColDataStrCCA_Condition">条件数据中列数据数组</param>
        /// <param name="IsAddCondition">是否添加条件(True：在这个表中按条件查找，将符合条件的表更新数据。False：在这个表中，全部更新数据)</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fm(char* TableNameCC, int ColCount_Modify, char** ArrayColNameCCA_Modify, IxroLio_DataType* ArrayColTypeDTA_Modify, char** ArrayColDataStrCCA_Modify
            , int ColCount_Condition, char** ArrayColNameCCA_Condition, IxroLio_DataType* ArrayColTypeDTA_Condition, char** ArrayColDataStrCCA_Condition
            , bool IsAddCondition)
        {
            // Variant of fk in which both type arrays are IxroLio_DataType values, selecting the
            // all-enum GetSQLStr_Update overload. The checks and their ParamIndex numbers are the
            // same as in fk and fl.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String[] Array_ColNameCC_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                    // DTA2ADT is given ColCount_Modify and the modify type pointer. Like every
                    // conversion here, it runs before any validation.
                    IxroLio_DataType[] Array_ColType_Modify = DTA2ADT(ColCount_Modify, ArrayColTypeDTA_Modify);
                    String[] Array_ColDataStrCC_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);
                    String[] Array_ColNameCC_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                    IxroLio_DataType[] Array_ColType_Condition = DTA2ADT(ColCount_Condition, ArrayColTypeDTA_Condition);
                    String[] Array_ColDataStrCC_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    {
                        // The modify names array must be non-empty, and the types and data arrays
                        // must match its length (ParamIndex 2 to 4).
                        int len = Array_ColNameCC_Modify.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                            break;
                        }
                        int len_temp = len;
                        if (Array_ColType_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            break;
                        }
                        if (Array_ColDataStrCC_Modify.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            break;
                        }
                    }

                    {
                        // Condition names, types and data must be non-empty and equal in length
                        // (ParamIndex 5 to 7), regardless of IsAddCondition.
                        int len = Array_ColNameCC_Condition.Length;
                        if (len == 0) {
                            m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:5";
                            break;
                        }
                        int len_temp = len;
                        if (Array_ColType_Condition.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:6";
                            break;
                        }
                        if (Array_ColDataStrCC_Condition.Length != len_temp) {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:7";
                            break;
                        }
                    }

                    if (IsSQLTable_Exist(TableName))
                    {

                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // The enum-typed arrays for both groups go to GetSQLStr_Update together
                        // with IsAddCondition.
                        sql += GetSQLStr_Update(Array_ColNameCC_Modify, Array_ColType_Modify, Array_ColDataStrCC_Modify, Array_ColNameCC_Condition, Array_ColType_Condition, Array_ColDataStrCC_Condition, IsAddCondition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // The row count is ignored here as well; success only means the command
                        // ran without throwing.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier value of m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC">更新数据的列名</param>
        /// <param name="ColType">更新数据的类型</param>
        /// <param name="ColDataStrCC">更新后的数据</param>
        /// <param name="DataID">要更新的数据的ID</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fn(char* TableNameCC, char* ColNameCC, int ColType, char* ColDataStrCC, int DataID)
        {
            // Updates one column on the row whose ID column equals DataID. There are no arrays and
            // so no length checks, only the table-name and existence tests.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name = CC2S(ColNameCC);
                    // ColType is passed through unchanged; being an int, it selects the int
                    // overload of GetSQLStr_SetValue.
                    int Col_Type = ColType;
                    String Col_DataStr = CC2S(ColDataStrCC);

                    // Only the table name is validated. An empty column name or data string goes
                    // straight to GetSQLStr_SetValue, and any resulting SQL error surfaces through
                    // the catch.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        // The prefix ends with a space, and the SET text from GetSQLStr_SetValue
                        // follows it directly.
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        sql += GetSQLStr_SetValue(Col_Name, Col_Type, Col_DataStr);
                        // DataID is formatted as a decimal integer, so 42 gives "WHERE ID=42;" and
                        // -1 gives "WHERE ID=-1;". No separator is added before WHERE, so the SET
                        // text must end with whitespace, and the table must have a column named
                        // ID.
                        sql += String.Format("WHERE ID={0};", DataID);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // True is returned even when no row has the given ID, because the
                        // affected-row count is not examined.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }


        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC">更新数据的列名</param>
        /// <param name="ColType">更新数据的类型</param>
        /// <param name="ColDataStrCC">更新后的数据</param>
        /// <param name="DataID">要更新的数据的ID</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fo(char* TableNameCC, char* ColNameCC, IxroLio_DataType ColType, char* ColDataStrCC, int DataID)
        {
            // Same as fn except that ColType is an IxroLio_DataType, which selects the enum
            // overload of GetSQLStr_SetValue.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name = CC2S(ColNameCC);
                    // The enum value is copied as-is; its meaning is interpreted only inside
                    // GetSQLStr_SetValue.
                    IxroLio_DataType Col_Type = ColType;
                    String Col_DataStr = CC2S(ColDataStrCC);

                    // As in fn, a blank table name is the only input rejected before the existence
                    // test.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        sql += GetSQLStr_SetValue(Col_Name, Col_Type, Col_DataStr);
                        // For DataID 7 the statement ends with "WHERE ID=7;", so at most the rows
                        // with that ID are touched.
                        sql += String.Format("WHERE ID={0};", DataID);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // A missing ID column or a bad value makes the server reject the
                        // statement; the catch then returns false.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC_Modify">修改数据中列名</param>
        /// <param name="ColType_Modify">修改数据中列类型</param>
        /// <param name="ColDataStrCC_Modify">修改数据中列数据</param>
        /// <param name="ColNameCC_Condition">条件数据中列名</param>
        /// <param name="ColType_Condition">条件数据中列类型</param>
        /// <param name="ColDataStrCC_Condition">条件数据中列数据</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fp(char* TableNameCC, char* ColNameCC_Modify, IxroLio_DataType ColType_Modify, char* ColDataStrCC_Modify, char* ColNameCC_Condition, int ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Updates one column on the rows matched by a single condition column. The modify type
            // is an IxroLio_DataType and the condition type an int, which selects the matching
            // six-argument GetSQLStr_Update overload.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name_Modify = CC2S(ColNameCC_Modify);
                    IxroLio_DataType Col_Type_Modify = ColType_Modify;
                    String Col_DataStr_Modify = CC2S(ColDataStrCC_Modify);
                    String Col_Name_Condition = CC2S(ColNameCC_Condition);
                    int Col_Type_Condition = ColType_Condition;
                    String Col_DataStr_Condition = CC2S(ColDataStrCC_Condition);

                    // No checks are made on the column names or data strings; only the table name
                    // is validated before the existence test.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // This six-argument GetSQLStr_Update takes no IsAddCondition flag, so the
                        // condition column and value are always handed to it.
                        sql += GetSQLStr_Update(Col_Name_Modify, Col_Type_Modify, Col_DataStr_Modify, Col_Name_Condition, Col_Type_Condition, Col_DataStr_Condition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // Executes on the shared connection; the number of rows changed is not
                        // reported back.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    // The table is absent: the message names it and the method returns false
                    // without running anything.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC_Modify">修改数据中列名</param>
        /// <param name="ColType_Modify">修改数据中列类型</param>
        /// <param name="ColDataStrCC_Modify">修改数据中列数据</param>
        /// <param name="ColNameCC_Condition">条件数据中列名</param>
        /// <param name="ColType_Condition">条件数据中列类型</param>
        /// <param name="ColDataStrCC_Condition">条件数据中列数据</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fq(char* TableNameCC, char* ColNameCC_Modify, int ColType_Modify, char* ColDataStrCC_Modify, char* ColNameCC_Condition, IxroLio_DataType ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Mirror of fp with the type kinds swapped: an int modify type and an IxroLio_DataType
            // condition type, giving another GetSQLStr_Update overload.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name_Modify = CC2S(ColNameCC_Modify);
                    int Col_Type_Modify = ColType_Modify;
                    String Col_DataStr_Modify = CC2S(ColDataStrCC_Modify);
                    String Col_Name_Condition = CC2S(ColNameCC_Condition);
                    IxroLio_DataType Col_Type_Condition = ColType_Condition;
                    String Col_DataStr_Condition = CC2S(ColDataStrCC_Condition);

                    // A whitespace-only name is refused here; column names and values are passed
                    // on unchecked.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // The overload is chosen at compile time from the int and enum argument
                        // types. Swapping which one is the enum changes the builder that runs.
                        sql += GetSQLStr_Update(Col_Name_Modify, Col_Type_Modify, Col_DataStr_Modify, Col_Name_Condition, Col_Type_Condition, Col_DataStr_Condition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // Server-side failures, including a type mismatch in the condition value,
                        // end in the catch with the message stored.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC_Modify">修改数据中列名</param>
        /// <param name="ColType_Modify">修改数据中列类型</param>
        /// <param name="ColDataStrCC_Modify">修改数据中列数据</param>
        /// <param name="ColNameCC_Condition">条件数据中列名</param>
        /// <param name="ColType_Condition">条件数据中列类型</param>
        /// <param name="ColDataStrCC_Condition">条件数据中列数据</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fr(char* TableNameCC, char* ColNameCC_Modify, int ColType_Modify, char* ColDataStrCC_Modify, char* ColNameCC_Condition, int ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Single-column update with a single condition where both types are plain ints.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name_Modify = CC2S(ColNameCC_Modify);
                    int Col_Type_Modify = ColType_Modify;
                    String Col_DataStr_Modify = CC2S(ColDataStrCC_Modify);
                    String Col_Name_Condition = CC2S(ColNameCC_Condition);
                    int Col_Type_Condition = ColType_Condition;
                    String Col_DataStr_Condition = CC2S(ColDataStrCC_Condition);

                    // The same table-name check as the other single-column variants.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // Both ints select the all-int six-argument GetSQLStr_Update.
                        sql += GetSQLStr_Update(Col_Name_Modify, Col_Type_Modify, Col_DataStr_Modify, Col_Name_Condition, Col_Type_Condition, Col_DataStr_Condition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // Returns true once the command runs, whether or not any row met the
                        // condition.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 更新表数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC_Modify">修改数据中列名</param>
        /// <param name="ColType_Modify">修改数据中列类型</param>
        /// <param name="ColDataStrCC_Modify">修改数据中列数据</param>
        /// <param name="ColNameCC_Condition">条件数据中列名</param>
        /// <param name="ColType_Condition">条件数据中列类型</param>
        /// <param name="ColDataStrCC_Condition">条件数据中列数据</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool fs(char* TableNameCC, char* ColNameCC_Modify, IxroLio_DataType ColType_Modify, char* ColDataStrCC_Modify, char* ColNameCC_Condition, IxroLio_DataType ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Single-column update with a single condition where both types are IxroLio_DataType
            // values, completing the four type combinations alongside fp, fq and fr.
            try
            {
                do
                {
                    String TableName = CC2S(TableNameCC);
                    String Col_Name_Modify = CC2S(ColNameCC_Modify);
                    IxroLio_DataType Col_Type_Modify = ColType_Modify;
                    String Col_DataStr_Modify = CC2S(ColDataStrCC_Modify);
                    String Col_Name_Condition = CC2S(ColNameCC_Condition);
                    IxroLio_DataType Col_Type_Condition = ColType_Condition;
                    String Col_DataStr_Condition = CC2S(ColDataStrCC_Condition);

                    // A blank table name falls through to the shared return false with
                    // ParamIndex:1 recorded.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        String sql;
                        sql = String.Format("UPDATE [{0}] ", TableName);
                        // Both enums select the all-enum six-argument GetSQLStr_Update.
                        sql += GetSQLStr_Update(Col_Name_Modify, Col_Type_Modify, Col_DataStr_Modify, Col_Name_Condition, Col_Type_Condition, Col_DataStr_Condition);

                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        m_SQLCommand.CommandText = sql;

                        // Any exception raised while executing is caught below and turned into a
                        // false result.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 执行 SQL 语句
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="SQLStrCC">SQL 语句</param>
        /// <returns>True：成功。False：失败</returns>
        public unsafe bool ft(char* TableNameCC, char* SQLStrCC)
        {
            // Runs caller-supplied SQL text unchanged, gated only by TableName naming an existing
            // table.
            try
            {
                do
                {
                    // TableName is used only for the existence check and is never inserted into
                    // SQLStr, so the statement itself may refer to any table.
                    String TableName = CC2S(TableNameCC);
                    String SQLStr = CC2S(SQLStrCC);

                    // SQLStr is not checked. An empty string reaches ExecuteNonQuery, where
                    // SqlCommand throws because CommandText is not set, and the catch records that
                    // message.
                    if (TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    if (IsSQLTable_Exist(TableName))
                    {
                        SqlCommand m_SQLCommand = new SqlCommand();
                        m_SQLCommand.Connection = m_Galralix_SqlConnection;
                        // The text is used verbatim as CommandText, with no UPDATE prefix added.
                        m_SQLCommand.CommandText = SQLStr;

                        // Any statement kind runs here, not only UPDATE; its row count is
                        // discarded as in the other methods.
                        m_SQLCommand.ExecuteNonQuery();
                        return true;
                    }
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                } while (false);
            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }

            return false;
        }






        /// <summary>
        /// 更新数据(高级。配置文件加载后才可使用)
        /// </summary>
        /// <param name="TableIndex">配置文件中的数据表索引</param>
        /// <param name="ArrayColIndex_Modify">需要修改的列索引数组</param>
        /// <param name="ArrayColDataStr_Modify">修改后的数据数组</param>
        /// <param name="ArrayColIndex_Condition">条件列索引数组</param>
        /// <param name="ArrayColDataStr_Condition">条件数据数组</param>
        /// <param name="IsAddCondition">是否添加条件(True：在这个表中按条件查找，将符合条件的表更新数据。False：在这个表中，全部更新数据)</param>
        /// <returns>True：成功。False：失败</returns>
        public bool UpdateData(int TableIndex, int[] ArrayColIndex_Modify, String[] ArrayColDataStr_Modify, int[] ArrayColIndex_Condition, String[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            // Here the do/while(false) sits outside the try, so a break leaves both and lands on
            // the return false at the end of the method.
            do
            {
                try
                {
                    // TableIndex is a position in m_Galralix_List_TableName_TI and must lie in [0,
                    // Count). With three configured tables, an index of 3 or -1 skips to the
                    // "Configure Is Not Found" message.
                    if ((TableIndex >= 0) && (TableIndex < m_Galralix_List_TableName_TI.Count))
                    {
                        // The same index is later used with m_Galralix_List_TableInformation, so
                        // the two lists must be kept in the same order. If the information list is
                        // shorter, its indexer throws into the catch.
                        String TableName = m_Galralix_List_TableName_TI[TableIndex];
                        // A configured entry that is blank after trimming is refused, and the
                        // message includes the index that was looked up.
                        if(TableName.Trim() == "") {
                            m_Galralix_LastError = String.Format("The TableName At {0} Can Not Be Null!", TableIndex) + "\r\nParamIndex:1";
                            break;
                        }

                        int TableIndex_Temp = TableIndex;

                        // Each modify index must be below the table's m_ColCount. The first one
                        // that is not returns false at once, with ErrorValueIndex giving its
                        // position: with m_ColCount 4 and indices {1, 4}, position 1 fails. An
                        // empty array passes every check in this method.
                        for (int temp = 0; temp < ArrayColIndex_Modify.Length; temp++)
                        {
                            if (ArrayColIndex_Modify[temp] >= m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + string.Format("!\r\nErrorValueIndex:{0}", temp);
                                return false;
                            }
                        }

                        // Lengths are compared only after the per-entry range check, so an
                        // out-of-range index is reported before a length mismatch. Each modify
                        // index needs exactly one data string.
                        if (ArrayColIndex_Modify.Length != ArrayColDataStr_Modify.Length)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            break;
                        }

                        // The list may not name more columns than the table has. With m_ColCount
                        // 3, four valid indices such as {0, 1, 2, 0} give ParamIndex:2, while
                        // duplicates within the limit are accepted.
                        if (ArrayColIndex_Modify.Length > m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                            break;
                        }





                        // Condition indices get the same upper-bound test against m_ColCount,
                        // reported as ParamIndex:4 with the failing position.
                        for (int temp = 0; temp < ArrayColIndex_Condition.Length; temp++)
                        {
                            if (ArrayColIndex_Condition[temp] >= m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:4" + string.Format("!\r\nErrorValueIndex:{0}", temp);
                                return false;
                            }
                        }

                        // Each condition index must have exactly one data string, otherwise
                        // ParamIndex:5 is reported.
                        if (ArrayColIndex_Condition.Length != ArrayColDataStr_Condition.Length)//条件列数据数量选择为 添加或更新
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                            break;
                        }

                        if (ArrayColIndex_Condition.Length > m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)//当前不需要判断是否等于，因为只能有一行（参考文件：2014_01_16-002.png）
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            break;
                        }


                        // The configured name is confirmed against the database before any SQL is
                        // built.
                        if (IsSQLTable_Exist(TableName))
                        {
                            String sql;

                            sql = String.Format("UPDATE [{0}] ", TableName);

                            // The SET text is built from the table's information record plus the
                            // index and data arrays, in place of the name and type arrays used by
                            // the pointer methods.
                            sql += GetSQLStr_SetValue(m_Galralix_List_TableInformation[TableIndex_Temp], ArrayColIndex_Modify, ArrayColDataStr_Modify);

                            // IsAddCondition is handed only to the condition builder. The SET part
                            // is produced the same way whichever value it has.
                            sql += GetSQLStr_Condition(m_Galralix_List_TableInformation[TableIndex_Temp], ArrayColIndex_Condition, ArrayColDataStr_Condition, IsAddCondition);

                            SqlCommand m_SQLCommand = new SqlCommand();
                            m_SQLCommand.Connection = m_Galralix_SqlConnection;
                            m_SQLCommand.CommandText = sql;

                            // Executes on the shared connection; the changed-row count is not
                            // returned.
                            m_SQLCommand.ExecuteNonQuery();

                            return true;
                        }
                        // The table is configured but not found by IsSQLTable_Exist; the message
                        // gives its name.
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        return false;
                    }
                    // Reached when TableIndex lies outside the configured list. The message names
                    // m_Galralix_TableName_TabelInformation and the requested index.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation  + string.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
                catch (Exception ex)
                {
                    // Null arrays or an index missing from m_Galralix_List_TableInformation throw
                    // and end here with the message stored.
                    m_Galralix_LastError = ex.Message.ToString();
                    return false;
                }
            } while (false);

            // Reached only through a break from a failed length or name check, with its message
            // already recorded.
            return false;
        }

        /// <summary>
        /// 更新数据(高级。配置文件加载后才可使用)
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <param name="ArrayColIndex_Modify">需要修改的列索引数组</param>
        /// <param name="ArrayColDataStr_Modify">修改后的数据数组</param>
        /// <param name="ArrayColIndex_Condition">条件列索引数组</param>
        /// <param name="ArrayColDataStr_Condition">条件数据数组</param>
        /// <param name="IsAddCondition">是否添加条件(True：在这个表中按条件查找，将符合条件的表更新数据。False：在这个表中，全部更新数据)</param>
        /// <returns>True：成功。False：失败</returns>
        public bool UpdateData(string TableName, int[] ArrayColIndex_Modify, String[] ArrayColDataStr_Modify, int[] ArrayColIndex_Condition, String[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            // Same checks as the index overload, but the table is found by name, and that same
            // string is then used in the SQL.
            do
            {
                try
                {
                    // A null TableName throws on Trim and is reported through the catch; a blank
                    // one gives ParamIndex:1.
                    if(TableName.Trim() == "") {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        break;
                    }

                    // A negative result means the name is not in the configured list, which leads
                    // to the configuration message instead of any database access.
                    int TableIndex = m_Galralix_List_TableName_TI.IndexOf(TableName);
                    if (TableIndex >= 0)
                    {
                        int TableIndex_Temp = TableIndex;

                        // From here the checks match the index overload. Positions are bounded by
                        // m_ColCount, lengths must agree, and neither array may exceed the column
                        // count.
                        for (int temp = 0; temp < ArrayColIndex_Modify.Length; temp++)
                        {
                            if (ArrayColIndex_Modify[temp] >= m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:2" + string.Format("!\r\nErrorValueIndex:{0}", temp);
                                return false;
                            }
                        }
                        // Each modify position must have one data string; a mismatch is reported
                        // as ParamIndex:3.
                        if (ArrayColIndex_Modify.Length != ArrayColDataStr_Modify.Length)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                            break;
                        }

                        // More modify entries than the table has columns is refused with
                        // ParamIndex:2.
                        if (ArrayColIndex_Modify.Length > m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                            break;
                        }




                        // Each condition position must be below m_ColCount; the first failure
                        // returns with its array position.
                        for (int temp = 0; temp < ArrayColIndex_Condition.Length; temp++)
                        {
                            if (ArrayColIndex_Condition[temp] >= m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)
                            {
                                m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\nParamIndex:4" + string.Format("!\r\nErrorValueIndex:{0}", temp);
                                return false;
                            }
                        }

                        // Condition positions and data strings must pair one for one, otherwise
                        // ParamIndex:5.
                        if (ArrayColIndex_Condition.Length != ArrayColDataStr_Condition.Length)//条件列数据数量选择为 添加或更新
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                            break;
                        }

                        if (ArrayColIndex_Condition.Length > m_Galralix_List_TableInformation[TableIndex_Temp].m_ColCount)//当前不需要判断是否等于，因为只能有一行（参考文件：2014_01_16-002.png）
                        {
                            m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                            break;
                        }


                        // The caller's string must name the table both in the configuration list
                        // and in the database.
                        if (IsSQLTable_Exist(TableName))
                        {
                            String sql;

                            sql = String.Format("UPDATE [{0}] ", TableName);

                            // The SET part is produced from the table's information record, the
                            // modify positions and their data.
                            sql += GetSQLStr_SetValue(m_Galralix_List_TableInformation[TableIndex_Temp], ArrayColIndex_Modify, ArrayColDataStr_Modify);

                            // The condition part receives the flag, positions and values; its text
                            // is appended directly after the SET text.
                            sql += GetSQLStr_Condition(m_Galralix_List_TableInformation[TableIndex_Temp], ArrayColIndex_Condition, ArrayColDataStr_Condition, IsAddCondition);

                            SqlCommand m_SQLCommand = new SqlCommand();
                            m_SQLCommand.Connection = m_Galralix_SqlConnection;
                            m_SQLCommand.CommandText = sql;

                            // Runs on the shared connection; an exception from the server is
                            // caught below.
                            m_SQLCommand.ExecuteNonQuery();
                            return true;
                        }
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                        return false;
                    }
                    // Unlike the index overload, this message ends with the table name rather than
                    // an index.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\nTableName:" + TableName;
                    return false;
                }
                catch (Exception ex)
                {
                    // Exceptions from Trim, the array accesses or execution all end here with
                    // their message stored.
                    m_Galralix_LastError = ex.Message.ToString();
                    return false;
                }
            } while (false);

            // Reached only after a break from one of the checks above, with its message already
            // recorded.
            return false;
        }
    }
}
