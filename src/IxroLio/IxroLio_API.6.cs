/*
 * Builds and runs SQL Server UPDATE statements for IxroLio_API from native pointer arguments. Each
 * public overload turns its char*, char**, int* or IxroLio_DataType* inputs into managed strings
 * and arrays with CC2S, CCA2AS, IA2AI or DTA2ADT, and checks lengths or column indexes. It then
 * confirms the table with IsSQLTable_Exist, appends a body from GetSQLStr_Update,
 * GetSQLStr_SetValue or GetSQLStr_Condition to an UPDATE [table] prefix, and executes it on the
 * shared m_Galralix_SqlConnection. Failed checks and exceptions caught inside each try set
 * m_Galralix_LastError and return false, so callers read that field after a false result. The
 * index-based overloads also rely on m_Galralix_List_TableName_TI and
 * m_Galralix_List_TableInformation being in the same order, because one index selects from both.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace IxroLio                      //命名空间
{
    public unsafe partial class IxroLio_API : IDisposable    //类
    {
        //公共方法

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">需要修改的数据列数</param>
        /// <param name="ArrayColNameCCA_Modify">需要修改的数据列名</param>
        /// <param name="ArrayColTypeIA_Modify">需要修改的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Modify">需要修改的数据值</param>
        /// <param name="ColCount_Condition">条件数据列数</param>
        /// <param name="ArrayColNameCCA_Condition">有关修改条件的数据列名</param>
        /// <param name="ArrayColTypeIA_Condition">有关修改条件的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Condition">有关修改条件的数据值</param>
        /// <param name="IsAddCondition">是否将两组条件连接 True:AND False:OR</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC,
            int ColCount_Modify, char** ArrayColNameCCA_Modify,
            int* ArrayColTypeIA_Modify,char** ArrayColDataStrCCA_Modify,
            int ColCount_Condition, char** ArrayColNameCCA_Condition,
            int* ArrayColTypeIA_Condition, char** ArrayColDataStrCCA_Condition,
            bool IsAddCondition)
        {
            // Conversion, validation and execution all sit inside this try. Any exception becomes
            // a false return with its message in m_Galralix_LastError instead of reaching the
            // caller.
            try
            {
                //数据表名获取
                string TableName = CC2S(TableNameCC);
                //数据列名获取
                string[] ArrayColName_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                //数据类型获取
                int[] ArrayColType_Modify = IA2AI(ColCount_Modify, ArrayColTypeIA_Modify);
                //数据值获取
                string[] ArrayColDataStr_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);

                //进入条件参数获取
                string[] ArrayColName_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                // ColCount_Condition sizes all three condition arrays, just as ColCount_Modify
                // sizes the modify ones. The two counts are independent, e.g. two SET columns with
                // one condition column.
                int[] ArrayColType_Condition = IA2AI(ColCount_Condition, ArrayColTypeIA_Condition);
                string[] ArrayColDataStr_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                //参数检查

                if (TableName.Trim() == "")
                {
                    // ParamIndex tells which check failed: 1 for the table name, 2 to 4 for the
                    // modify arrays and 5 to 7 for the condition arrays. Because of Trim, a name
                    // made only of spaces is rejected too.
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // GetLength(0) on these one-dimensional arrays is their element count. An empty
                // modify list is rejected before any SQL is built.
                int ArrayLength_Modify = ArrayColName_Modify.GetLength(0);
                if (ArrayLength_Modify == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:2";
                    return false;
                }

                // Names, types and values are matched by position, so the three modify arrays must
                // have equal lengths. For example, names {A,B} with types {x} fails here with
                // ParamIndex:3.
                int TestLength = ArrayLength_Modify;
                if (ArrayColType_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }
                if (ArrayColDataStr_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }

                // An empty condition list is rejected, so GetSQLStr_Update is never reached from
                // this overload without at least one condition column.
                int ArrayLength_Condition = ArrayColName_Condition.GetLength(0);
                if (ArrayLength_Condition == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:5";
                    return false;
                }

                // The same positional rule holds for the condition arrays, reported as ParamIndex
                // 6 and 7.
                TestLength = ArrayLength_Condition;
                if (ArrayColType_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:6";
                    return false;
                }
                if (ArrayColDataStr_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:7";
                    return false;
                }

                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    // The table name is wrapped in SQL Server square brackets with each ] doubled,
                    // so the whole name stays one delimited identifier; e.g. a]b becomes [a]]b].
                    // The trailing space separates it from the appended body.
                    string SQLStr = "UPDATE " +  "[" + TableName.Replace("]", "]]") + "] ";
                    // GetSQLStr_Update receives the checked arrays and IsAddCondition and returns
                    // the rest of the statement after the table name.
                    SQLStr += GetSQLStr_Update
                        (
                        ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify,
                        ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition,
                        IsAddCondition
                        );
                    // A new command is made on each call, over the connection this class shares.
                    // ExecuteNonQuery throws if that connection is not open, and the catch turns
                    // that into a false result.
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // The row count from ExecuteNonQuery is discarded, so a statement that matched
                    // no rows still returns true.
                    return true;
                }
                else
                {
                    // IsSQLTable_Exist runs before any SQL is built. The missing name is appended
                    // so the message shows which table was looked up.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is kept; a later failure overwrites it, so read it
                // straight after a false return.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">需要修改的数据列数</param>
        /// <param name="ArrayColNameCCA_Modify">需要修改的数据列名</param>
        /// <param name="ArrayColTypeDTA_Modify">需要修改的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Modify">需要修改的数据值</param>
        /// <param name="ColCount_Condition">条件数据列数</param>
        /// <param name="ArrayColNameCCA_Condition">有关修改条件的数据列名</param>
        /// <param name="ArrayColTypeDTA_Condition">有关修改条件的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Condition">有关修改条件的数据值</param>
        /// <param name="IsAddCondition">是否将两组条件连接 True:AND False:OR</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC,
            int ColCount_Modify, char** ArrayColNameCCA_Modify,
            IxroLio_DataType* ArrayColTypeDTA_Modify, char** ArrayColDataStrCCA_Modify,
            int ColCount_Condition, char** ArrayColNameCCA_Condition,
            IxroLio_DataType* ArrayColTypeDTA_Condition, char** ArrayColDataStrCCA_Condition,
            bool IsAddCondition)
        {
            // Same flow as the overload above, except that column types arrive as IxroLio_DataType
            // values through DTA2ADT. Those typed arrays select the matching GetSQLStr_Update
            // overload.
            try
            {
                //数据表名获取
                string TableName = CC2S(TableNameCC);
                //数据列名获取
                string[] ArrayColName_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                //数据类型获取
                IxroLio_DataType[] ArrayColType_Modify = DTA2ADT(ColCount_Modify, ArrayColTypeDTA_Modify);
                //数据值获取
                string[] ArrayColDataStr_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);

                //进入条件参数获取
                string[] ArrayColName_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                // Condition types here are also IxroLio_DataType, sized by ColCount_Condition.
                IxroLio_DataType[] ArrayColType_Condition = DTA2ADT(ColCount_Condition, ArrayColTypeDTA_Condition);
                string[] ArrayColDataStr_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                //参数检查

                if (TableName.Trim() == "")
                {
                    // ParamIndex numbering matches the int-typed overload, so callers can decode
                    // messages the same way for both.
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // Zero columns to set fails here with ParamIndex:2.
                int ArrayLength_Modify = ArrayColName_Modify.GetLength(0);
                if (ArrayLength_Modify == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:2";
                    return false;
                }

                // The type and value arrays must match the name count, e.g. three names need three
                // types and three values.
                int TestLength = ArrayLength_Modify;
                if (ArrayColType_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }
                if (ArrayColDataStr_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }

                // At least one condition column is required, reported as ParamIndex:5.
                int ArrayLength_Condition = ArrayColName_Condition.GetLength(0);
                if (ArrayLength_Condition == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:5";
                    return false;
                }

                // The condition types and values must match the condition name count, reported as
                // 6 and 7.
                TestLength = ArrayLength_Condition;
                if (ArrayColType_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:6";
                    return false;
                }
                if (ArrayColDataStr_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:7";
                    return false;
                }

                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    // Closing brackets in the name are doubled so it stays inside the [ ]
                    // delimiters.
                    string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The IxroLio_DataType arrays choose the typed GetSQLStr_Update overload, with
                    // the same IsAddCondition flag.
                    SQLStr += GetSQLStr_Update
                        (
                        ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify,
                        ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition,
                        IsAddCondition
                        );
                    // The command runs on m_Galralix_SqlConnection, which must already be open.
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // true only says the statement executed; it may have changed zero rows.
                    return true;
                }
                else
                {
                    // Reached when IsSQLTable_Exist reports the table absent; no SQL is sent.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any database or conversion exception ends up here as a false result.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 通过表名与数据ID修改一条数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC">需要修改的数据列名</param>
        /// <param name="ColType">需要修改的数据的数据类型</param>
        /// <param name="ColDataStrCC">需要修改成的数据值</param>
        /// <param name="DataID">修改条件:数据ID</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC, char* ColNameCC,
            int ColType, char* ColDataStrCC,
            int DataID)
        {
            // Updates one column in the rows whose ID column equals DataID. Only the table name is
            // checked, so an empty column name or value goes straight into GetSQLStr_SetValue.
            try
            {
                //数据表名获取
                string TableName = CC2S(TableNameCC);
                //数据列名获取
                string ColName = CC2S(ColNameCC);
                //数据值获取
                string ColDataStr = CC2S(ColDataStrCC);

                // The table name is the only input tested before the existence check.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }
                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    // The table name is bracket-quoted as in the other overloads.
                    string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // GetSQLStr_SetValue builds the assignment part from the column name, the int
                    // type code and the value string.
                    SQLStr += GetSQLStr_SetValue(ColName, ColType, ColDataStr);
                    // DataID is formatted straight into the text; e.g. DataID 42 appends WHERE
                    // ID=42; so the table needs a column named ID.
                    SQLStr += string.Format("WHERE ID={0};", DataID);
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // Returned even when no row has that ID, since the affected count is not read.
                    return true;
                }
                else
                {
                    // No statement is sent when the table is absent.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including one from a missing ID column, are reported here.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 通过表名与数据ID修改一条数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColNameCC">需要修改的数据列名</param>
        /// <param name="ColType">需要修改的数据的数据类型</param>
        /// <param name="ColDataStrCC">需要修改成的数据值</param>
        /// <param name="DataID">修改条件:数据ID</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC, char* ColNameCC,
            IxroLio_DataType ColType, char* ColDataStrCC,
            int DataID)
        {
            // Same single-row update by ID, with the column type given as an IxroLio_DataType,
            // which selects the matching GetSQLStr_SetValue overload.
            try
            {
                //数据表名获取
                string TableName = CC2S(TableNameCC);
                //数据列名获取
                string ColName = CC2S(ColNameCC);
                //数据值获取
                string ColDataStr = CC2S(ColDataStrCC);

                // A blank or whitespace table name stops the call before any database access.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }
                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The typed value lets GetSQLStr_SetValue build the assignment without an int
                    // code.
                    SQLStr += GetSQLStr_SetValue(ColName, ColType, ColDataStr);
                    // The row is chosen only by the ID column, e.g. DataID 7 gives WHERE ID=7;.
                    SQLStr += string.Format("WHERE ID={0};", DataID);
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // A true result does not prove that a row with that ID existed.
                    return true;
                }
                else
                {
                    // The table name is echoed to show which lookup failed.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Failures from execution land here with the exception message.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">数据表名</param>
        /// <param name="ColNameCC_Modify">需要修改的数据列名</param>
        /// <param name="ColType_Modify">需要修改的数据类型</param>
        /// <param name="ColDataStrCC_Modify">需要修改的数据值</param>
        /// <param name="ColNameCC_Condition">有关修改条件的数据列名</param>
        /// <param name="ColType_Condition">有关修改条件的数据类型</param>
        /// <param name="ColDataStrCC_Condition">有关修改条件的数据值</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC, 
            char* ColNameCC_Modify, IxroLio_DataType ColType_Modify, char* ColDataStrCC_Modify,
            char* ColNameCC_Condition, int ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Updates one column under one condition. The set column's type is an IxroLio_DataType
            // and the condition column's type is an int, which picks the matching six-argument
            // GetSQLStr_Update overload.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // All four strings are converted before the table-name check, so every pointer is
                // read even when the call later fails.
                string ColName_Modify = CC2S(ColNameCC_Modify);
                string ColDataStr_Modify = CC2S(ColDataStrCC_Modify);
                string ColName_Condition = CC2S(ColNameCC_Condition);
                string ColDataStr_Condition = CC2S(ColDataStrCC_Condition);

                // SQLStr and the command are declared up front but assigned only on the path where
                // the table exists.
                string SQLStr;
                SqlCommand m_SqlCommand;

                // Only the table name is checked; empty column names or values are passed through
                // as they are.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // The existence check guards both building and running the statement.
                if (IsSQLTable_Exist(TableName))
                {
                    // The bracket quoting doubles any ] inside the name.
                    SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The single set triple and single condition triple are passed in order; no
                    // IsAddCondition flag is needed with one condition.
                    SQLStr += GetSQLStr_Update
                        (
                        ColName_Modify, ColType_Modify, ColDataStr_Modify,
                        ColName_Condition, ColType_Condition, ColDataStr_Condition
                        );
                    // A fresh command is bound to the shared connection for this one statement.
                    m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // Success here means execution without an exception.
                    return true;
                }
                else
                {
                    // Nothing is executed when the table is absent.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception message replaces m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">数据表名</param>
        /// <param name="ColNameCC_Modify">需要修改的数据列名</param>
        /// <param name="ColType_Modify">需要修改的数据类型</param>
        /// <param name="ColDataStrCC_Modify">需要修改的数据值</param>
        /// <param name="ColNameCC_Condition">有关修改条件的数据列名</param>
        /// <param name="ColType_Condition">有关修改条件的数据类型</param>
        /// <param name="ColDataStrCC_Condition">有关修改条件的数据值</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC,
            char* ColNameCC_Modify, int ColType_Modify, char* ColDataStrCC_Modify,
            char* ColNameCC_Condition, IxroLio_DataType ColType_Condition, char* ColDataStrCC_Condition)
        {
            // The type mix is the reverse of the overload above: an int type for the set column
            // and an IxroLio_DataType for the condition column.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // The names and values are read from the native pointers before validation.
                string ColName_Modify = CC2S(ColNameCC_Modify);
                string ColDataStr_Modify = CC2S(ColDataStrCC_Modify);
                string ColName_Condition = CC2S(ColNameCC_Condition);
                string ColDataStr_Condition = CC2S(ColDataStrCC_Condition);

                string SQLStr;
                SqlCommand m_SqlCommand;

                // A whitespace-only table name counts as empty.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // IsSQLTable_Exist must report the table before any SQL is built.
                if (IsSQLTable_Exist(TableName))
                {
                    // The bracket-quoted table name begins the statement.
                    SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // Overload resolution on the int and IxroLio_DataType arguments picks which
                    // GetSQLStr_Update runs.
                    SQLStr += GetSQLStr_Update
                        (
                        ColName_Modify, ColType_Modify, ColDataStr_Modify,
                        ColName_Condition, ColType_Condition, ColDataStr_Condition
                        );
                    // The command runs on m_Galralix_SqlConnection as it stands; it is not opened
                    // here.
                    m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // The affected row count is not checked.
                    return true;
                }
                else
                {
                    // The missing table name goes into the message.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions become a false return.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">数据表名</param>
        /// <param name="ColNameCC_Modify">需要修改的数据列名</param>
        /// <param name="ColType_Modify">需要修改的数据类型</param>
        /// <param name="ColDataStrCC_Modify">需要修改的数据值</param>
        /// <param name="ColNameCC_Condition">有关修改条件的数据列名</param>
        /// <param name="ColType_Condition">有关修改条件的数据类型</param>
        /// <param name="ColDataStrCC_Condition">有关修改条件的数据值</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC,
            char* ColNameCC_Modify, int ColType_Modify, char* ColDataStrCC_Modify,
            char* ColNameCC_Condition, int ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Variant with both column types given as int codes.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // Each char* is converted separately with CC2S.
                string ColName_Modify = CC2S(ColNameCC_Modify);
                string ColDataStr_Modify = CC2S(ColDataStrCC_Modify);
                string ColName_Condition = CC2S(ColNameCC_Condition);
                string ColDataStr_Condition = CC2S(ColDataStrCC_Condition);

                string SQLStr;
                SqlCommand m_SqlCommand;

                // ParamIndex:1 refers to the table name argument.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // Existence is tested on the converted name.
                if (IsSQLTable_Exist(TableName))
                {
                    // The ] characters are doubled inside the brackets.
                    SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The int-int GetSQLStr_Update overload builds the SET and condition text.
                    SQLStr += GetSQLStr_Update
                        (
                        ColName_Modify, ColType_Modify, ColDataStr_Modify,
                        ColName_Condition, ColType_Condition, ColDataStr_Condition
                        );
                    // Each call gets its own command on the shared connection.
                    m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // Zero updated rows still returns true.
                    return true;
                }
                else
                {
                    // The call stops without SQL when the table is missing.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // The exception message is stored for the caller.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="TableNameCC">数据表名</param>
        /// <param name="ColNameCC_Modify">需要修改的数据列名</param>
        /// <param name="ColType_Modify">需要修改的数据类型</param>
        /// <param name="ColDataStrCC_Modify">需要修改的数据值</param>
        /// <param name="ColNameCC_Condition">有关修改条件的数据列名</param>
        /// <param name="ColType_Condition">有关修改条件的数据类型</param>
        /// <param name="ColDataStrCC_Condition">有关修改条件的数据值</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC,
            char* ColNameCC_Modify, IxroLio_DataType ColType_Modify, char* ColDataStrCC_Modify,
            char* ColNameCC_Condition, IxroLio_DataType ColType_Condition, char* ColDataStrCC_Condition)
        {
            // Variant with both column types given as IxroLio_DataType.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // Values stay strings; the types decide how GetSQLStr_Update uses them.
                string ColName_Modify = CC2S(ColNameCC_Modify);
                string ColDataStr_Modify = CC2S(ColDataStrCC_Modify);
                string ColName_Condition = CC2S(ColNameCC_Condition);
                string ColDataStr_Condition = CC2S(ColDataStrCC_Condition);

                string SQLStr;
                SqlCommand m_SqlCommand;

                // An empty table name is reported before the database is touched.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // The table must exist before the statement is built.
                if (IsSQLTable_Exist(TableName))
                {
                    // The bracket-quoted name starts the UPDATE text.
                    SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The IxroLio_DataType pair selects the fully typed GetSQLStr_Update overload.
                    SQLStr += GetSQLStr_Update
                        (
                        ColName_Modify, ColType_Modify, ColDataStr_Modify,
                        ColName_Condition, ColType_Condition, ColDataStr_Condition
                        );
                    // The statement executes on the connection this class holds.
                    m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // true after the statement ran without an exception.
                    return true;
                }
                else
                {
                    // No statement runs for a missing table.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are turned into a stored message and a false result.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 以直接输出SQL语句的形式修改数据（谨慎使用）
        /// </summary>
        /// <param name="TableNameCC">数据表名</param>
        /// <param name="SQLStrCC">操作数据库的指令语句</param>
        /// <returns></returns>
        public bool UpdateData(
            char* TableNameCC, char* SQLStrCC)
        {
            // TableName is used only for the existence check. SQLStr runs exactly as given, and
            // nothing ties it to that table or limits it to an UPDATE.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // The statement text comes from the caller whole; no quoting or escaping is
                // applied to it.
                string SQLStr = CC2S(SQLStrCC);

                SqlCommand m_SqlCommand;

                // Even a complete statement is refused when the table name argument is blank.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // The statement runs only if the named table exists, whatever table SQLStr itself
                // refers to.
                if (IsSQLTable_Exist(TableName))
                {
                    m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    // The caller's text becomes the command text unchanged.
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // Row counts or result sets the statement produces are not returned.
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }

        /// <summary>
        /// 用表索引修改数据
        /// </summary>
        /// <param name="TableIndex">表索引</param>
        /// <param name="ColCount_Modify">需要修改数据的数量</param>
        /// <param name="ArrayColIndexIA_Modify">需要修改数据的列的索引</param>
        /// <param name="ArrayColDataStrCCA_Modify">需要修改的数据值</param>
        /// <param name="ColCount_Condition">条件数量</param>
        /// <param name="ArrayColIndexIA_Condition">筛选条件的列的索引</param>
        /// <param name="ArrayColDataStrCCA_Condition">筛选的值</param>
        /// <param name="IsAddCondition">是否需要增加筛选条件:true = and false = null</param>
        /// <returns></returns>
        public bool UpdateData_ByTableIndex(
            int TableIndex,
            int ColCount_Modify, int* ArrayColIndexIA_Modify, char** ArrayColDataStrCCA_Modify,
            int ColCount_Condition, int* ArrayColIndexIA_Condition, char** ArrayColDataStrCCA_Condition,
            bool IsAddCondition)
        {
            // Column positions come from m_Galralix_List_TableInformation rather than from names,
            // and the table is chosen by its position in m_Galralix_List_TableName_TI.
            try
            {
                // ArrayColIndex_Condition is filled from the modify count and pointer, and
                // ArrayColIndex_Modify from the condition ones. The rest of the method keeps this
                // pairing: ArrayColIndex_Condition goes with ArrayColDataStr_Modify into
                // GetSQLStr_SetValue, and ArrayColIndex_Modify with ArrayColDataStr_Condition into
                // GetSQLStr_Condition.
                int[] ArrayColIndex_Condition = IA2AI(ColCount_Modify, ArrayColIndexIA_Modify);
                string[] ArrayColDataStr_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);
                int[] ArrayColIndex_Modify = IA2AI(ColCount_Condition, ArrayColIndexIA_Condition);
                string[] ArrayColDataStr_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                // TableIndex must run from 0 to Count-1. For example, with three configured
                // tables, 0 to 2 pass while 3 or -1 fall to the not-found message.
                if (TableIndex > -1 && TableIndex < m_Galralix_List_TableName_TI.Count)
                {
                    // The configured name, not a caller string, is used for the existence check
                    // and the statement.
                    string TableName = m_Galralix_List_TableName_TI[TableIndex];

                    //参数检查

                    if (TableName.Trim() == "")
                    {
                        // The failing index is included so an empty configured entry can be
                        // located.
                        m_Galralix_LastError = string.Format("The TableName At {0} Can Not Be Null!",TableIndex) + "\r\n" + "ParamIndex:1";
                        return false;
                    }

                    // The same index selects the information record, so
                    // m_Galralix_List_TableInformation needs an entry at each position the name
                    // list has. Otherwise the indexer throws and the catch reports it.
                    int TableInformationIndex = TableIndex;

                    // Each index to set is compared with the table's m_ColCount. With m_ColCount
                    // 4, index 3 passes and 4 fails; ErrorValueIndex gives the array position of
                    // the first bad entry.
                    for (int i = 0; i < ArrayColIndex_Condition.Length; i++)
                    {
                        if (ArrayColIndex_Condition[i] >= m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\n" + "ParamIndex:2" + string.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }

                    // Each index to set pairs with one value by position, so the two lengths must
                    // match.
                    if (ArrayColIndex_Condition.Length != ArrayColDataStr_Modify.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                        return false;
                    }

                    // More set columns than the table has is rejected even when each index is in
                    // range, as with repeats: m_ColCount 2 and indexes {0,0,1} fail here.
                    if (ArrayColIndex_Condition.Length > m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:2";
                        return false;
                    }

                    // The condition indexes go through the same range test, reported as
                    // ParamIndex:4 with the position of the failing entry.
                    for (int i = 0; i < ArrayColIndex_Modify.Length; i++)
                    {
                        if (ArrayColIndex_Modify[i] >= m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                        {
                            m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\n" + "ParamIndex:4" +string.Format("!\r\nErrorValueIndex:{0}", i);
                            return false;
                        }
                    }

                    // Condition indexes and condition values are also paired by position.
                    if (ArrayColIndex_Modify.Length != ArrayColDataStr_Condition.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:5";
                        return false;
                    }

                    // Unlike the name-based overloads, there is no zero-length check, so empty
                    // index arrays pass every test in this method.
                    if (ArrayColIndex_Modify.Length > m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                        return false;
                    }

                    //具体数据库和数据表修改

                    if (IsSQLTable_Exist(TableName))
                    {
                        // The configured name is bracket-quoted with ] doubled before the body is
                        // appended.
                        string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                        // GetSQLStr_SetValue gets the information record so it can resolve each
                        // index to a column of this table.
                        SQLStr += GetSQLStr_SetValue(m_Galralix_List_TableInformation[TableInformationIndex],ArrayColIndex_Condition,ArrayColDataStr_Modify);
                        // GetSQLStr_Condition uses the same record with the condition indexes,
                        // values and IsAddCondition.
                        SQLStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[TableInformationIndex], ArrayColIndex_Modify, ArrayColDataStr_Condition,IsAddCondition);

                        // The statement runs on m_Galralix_SqlConnection in a new command.
                        SqlCommand m_SqlCommand = new SqlCommand();
                        m_SqlCommand.Connection = m_Galralix_SqlConnection;
                        m_SqlCommand.CommandText = SQLStr;
                        m_SqlCommand.ExecuteNonQuery();
                        // true once ExecuteNonQuery returns, whatever number of rows changed.
                        return true;
                    }
                    else
                    {
                        // A configured table that no longer exists in the database ends here.
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                        return false;
                    }
                }
                else
                {
                    // The message names the configuration table in
                    // m_Galralix_TableName_TabelInformation and the index that was not found.
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + string.Format("!\r\nTableIndex:{0}", TableIndex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a short information list or a closed connection, are
                // reported here.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 用表名修改数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">需要修改数据的数量</param>
        /// <param name="ArrayColIndexIA_Modify">需要修改数据的列的索引</param>
        /// <param name="ArrayColDataStrCCA_Modify">需要修改的数据值</param>
        /// <param name="ColCount_Condition">条件数量</param>
        /// <param name="ArrayColIndexIA_Condition">筛选条件的列的索引</param>
        /// <param name="ArrayColDataStrCCA_Condition">筛选的值</param>
        /// <param name="IsAddCondition">是否需要增加筛选条件:true = and false = null</param>
        /// <returns></returns>
        public bool UpdateData_ByTableName(
            char* TableNameCC,
            int ColCount_Modify, int* ArrayColIndexIA_Modify, char** ArrayColDataStrCCA_Modify,
            int ColCount_Condition, int* ArrayColIndexIA_Condition, char** ArrayColDataStrCCA_Condition,
            bool IsAddCondition)
        {
            // Looks up the table by name in the configured list, then validates and builds exactly
            // as UpdateData_ByTableIndex does.
            try
            {
                //转换表名和参数项
                string TableName = CC2S(TableNameCC);
                // ArrayColIndex_Modify comes from the condition count and pointer, and
                // ArrayColIndex_Condition from the modify ones, with the same pairing into
                // GetSQLStr_SetValue and GetSQLStr_Condition as the index overload.
                int[] ArrayColIndex_Modify = IA2AI(ColCount_Condition, ArrayColIndexIA_Condition);
                string[] ArrayColDataStr_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);
                int[] ArrayColIndex_Condition = IA2AI(ColCount_Modify, ArrayColIndexIA_Modify);
                string[] ArrayColDataStr_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                //参数检查

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // Array.IndexOf on a copy of the name list gives the first entry equal to
                // TableName under string equality, so case must match exactly; it returns -1 when
                // there is no match.
                int TableIndex = Array.IndexOf(m_Galralix_List_TableName_TI.ToArray(), TableName);

                // A name missing from the configuration fails even if the database has that table.
                if (TableIndex < 0)
                {
                    m_Galralix_LastError = "The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation + "!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

                // The position found in the name list also selects the information record.
                int TableInformationIndex = TableIndex;

                // Indexes to set must be below m_ColCount; e.g. with m_ColCount 3, index 3 fails
                // with ErrorValueIndex at its position.
                for (int i = 0; i < ArrayColIndex_Condition.Length; i++)
                {
                    if (ArrayColIndex_Condition[i] >= m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\n" + "ParamIndex:2" + string.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }

                // The set indexes and set values must be the same length.
                if (ArrayColIndex_Condition.Length != ArrayColDataStr_Modify.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }

                // A set list longer than the column count is rejected, which catches repeated
                // indexes beyond m_ColCount.
                if (ArrayColIndex_Condition.Length > m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:2";
                    return false;
                }

                // Condition indexes get the same upper-bound check, reported as ParamIndex:4.
                for (int i = 0; i < ArrayColIndex_Modify.Length; i++)
                {
                    if (ArrayColIndex_Modify[i] >= m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                    {
                        m_Galralix_LastError = "The ArrayColIndex Is Out Of Range " + "\r\n" + "ParamIndex:4" + string.Format("!\r\nErrorValueIndex:{0}", i);
                        return false;
                    }
                }

                // Condition indexes and values must pair up one to one.
                if (ArrayColIndex_Modify.Length != ArrayColDataStr_Condition.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:5";
                    return false;
                }

                // No zero-length check exists here, so empty arrays pass these tests as in the
                // index overload.
                if (ArrayColIndex_Modify.Length > m_Galralix_List_TableInformation[TableInformationIndex].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }

                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    // The caller's name is quoted with ] doubled; it already matched a configured
                    // entry exactly.
                    string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The set part is built from the information record, the set indexes and their
                    // values.
                    SQLStr += GetSQLStr_SetValue(m_Galralix_List_TableInformation[TableInformationIndex], ArrayColIndex_Condition, ArrayColDataStr_Modify);
                    // The condition part comes from the same record with IsAddCondition.
                    SQLStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[TableInformationIndex], ArrayColIndex_Modify, ArrayColDataStr_Condition, IsAddCondition);

                    // Executed on the shared connection through a new command.
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // true once the statement has run.
                    return true;
                }
                else
                {
                    // Configured but absent from the database gives this message.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Failures inside the try are stored and turned into false.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// 用表名修改数据
        /// </summary>
        /// <param name="TableNameCC">表名</param>
        /// <param name="ColCount_Modify">需要修改数据的数量</param>
        /// <param name="ArrayColNameCCA_Modify">需要修改的列的列名</param>
        /// <param name="ArrayColTypeDTA_Modify">需要修改的列的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Modify">需要修改的数据值</param>
        /// <param name="ColCount_Condition">条件数量</param>
        /// <param name="ArrayColNameCCA_Condition">筛选条件的列的列名</param>
        /// <param name="ArrayColTypeIA_Condition">筛选条件的列的数据类型</param>
        /// <param name="ArrayColDataStrCCA_Condition">筛选的值</param>
        /// <param name="IsAddCondition">是否需要增加筛选条件:true = and false = null</param>
        /// <returns></returns>
        public bool UpdateData_ByTableName(
            char* TableNameCC,
            int ColCount_Modify, char** ArrayColNameCCA_Modify,
            IxroLio_DataType* ArrayColTypeDTA_Modify, char** ArrayColDataStrCCA_Modify,
            int ColCount_Condition, char** ArrayColNameCCA_Condition,
            int* ArrayColTypeIA_Condition, char** ArrayColDataStrCCA_Condition,
            bool IsAddCondition)
        {
            // Does not consult the configured table lists. It validates and builds like UpdateData
            // with name arrays, taking set types as IxroLio_DataType and condition types as int.
            try
            {
                //数据表名获取
                string TableName = CC2S(TableNameCC);
                //数据列名获取
                string[] ArrayColName_Modify = CCA2AS(ColCount_Modify, ArrayColNameCCA_Modify);
                //数据类型获取
                IxroLio_DataType[] ArrayColType_Modify = DTA2ADT(ColCount_Modify, ArrayColTypeDTA_Modify);
                //数据值获取
                string[] ArrayColDataStr_Modify = CCA2AS(ColCount_Modify, ArrayColDataStrCCA_Modify);

                //进入条件参数获取
                string[] ArrayColName_Condition = CCA2AS(ColCount_Condition, ArrayColNameCCA_Condition);
                // Condition types are int codes while set types are IxroLio_DataType, which picks
                // the mixed GetSQLStr_Update overload.
                int[] ArrayColType_Condition = IA2AI(ColCount_Condition, ArrayColTypeIA_Condition);
                string[] ArrayColDataStr_Condition = CCA2AS(ColCount_Condition, ArrayColDataStrCCA_Condition);

                //参数检查

                if (TableName.Trim() == "")
                {
                    // The table name must be non-blank, reported as ParamIndex:1.
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\n" + "ParamIndex:1";
                    return false;
                }

                // At least one column to set is required.
                int ArrayLength_Modify = ArrayColName_Modify.GetLength(0);
                if (ArrayLength_Modify == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:2";
                    return false;
                }

                // The set types and values must match the set name count.
                int TestLength = ArrayLength_Modify;
                if (ArrayColType_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:3";
                    return false;
                }
                if (ArrayColDataStr_Modify.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:4";
                    return false;
                }

                // At least one condition column is required.
                int ArrayLength_Condition = ArrayColName_Condition.GetLength(0);
                if (ArrayLength_Condition == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\n" + "ParamIndex:5";
                    return false;
                }

                // The condition types and values must match the condition name count.
                TestLength = ArrayLength_Condition;
                if (ArrayColType_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:6";
                    return false;
                }
                if (ArrayColDataStr_Condition.GetLength(0) != TestLength)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\n" + "ParamIndex:7";
                    return false;
                }

                //具体数据库和数据表修改

                if (IsSQLTable_Exist(TableName))
                {
                    // The bracket-quoted table name begins the statement.
                    string SQLStr = "UPDATE " + "[" + TableName.Replace("]", "]]") + "] ";
                    // The mixed-type arrays and IsAddCondition go to GetSQLStr_Update, which
                    // supplies the text after the table name.
                    SQLStr += GetSQLStr_Update
                        (
                        ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify,
                        ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition,
                        IsAddCondition
                        );
                    // The command is bound to m_Galralix_SqlConnection and run once.
                    SqlCommand m_SqlCommand = new SqlCommand();
                    m_SqlCommand.Connection = m_Galralix_SqlConnection;
                    m_SqlCommand.CommandText = SQLStr;
                    m_SqlCommand.ExecuteNonQuery();
                    // The affected row count is not inspected.
                    return true;
                }
                else
                {
                    // No statement runs when the table is absent.
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\n" + "TableName:" + TableName;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception ends as a false return with its message kept.
                m_Galralix_LastError = ex.Message.ToString();
                return false; ;
            }
        }
    }

}
