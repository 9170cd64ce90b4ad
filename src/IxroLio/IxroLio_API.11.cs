/*
 * Reads rows from a SQL Server table over the shared connection m_Galralix_SqlConnection and hands
 * them back either as a newly filled DataTable or as an open SqlDataReader. The caller picks a
 * table by name or by index into the configured list m_Galralix_List_TableName_TI, and the WHERE
 * part comes from GetSQLStr_Condition (built from column names, types and values, or from
 * configured column indexes), from an ID, or from caller-supplied SQL text. Each method checks its
 * arguments, confirms the table with IsSQLTable_Exist, builds "SELECT * FROM [name] " plus the
 * condition, and returns true. Any failure stores a message in m_Galralix_LastError and returns
 * false, and exceptions are caught rather than rethrown. The unsafe entry points turn native
 * pointers into managed strings and arrays with CC2S, CCA2AS, IA2AI and DTA2ADT before following
 * the same path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace IxroLio
{
    #region Main

    public partial class IxroLio_API : IDisposable
    {

        /// <summary>
        /// Native-callable query into a DataTable. The return value and IsAddCondition are
        /// marshalled as one-byte booleans. Callers should read m_Galralix_LastError whenever the
        /// result is false.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool QueryData_String(
                                        char* TableNameCC,
                                        int ColCount,
                                        char** ArrayColNameCCA,
                                        int* ArrayColTypeIA,
                                        char** ArrayDataStrCCA,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref DataTable DataTableParam
                                        )
        {
            // Assigned before the try block, so the caller always gets a non-null table back. That
            // table stays empty after a validation failure or a caught exception.
            DataTableParam = new DataTable();

            try
            {
                // Conversion happens inside the try, so an exception thrown here ends up in
                // m_Galralix_LastError instead of reaching the native caller.
                string TableName = CC2S(TableNameCC);

                // ColCount is passed to each converter, so all three native arrays are read with
                // the same entry count.
                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                int[] ArrayColType = IA2AI(ColCount, ArrayColTypeIA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                // Trimming first means a name such as "   " is rejected just like an empty one.
                // ParamIndex:1 in the message points at the first argument.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                int ArrayCount = ArrayColName.Length;

                // An empty column list is refused before any SQL is built. ParamIndex:2 refers to
                // the column-name array.
                if (ArrayCount == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                // The other two arrays must match the name array in length. A wrong type array
                // reports ParamIndex:3 and a wrong data array reports ParamIndex:4, so the caller
                // can tell which one was wrong.
                int CompArrayCount = ArrayCount;
                if (ArrayColType.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                // The query is built only for a table that IsSQLTable_Exist confirms. Otherwise
                // the else branch records the table name in the error text.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    // Each "]" is doubled so the name stays inside the T-SQL brackets. For
                    // example, a]b becomes [a]]b].
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The trailing space after the table name lets whatever text
                    // GetSQLStr_Condition returns follow directly. This overload takes Int32
                    // column types.
                    SQLStr += GetSQLStr_Condition(ArrayColName,
                        ArrayColType, ArrayDataStr, IsAddCondition);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // Runs the SELECT on the shared connection. The adapter below then executes
                    // the same command text again to fill the table.
                    SqlCommandLocalVarible.ExecuteNonQuery();

                    SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);

                    // Fill adds the result's columns and rows to DataTableParam. The method
                    // returns true even when no rows match.
                    SqlDataAdapterLocalVarible.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                // Only the exception message is kept. Control falls through to the final return
                // false.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

        /// <summary>
        /// Same flow as QueryData_String, except the column types arrive as a native
        /// IxroLio_DataType array. That selects the enum-typed GetSQLStr_Condition overload.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool QueryData_ADT(
                                        char* TableNameCC,
                                        int ColCount,
                                        char** ArrayColNameCCA,
                                        IxroLio_DataType* ArrayColTypeDTA,
                                        char** ArrayDataStrCCA,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref DataTable DataTableParam
                                        )
        {
            // A non-null, empty table is handed back on every failure path.
            DataTableParam = new DataTable();

            try
            {
                string TableName = CC2S(TableNameCC);

                string[] ArrayColName = CCA2AS(ColCount, ArrayColNameCCA);
                // DTA2ADT reads ColCount enum values from the native pointer.
                IxroLio_DataType[] ArrayColType = DTA2ADT(ColCount, ArrayColTypeDTA);
                string[] ArrayDataStr = CCA2AS(ColCount, ArrayDataStrCCA);

                // Validation order is table name, then empty column list, then the lengths of the
                // type and data arrays. The first failing check decides the message.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                int ArrayCount = ArrayColName.Length;

                if (ArrayCount == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                int CompArrayCount = ArrayCount;
                if (ArrayColType.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                // If the table is not confirmed, nothing is executed and the message carries the
                // table name.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    // Bracket quoting with doubled "]" keeps the table name a single identifier.
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The condition text comes from the overload that takes IxroLio_DataType[].
                    SQLStr += GetSQLStr_Condition(ArrayColName,
                        ArrayColType, ArrayDataStr, IsAddCondition);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // The command runs here once before the adapter reuses it.
                    SqlCommandLocalVarible.ExecuteNonQuery();

                    SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);

                    // The filled table is the output. A true result can still come with zero rows.
                    SqlDataAdapterLocalVarible.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                // The message from a conversion, existence check or SQL error is stored, and false
                // is returned below.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

        /// <summary>
        /// Single-column variant taking an Int32 type code. It needs no array-length checks because
        /// exactly one name, type and value are supplied.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool QueryData_String_Condition1(
                                        char* TableNameCC,
                                        char* ColNameCC,
                                        Int32 ColType,
                                        char* ColDataStrCC,
                                        ref DataTable DataTableParam
                                        )
        {
            DataTableParam = new DataTable();

            try
            {
                string TableName = CC2S(TableNameCC);
                string ColName = CC2S(ColNameCC);
                // Only the table name is checked for blanks. Column name and value go to
                // GetSQLStr_Condition as converted.
                string ColDataStr = CC2S(ColDataStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The three-argument overload builds the condition for one column from its
                    // name, Int32 type and value text.
                    SQLStr += GetSQLStr_Condition( ColName, ColType, ColDataStr);
                    SqlCommandLocalVarible.CommandText = SQLStr;
                    // The command runs before Fill executes it again through the adapter.
                    SqlCommandLocalVarible.ExecuteNonQuery();
                    SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);
                    // Rows land in the table assigned at the top of the method.
                    SqlDataAdapterLocalVarible.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

        /// <summary>
        /// Same as QueryData_String_Condition1, but the column type is an IxroLio_DataType value,
        /// so a different GetSQLStr_Condition overload is chosen.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool QueryData_String_Condition2(
                                        char* TableNameCC,
                                        char* ColNameCC,
                                        IxroLio_DataType ColType,
                                        char* ColDataStrCC,
                                        ref DataTable DataTableParam
                                        )
        {
            // The out table exists even when the method fails.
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
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The enum-typed single-column overload supplies the condition text.
                    SQLStr += GetSQLStr_Condition( ColName, ColType, ColDataStr);
                    SqlCommandLocalVarible.CommandText = SQLStr;
                    SqlCommandLocalVarible.ExecuteNonQuery();
                    SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);
                    // Fill populates DataTableParam, and success is reported regardless of row
                    // count.
                    SqlDataAdapterLocalVarible.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

        /// <summary>
        /// Runs caller-supplied SQL text into a DataTable. TableNameCC is used only to require that
        /// a table exists.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool QueryData_String_SQLStr(
                                        char* TableNameCC,
                                        char* SQLStrCC,
                                        ref DataTable DataTableParam
                                        )
        {
            DataTableParam = new DataTable();

            try
            {
                string TableName = CC2S(TableNameCC);
                // The converted SQL text is used as given, with no table prefix or condition
                // added.
                string SQLStr = CC2S(SQLStrCC);

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // Only the existence of TableName gates the call. SQLStr itself is not checked
                // against that table.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    // Unlike the other DataTable methods, there is no separate execute step. Fill
                    // runs the command once.
                    SqlCommandLocalVarible.CommandText =SQLStr;
                    SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);
                    SqlDataAdapterLocalVarible.Fill(DataTableParam);
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                // A syntax or runtime error from the supplied SQL shows up here as the last error.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

        /// <summary>
        /// Managed overload that picks the table by position in m_Galralix_List_TableName_TI and
        /// returns an open SqlDataReader. On the validation returns the reader argument is left as
        /// passed in; it is set to null only when the table is missing or an exception is caught.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        Int32 TableIndex,
                                        Int32[] ArrayColIndex,
                                        String[] ArrayDataStr,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref SqlDataReader SqlDataReaderParam
                                        )
        {

            try
            {

                // Guards the list lookup. An index outside 0..Count-1 goes to the else branch,
                // whose message names the configuration table and the index.
                if (TableIndex >= 0
                     && TableIndex < m_Galralix_List_TableName_TI.Count)
                {



                    String TableName = m_Galralix_List_TableName_TI[TableIndex];
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }



                    // The same index also selects the entry in m_Galralix_List_TableInformation,
                    // so both lists must hold their tables in the same order.
                    Int32 i = TableIndex;
                    #region

                    // Each column index must be below the table's m_ColCount. For example, with
                    // m_ColCount 5, {0, 5} fails at j=1 and the message reports ErrorValueIndex:1.
                    for (int j = 0; j < ArrayColIndex.Length; j++)
                    {
                        if (ArrayColIndex[j] >= (m_Galralix_List_TableInformation[i].m_ColCount))
                        {
                            m_Galralix_LastError = ("The ArrayColIndex Is Out Of Range "
                    + ("\r\nParamIndex:2") + (String.Format("!\r\nErrorValueIndex:{0}", j)));
                            return false;
                        }
                    }
                    #endregion
                    // This check runs after the range loop, so an out-of-range index is reported
                    // (ParamIndex:2) before a length mismatch (ParamIndex:3).
                    if (ArrayColIndex.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    // More column indexes than configured columns is refused. With m_ColCount 3,
                    // four indexes fail here even if each one is in range.
                    if (ArrayColIndex.Length > m_Galralix_List_TableInformation[i].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (IsSQLTable_Exist(TableName))
                    {
                        SqlCommand SqlCommandLocalVarible = new SqlCommand();
                        SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                        String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                        // Passes the configured table information instead of names, so
                        // GetSQLStr_Condition resolves the column indexes against the
                        // configuration.
                        SQLStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[i],
                            ArrayColIndex, ArrayDataStr, IsAddCondition);

                        SqlCommandLocalVarible.CommandText = SQLStr;

                        // The reader is left open on m_Galralix_SqlConnection and belongs to the
                        // caller. Without MARS, the caller must close it before another command
                        // runs on that connection.
                        SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                        return true;
                    }
                    else
                    {
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                        // Clears the caller's reader so no stale reader is left after a false
                        // result.
                        SqlDataReaderParam = null;

                        return false;
                    }

                }
                else
                {
                    // The configuration table name and the rejected index are both put into the
                    // message.
                    m_Galralix_LastError = ("The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation)
                        + (String.Format("!\r\nTableIndex:{0}", TableIndex));
                    return false;
                }




            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                // After an exception the reader is cleared as well as the message being set.
                SqlDataReaderParam = null;
            }

            return false;
        }


        /// <summary>
        /// Name-based form of the index overload. The name is looked up in
        /// m_Galralix_List_TableName_TI and the matching table information entry is used.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        String TableName,
                                        Int32[] ArrayColIndex,
                                        String[] ArrayDataStr,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref SqlDataReader SqlDataReaderParam
                                        )
        {

            try
            {


                // A null TableName throws here. The catch turns that into a message and a null
                // reader.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // The lookup uses the name exactly as given. The trimmed form is used only for the
                // blank check.
                int TableIndex = m_Galralix_List_TableName_TI.IndexOf(TableName);

                // A name missing from the configured list fails before the database is touched.
                if (TableIndex < 0)
                {
                    m_Galralix_LastError = ("The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation) + "!\r\nTableName:" + TableName;
                    return false;
                }


                Int32 i = TableIndex;
                #region

                for (int j = 0; j < ArrayColIndex.Length; j++)
                {
                    // Same bound as the index overload: each index must be below m_ColCount, and
                    // the first offending position j is reported.
                    if (ArrayColIndex[j] >= (m_Galralix_List_TableInformation[i].m_ColCount))
                    {
                        m_Galralix_LastError = ("The ArrayColIndex Is Out Of Range "
                + ("\r\nParamIndex:2") + (String.Format("!\r\nErrorValueIndex:{0}", j)));
                        return false;
                    }
                }
                #endregion
                // Data values pair with column indexes one to one, so the two arrays must be the
                // same length.
                if (ArrayColIndex.Length != ArrayDataStr.Length)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayColIndex.Length > m_Galralix_List_TableInformation[i].m_ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                    return false;
                }
                // Even a configured name must also exist in the database.
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // Condition text is built from the configured table information, the indexes
                    // and the values.
                    SQLStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[i],
                        ArrayColIndex, ArrayDataStr, IsAddCondition);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // The caller receives an open reader and is responsible for closing it.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    // The reader is set to null only here and in the catch.
                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }




        /// <summary>
        /// Fetches rows whose ID column equals DataID, returned as an open reader.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        String TableName,
                                        int DataID,
                                        ref SqlDataReader SqlDataReaderParam
                                        )
        {


            try
            {


                // Whitespace-only names are refused with ParamIndex:1.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }


                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The integer is formatted straight into the text. DataID 42 on table T gives
                    // "SELECT * FROM [T] WHERE ID=42;".
                    SQLStr += (String.Format("WHERE ID={0};", DataID));

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // An open reader is returned even when no row has that ID. The caller learns
                    // this from Read returning false.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                // A missing ID column or any other SQL error shows up here.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }





        /// <summary>
        /// Managed counterpart of QueryData_String that returns a reader. Column names, Int32 types
        /// and values are given as parallel arrays.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        String TableName,
                                        String[] ArrayColName,
                                        Int32[] ArrayColType,
                                        String[] ArrayDataStr,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref SqlDataReader SqlDataReaderParam
                                        )
        {

            try
            {


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                int ArrayCount = ArrayColName.Length;

                // An empty name array is rejected. A null array would throw and be caught instead.
                if (ArrayCount == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                // Both other arrays are measured against the name count. ParamIndex:3 is for types
                // and ParamIndex:4 is for data.
                int CompArrayCount = ArrayCount;
                if (ArrayColType.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The Int32-typed array overload of GetSQLStr_Condition builds the WHERE text.
                    SQLStr += GetSQLStr_Condition(ArrayColName,
                        ArrayColType, ArrayDataStr, IsAddCondition);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // The reader stays open on the shared connection until the caller closes it.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    // A missing table leaves the caller with a null reader.
                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }

        /// <summary>
        /// Managed counterpart of QueryData_ADT that returns a reader. The column types are
        /// IxroLio_DataType values.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        String TableName,
                                        String[] ArrayColName,
                                        IxroLio_DataType[] ArrayColType,
                                        String[] ArrayDataStr,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref SqlDataReader SqlDataReaderParam
                                        )
        {

            try
            {


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                int ArrayCount = ArrayColName.Length;

                // Zero columns fail before the lengths of the other arrays are compared.
                if (ArrayCount == 0)
                {
                    m_Galralix_LastError = "The Array Length Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                // Type and data arrays must match the name count element for element.
                int CompArrayCount = ArrayCount;
                if (ArrayColType.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                    return false;
                }
                if (ArrayDataStr.Length != CompArrayCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:4";
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The enum-typed array overload supplies the condition text.
                    SQLStr += GetSQLStr_Condition(ArrayColName,
                        ArrayColType, ArrayDataStr, IsAddCondition);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // The caller owns and must close the returned reader.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }

        /// <summary>
        /// One-column query with an Int32 type code, returning a reader.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                      String TableName,
                                      String ColName,
                                      Int32 ColType,
                                      String ColDataStr,
                                      ref SqlDataReader SqlDataReaderParam
                                      )
        {
            try
            {

                // Only the table name is validated. ColName and ColDataStr go unchecked to
                // GetSQLStr_Condition.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The condition comes from the single-column Int32 overload.
                    SQLStr += GetSQLStr_Condition(ColName, ColType, ColDataStr);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // The open reader belongs to the caller from here on.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }

        /// <summary>
        /// One-column query with an IxroLio_DataType type, returning a reader.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                              String TableName,
                                              String ColName,
                                              IxroLio_DataType ColType,
                                              String ColDataStr,
                                              ref SqlDataReader SqlDataReaderParam
                                              )
        {
            try
            {

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }
                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                    // The enum-typed single-column overload builds the WHERE text.
                    SQLStr += GetSQLStr_Condition(ColName, ColType, ColDataStr);

                    SqlCommandLocalVarible.CommandText = SQLStr;

                    // As with the other reader methods, the caller closes the reader.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();

                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }


        /// <summary>
        /// Runs the caller's SQL text as a reader. TableName only has to exist in the database.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                      String TableName,
                                      String SQLStr,
                                      ref SqlDataReader SqlDataReaderParam
                                      )
        {
            try
            {

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (IsSQLTable_Exist(TableName))
                {
                    SqlCommand SqlCommandLocalVarible = new SqlCommand();
                    SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                    // The text is executed as given, with no SELECT prefix and no bracket quoting.
                    SqlCommandLocalVarible.CommandText = SQLStr;
                    // The reader is opened straight from the supplied SQL and handed back open.
                    SqlDataReaderParam = SqlCommandLocalVarible.ExecuteReader();
                    return true;
                }
                else
                {
                    m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                    SqlDataReaderParam = null;

                    return false;
                }


            }
            catch (System.Exception exception_System_Exception)
            {
                // Errors in the supplied SQL land here, and the reader is set to null.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
                SqlDataReaderParam = null;
            }

            return false;
        }

        /// <summary>
        /// DataTable twin of the index-based reader overload, applying the same range, column-index
        /// and length checks in the same order.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool QueryData(
                                        Int32 TableIndex,
                                        Int32[] ArrayColIndex,
                                        String[] ArrayDataStr,
                                        [MarshalAsAttribute(UnmanagedType.U1)]
                                        bool IsAddCondition,
                                        ref DataTable DataTableParam
                                        )
        {
            // Created first so every exit hands back a non-null table, empty unless the fill
            // succeeded.
            DataTableParam = new DataTable();

            try
            {

                // Indexes outside the configured list skip straight to the configuration error.
                if (TableIndex >= 0
                     && TableIndex < m_Galralix_List_TableName_TI.Count)
                {



                    // The name comes from the configured list, not from the caller.
                    String TableName = m_Galralix_List_TableName_TI[TableIndex];
                    if (TableName.Trim() == "")
                    {
                        m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                        return false;
                    }



                    Int32 i = TableIndex;
                    #region

                    // Every requested column index is checked against m_ColCount of the
                    // same-position table information entry.
                    for (int j = 0; j < ArrayColIndex.Length; j++)
                    {
                        if (ArrayColIndex[j] >= (m_Galralix_List_TableInformation[i].m_ColCount))
                        {
                            m_Galralix_LastError = ("The ArrayColIndex Is Out Of Range "
                    + ("\r\nParamIndex:2") + (String.Format("!\r\nErrorValueIndex:{0}", j)));
                            return false;
                        }
                    }
                    #endregion
                    if (ArrayColIndex.Length != ArrayDataStr.Length)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:3";
                        return false;
                    }
                    // Rejects more indexes than the table has configured columns.
                    if (ArrayColIndex.Length > m_Galralix_List_TableInformation[i].m_ColCount)
                    {
                        m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:2";
                        return false;
                    }
                    if (IsSQLTable_Exist(TableName))
                    {
                        SqlCommand SqlCommandLocalVarible = new SqlCommand();
                        SqlCommandLocalVarible.Connection = m_Galralix_SqlConnection;
                        String SQLStr = String.Format("SELECT * FROM [{0}] ", TableName.Replace("]", "]]"));
                        // Uses the configured column layout to turn the indexes and values into
                        // the WHERE text.
                        SQLStr += GetSQLStr_Condition(m_Galralix_List_TableInformation[i],
                            ArrayColIndex, ArrayDataStr, IsAddCondition);

                        SqlCommandLocalVarible.CommandText = SQLStr;

                        // Executes once on the shared connection before the adapter runs the same
                        // command.
                        SqlCommandLocalVarible.ExecuteNonQuery();

                        SqlDataAdapter SqlDataAdapterLocalVarible = new SqlDataAdapter(SqlCommandLocalVarible);

                        // Fill creates the columns and appends the rows. Zero rows still returns
                        // true.
                        SqlDataAdapterLocalVarible.Fill(DataTableParam);

                        return true;
                    }
                    else
                    {
                        // No reader to clear here. The empty table from the top of the method
                        // remains the output.
                        m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + TableName;

                        return false;
                    }

                }
                else
                {
                    m_Galralix_LastError = ("The Configure Is Not Found In " + m_Galralix_TableName_TabelInformation)
                        + (String.Format("!\r\nTableIndex:{0}", TableIndex));
                    return false;
                }




            }
            catch (System.Exception exception_System_Exception)
            {
                // DataTableParam still holds the empty table assigned at the top of the method.
                m_Galralix_LastError = exception_System_Exception.Message.ToString();
            }

            return false;
        }

    }
    #endregion
}
