/*
 * Turns column definitions passed from native code as raw pointers into SQL Server CREATE TABLE
 * statements, runs them on m_Galralix_SqlConnection, then records the columns through
 * InsertDataToTableInformation. Each builder converts the pointers with CC2S, CCA2AS, DTA2ADT or
 * IA2AI and BA2AB, checks that the table is new and that the name, count and array lengths are
 * valid, builds and runs the statement, and only then writes the column record. Variants differ in
 * whether types arrive as IxroLio_DataType or int and whether nullability flags are given. One
 * CreateTable variant runs caller-written SQL instead. Rejected input and caught exceptions return
 * false with the reason in m_Galralix_LastError.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;


namespace IxroLio
{
    #region IxroLio_API
    public partial class IxroLio_API : IDisposable
    {
        #region CreateTable(Coding #1/6)

        /*ArrayNullEnabledBA中true表示可空,false表示非空*/
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTable(char* TableNameCC, int ColCount,
            char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA,
            bool* ArrayNullEnabledBA)
        {
            // Creates a table with an ID key column followed by ColCount columns, then records the
            // column definitions. The result crosses to native callers as a single byte. Any
            // rejected input or error returns false with m_Galralix_LastError set.
            try
            {
                #region Convert
                // All four conversions run before any validation and take ColCount from the
                // caller, so the caller's count decides how many elements are read from each
                // pointer. An exception thrown while converting goes to the catch block like any
                // other failure.
                string TableName = CC2S(TableNameCC);
                string[] ArrColName = CCA2AS(ColCount, ArrayColNameCCA);
                IxroLio_DataType[] ArrColType = DTA2ADT(ColCount, ArrayColTypeDTA);
                bool[] ArrColNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                #endregion

                // The existence lookup comes before the blank-name test, so even a blank name is
                // looked up first. When the table exists, the message carries the name after a
                // CRLF so the caller can see which table clashed.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }

                // Trim makes a name of only whitespace count as empty. ParamIndex:1 refers to the
                // position of TableNameCC in the parameter list.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" +
                        "\r\n" + @"ParamIndex:1";
                    return false;
                }

                // Zero or a negative count is rejected here. This also guarantees that at least
                // one column is appended later, so the statement always has a column list to
                // close.
                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" +
                        "\r\n" + @"ParamIndex:2";
                    return false;
                }

                // Only a shorter array is rejected; a longer one passes and elements past ColCount
                // are never read. ParamIndex 3, 4 and 5 match the positions of the name, type and
                // nullability parameters.
                if (ArrColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n"  + @"ParamIndex:3";
                    return false;
                }

                if (ArrColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:4";
                    return false;
                }

                if (ArrColNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:5";
                    return false;
                }


                // The statement always starts with an identity primary key named ID that counts up
                // from 1. A caller column also named ID would give two columns with the same name,
                // which SQL Server rejects when the statement runs; the catch block below reports
                // that.
                string SqlStr = "";
                // Doubling each closing bracket keeps the name a single bracket-quoted identifier,
                // so a table name a]b is written as [a]]b].
                SqlStr = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ",
                    TableName.Replace("]", "]]"));                
                #region Generating Necessary SQL String
                for (int i = 0; i < ColCount; i++)
                {
                    // A blank column name stops the build before any SQL is sent, so nothing is
                    // created. Here ParamIndex is the 1-based column position, not a parameter
                    // position: a blank third name gives ParamIndex:3.
                    if (ArrColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" +
                            "\r\n" + string.Format(@"ParamIndex:{0}", i + 1);
                        return false;
                    }

                    // Escaped the same way as the table name, so a column name x]y is written as
                    // [x]]y].
                    string ColName = "[" + ArrColName[i].Replace("]", "]]") + "]";

                    // Every case follows one pattern: the bracketed name, the SQL type, "not null"
                    // only when the flag is false, then ", ". For example, Age as DT_Int with flag
                    // false appends "[Age] int not null, ".
                    switch (ArrColType[i])//IxroLio_DataType
                    {
                        case IxroLio_DataType.DT_Date:
                            SqlStr = SqlStr + ColName + @" DATE ";
                            // A true flag appends nothing, giving text such as "[D] DATE , ". No
                            // NULL keyword is written, so the server's default nullability decides
                            // whether the column accepts nulls.
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_DateTime:
                            SqlStr = SqlStr + ColName + @" DATETIME ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Text:
                            SqlStr = SqlStr + ColName + @" TEXT ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Int:
                            SqlStr = SqlStr + ColName + @" int ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                            SqlStr = SqlStr + ColName + @" Numeric(18,0) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_1:
                            SqlStr = SqlStr + ColName + @" Numeric(18,1) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_2:
                            SqlStr = SqlStr + ColName + @" Numeric(18,2) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_3:
                            SqlStr = SqlStr + ColName + @" Numeric(18,3) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_4:
                            SqlStr = SqlStr + ColName + @" Numeric(18,4) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_5:
                            SqlStr = SqlStr + ColName + @" Numeric(18,5) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        // Reached by any enum value that is not one of the listed members,
                        // including values cast from integers with no named member. Such columns
                        // become TEXT, the same as DT_Text.
                        default:
                            SqlStr = SqlStr + ColName + @" Text ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                    }
                }
                // Every column fragment ends in ", ", so the trimmed text always ends in a comma
                // once ColCount is at least 1. That comma is removed and the column list is
                // closed: "... PRIMARY KEY, [Age] int not null, " becomes "... PRIMARY KEY, [Age]
                // int not null); ".
                if (SqlStr.Trim().EndsWith(",") == true)
                    SqlStr = SqlStr.Trim().Substring(0, SqlStr.Trim().Length - 1) + "); ";
                #endregion

                // The command runs on the shared connection as it is. If that connection is not
                // open, ADO.NET throws and the catch block reports the error. Server errors such
                // as a bad name or a duplicate column also throw here.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();

                // Runs only after the table exists on the server. If it returns false, this method
                // returns false but the new table is not removed. m_Galralix_LastError then holds
                // whatever InsertDataToTableInformation left there.
                if (InsertDataToTableInformation(TableName, ColCount,
                    ArrColName, ArrColType, ArrColNullEnabled) == false)
                    return false;

                return true;
            }
            catch(Exception ex)
            {
                // Every failure, including server errors from the statement, is reported only
                // through m_Galralix_LastError and a false return. Nothing is rethrown.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Same checks and statement as the flagged variant, but with no nullability input. No
        /// column gets a "not null" clause, and every column is recorded as nullable once the table
        /// has been created.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTable(char* TableNameCC, int ColCount,
            char** ArrayColNameCC, IxroLio_DataType* ArrayColTypeDT)
        {
            try
            {
                #region Convert
                // Only name and type arrays are converted. There is no nullability pointer to
                // read.
                string TableName = CC2S(TableNameCC);
                string[] ArrColName = CCA2AS(ColCount, ArrayColNameCC);
                IxroLio_DataType[] ArrColType = DTA2ADT(ColCount, ArrayColTypeDT);
                #endregion

                // Same order as the other builders: existence first, then name, count and array
                // lengths, each returning false with its own message.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" +
                        "\r\n" + @"ParamIndex:1";
                    return false;
                }

                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" +
                        "\r\n" + @"ParamIndex:2";
                    return false;
                }

                if (ArrColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:3";
                    return false;
                }

                // This is the last length check because there are only two arrays. ParamIndex:4 is
                // the type parameter.
                if (ArrColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:4";
                    return false;
                }



                string SqlStr = "";
                // Same identity ID prefix and bracket escaping as the flagged variant.
                SqlStr = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ",
                    TableName.Replace("]", "]]"));                
                #region Generating Necessary SQL String
                for (int i = 0; i < ColCount; i++)
                {
                    // A blank column name aborts before anything is sent to the server. ParamIndex
                    // is the 1-based column position.
                    if (ArrColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" +
                            "\r\n" + string.Format(@"ParamIndex:{0}", i + 1);
                        return false;
                    }

                    string ColName = "[" + ArrColName[i].Replace("]", "]]") + "]";

                    // Each case appends name, type and ", " in one step. With no NULL clause the
                    // server's default nullability applies, so "[Price] Numeric(18,2), " is added
                    // for DT_Numeric18_2.
                    switch (ArrColType[i])//IxroLio_DataType
                    {
                        case IxroLio_DataType.DT_Date:
                            SqlStr += ColName + @" DATE, ";
                            break;
                        case IxroLio_DataType.DT_DateTime:
                            SqlStr += ColName + @" DATETIME, ";
                            break;
                        case IxroLio_DataType.DT_Text:
                            SqlStr += ColName + @" TEXT, ";
                            break;
                        case IxroLio_DataType.DT_Int:
                            SqlStr += ColName + @" int, ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                            SqlStr += ColName + @" Numeric(18,0), ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_1:
                            SqlStr += ColName + @" Numeric(18,1), ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_2:
                            SqlStr += ColName + @" Numeric(18,2), ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_3:
                            SqlStr += ColName + @" Numeric(18,3), ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_4:
                            SqlStr += ColName + @" Numeric(18,4), ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_5:
                            SqlStr += ColName + @" Numeric(18,5), ";
                            break;
                        // Enum values outside the named members fall back to TEXT.
                        default:
                            SqlStr += ColName + @" Text, ";
                            break;
                    }
                }

                // Drops the final comma and closes the list, as in the flagged variant. A single
                // DT_Date column D ends as "... PRIMARY KEY, [D] DATE); ".
                if (SqlStr.Trim().EndsWith(",") == true)
                    SqlStr = SqlStr.Trim().Substring(0, SqlStr.Trim().Length - 1) + "); ";
                #endregion

                // Runs the statement on the shared connection. A failure throws before any
                // metadata is written.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();

                // Built only after the CREATE has succeeded, with every entry true. This lets
                // InsertDataToTableInformation take the same arguments as in the flagged variant,
                // recording all columns as nullable.
                bool[] ArrColNullEnabled = new bool[ColCount];
                for (int i = 0; i < ColCount; i++)
                {
                    ArrColNullEnabled[i] = true;
                }

                // A false result leaves the created table in place and returns false.
                if (InsertDataToTableInformation(TableName, ColCount,
                    ArrColName, ArrColType, ArrColNullEnabled) == false)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Caught exceptions are reported only as their message in m_Galralix_LastError,
                // with a false return.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Runs caller-written SQL as given. TableNameCC is used only to refuse a name that already
        /// exists. No blank-name check, no statement building and no InsertDataToTableInformation
        /// call happen here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTable(char* TableNameCC, char* SQLStrCC)
        {
            try
            {
                #region Convert
                string TableName = CC2S(TableNameCC);
                #endregion

                // The SQL text is converted before the existence check, so a conversion failure
                // also ends in the catch block.
                string SqlStr = CC2S(SQLStrCC);

                // This is the only guard in this variant. Nothing checks that the SQL text
                // actually creates the table named in TableNameCC.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }

                // The text goes to the server unchanged on the shared connection. A true result
                // means only that ExecuteNonQuery did not throw.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Server errors from the caller's SQL are reported as their message and a false
                // return.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /*ArrayNullEnabledBA中true表示可空,false表示非空*/
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTableByTypeCodes(char* TableNameCC, int ColCount,
            char** ArrayColNameCCA, int* ArrayColTypeIA,
            bool* ArrayNullEnabledBA)
        {
            // Same rules as CreateTable with nullability flags, but the types arrive as plain
            // integers. Each code is compared with the integer value of an IxroLio_DataType
            // member, and any other code becomes a Text column.
            try
            {
                #region Convert
                string TableName = CC2S(TableNameCC);
                string[] ArrColName = CCA2AS(ColCount, ArrayColNameCCA);
                // The type codes stay plain integers. No range check is done, so any int is
                // accepted and later mapped by the switch.
                int[] ArrColType = IA2AI(ColCount, ArrayColTypeIA);
                bool[] ArrColNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                #endregion
                

                // Validation order and messages match CreateTable: existence, blank name, count,
                // then lengths for ParamIndex 3 to 5.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" +
                        "\r\n" + @"ParamIndex:1";
                    return false;
                }


                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" +
                        "\r\n" + @"ParamIndex:2";
                    return false;
                }

                if (ArrColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:3";
                    return false;
                }

                if (ArrColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:4";
                    return false;
                }

                if (ArrColNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:5";
                    return false;
                }
                
                

                // Same identity ID prefix and closing-bracket doubling as the enum-based builders.
                string SqlStr = "";
                SqlStr = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ",
                    TableName.Replace("]", "]]"));                
                #region Generating Necessary SQL String
                for (int i = 0; i < ColCount; i++)
                {
                    // A blank name aborts before any SQL runs. ParamIndex is the 1-based column
                    // position.
                    if (ArrColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" +
                            "\r\n" + string.Format(@"ParamIndex:{0}", i + 1);
                        return false;
                    }

                    string ColName = "[" + ArrColName[i].Replace("]", "]]") + "]";

                    // Each case label is the integer value of an IxroLio_DataType member, so a
                    // code produces the same SQL type the matching enum value does in CreateTable.
                    switch (ArrColType[i])
                    {
                        case (int)IxroLio_DataType.DT_Date:
                            SqlStr = SqlStr + ColName + @" DATE ";
                            // A false flag adds "not null"; a true flag leaves the server's
                            // default nullability in effect.
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_DateTime:
                            SqlStr = SqlStr + ColName + @" DATETIME ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Text:
                            SqlStr = SqlStr + ColName + @" TEXT ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Int:
                            SqlStr = SqlStr + ColName + @" int ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_0:
                            SqlStr = SqlStr + ColName + @" Numeric(18,0) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_1:
                            SqlStr = SqlStr + ColName + @" Numeric(18,1) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_2:
                            SqlStr = SqlStr + ColName + @" Numeric(18,2) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_3:
                            SqlStr = SqlStr + ColName + @" Numeric(18,3) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_4:
                            SqlStr = SqlStr + ColName + @" Numeric(18,4) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_5:
                            SqlStr = SqlStr + ColName + @" Numeric(18,5) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        // Also reached by any integer that matches no IxroLio_DataType member.
                        default:
                            SqlStr = SqlStr + ColName + @" Text ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                    }
                }

                // The trailing comma is always present because ColCount is at least 1. It is
                // replaced with "); " to close the column list.
                if (SqlStr.Trim().EndsWith(",") == true)
                    SqlStr = SqlStr.Trim().Substring(0, SqlStr.Trim().Length - 1) + "); ";
                #endregion

                // The table is created on the shared connection before any metadata is written.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();

                // Receives the integer codes as passed, including codes that fell through to a
                // Text column. A false result leaves the created table in place.
                if (InsertDataToTableInformation(TableName, ColCount,
                    ArrColName, ArrColType, ArrColNullEnabled) == false)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a server rejection of the statement, becomes a false
                // return with its message stored.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }

        /// <summary>
        /// Integer-coded variant without nullability flags. Types map through the same switch as
        /// CreateTableByTypeCodes, and every column is recorded as nullable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTableByTypeCodes(char* TableNameCC, int ColCount,
            char** ArrayColNameCCA, int* ArrayColTypeIA)
        {
            try
            {
                #region Convert
                string TableName = CC2S(TableNameCC);
                string[] ArrColName = CCA2AS(ColCount, ArrayColNameCCA);
                // Codes are copied for ColCount elements with no range check. Unknown values
                // become Text columns.
                int[] ArrColType = IA2AI(ColCount, ArrayColTypeIA);
                #endregion

                // Existence is checked first, then blank name, count and the two array lengths.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" +
                        "\r\n" + @"ParamIndex:1";
                    return false;
                }


                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" +
                        "\r\n" + @"ParamIndex:2";
                    return false;
                }

                if (ArrColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:3";
                    return false;
                }

                if (ArrColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:4";
                    return false;
                }



                // Same identity ID prefix. Bracket escaping keeps names containing ] as single
                // identifiers.
                string SqlStr = "";
                SqlStr = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ",
                    TableName.Replace("]", "]]"));                
                #region Generating Necessary SQL String
                for (int i = 0; i < ColCount; i++)
                {
                    // A blank column name stops before the statement is sent. The index reported
                    // is the 1-based column position.
                    if (ArrColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" +
                            "\r\n" + string.Format(@"ParamIndex:{0}", i + 1);
                        return false;
                    }

                    string ColName = "[" + ArrColName[i].Replace("]", "]]") + "]";

                    // Integer codes are compared with the enum members' values. No NULL clause is
                    // written, so for example code DT_Int gives "[Qty] int, ".
                    switch (ArrColType[i])
                    {
                        case (int)IxroLio_DataType.DT_Date:
                            SqlStr += ColName + @" DATE, ";
                            break;
                        case (int)IxroLio_DataType.DT_DateTime:
                            SqlStr += ColName + @" DATETIME, ";
                            break;
                        case (int)IxroLio_DataType.DT_Text:
                            SqlStr += ColName + @" TEXT, ";
                            break;
                        case (int)IxroLio_DataType.DT_Int:
                            SqlStr += ColName + @" int, ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_0:
                            SqlStr += ColName + @" Numeric(18,0), ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_1:
                            SqlStr += ColName + @" Numeric(18,1), ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_2:
                            SqlStr += ColName + @" Numeric(18,2), ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_3:
                            SqlStr += ColName + @" Numeric(18,3), ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_4:
                            SqlStr += ColName + @" Numeric(18,4), ";
                            break;
                        case (int)IxroLio_DataType.DT_Numeric18_5:
                            SqlStr += ColName + @" Numeric(18,5), ";
                            break;
                        // Any integer matching no listed member, for instance a negative code,
                        // produces a Text column.
                        default:
                            SqlStr += ColName + @" Text, ";
                            break;
                    }
                }

                // Removes the last comma and closes the list, as in every builder here.
                if (SqlStr.Trim().EndsWith(",") == true)
                    SqlStr = SqlStr.Trim().Substring(0, SqlStr.Trim().Length - 1) + "); ";
                #endregion

                // Runs the built statement on the shared connection. Errors throw into the catch
                // block.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();
                
                // All true, so the metadata matches the columns written without a NULL clause.
                bool[] ArrColNullEnabled = new bool[ColCount];
                for (int i = 0; i < ColCount; i++)
                {
                    ArrColNullEnabled[i] = true;
                }

                // Metadata is written after creation. A false result returns false with the table
                // already created.
                if (InsertDataToTableInformation(TableName, ColCount,
                    ArrColName, ArrColType, ArrColNullEnabled) == false)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // The exception message is the only error detail kept.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        }


        /// <summary>
        /// Runs the same conversion, validation order, statement building, execution and metadata
        /// recording as the flagged CreateTable, step for step. Results and error messages match
        /// for the same input.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CreateTableEx(char* TableNameCC, int ColCount,
            char** ArrayColNameCCA, IxroLio_DataType* ArrayColTypeDTA,
            bool* ArrayNullEnabledBA)
        {
            try
            {
                #region Convert
                // The four conversions come first, reading ColCount elements from each pointer.
                string TableName = CC2S(TableNameCC);
                string[] ArrColName = CCA2AS(ColCount, ArrayColNameCCA);
                IxroLio_DataType[] ArrColType = DTA2ADT(ColCount, ArrayColTypeDTA);
                bool[] ArrColNullEnabled = BA2AB(ColCount, ArrayNullEnabledBA);
                #endregion

                
                // Existence, blank name, count and the three array lengths are checked in that
                // order. Each failure returns false with its ParamIndex message.
                if (IsSQLTable_Exist(TableName) == true)//If Table Is Already Exist...
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" +
                        "\r\n" + @"TableName:" + TableName;
                    return false;
                }

                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" +
                        "\r\n" + @"ParamIndex:1";
                    return false;
                }

                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" +
                        "\r\n" + @"ParamIndex:2";
                    return false;
                }

                if (ArrColName.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:3";
                    return false;
                }

                if (ArrColType.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:4";
                    return false;
                }

                if (ArrColNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" +
                        "\r\n" + @"ParamIndex:5";
                    return false;
                }
                
                

                // Starts with the ID identity primary key. Closing brackets in the table name are
                // doubled.
                string SqlStr = "";
                SqlStr = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ",
                    TableName.Replace("]", "]]"));                
                #region Generating Necessary SQL String
                for (int i = 0; i < ColCount; i++)
                {
                    // A blank column name returns false before anything is executed. The
                    // ParamIndex value is the 1-based column position.
                    if (ArrColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" +
                            "\r\n" + string.Format(@"ParamIndex:{0}", i + 1);
                        return false;
                    }

                    string ColName = "[" + ArrColName[i].Replace("]", "]]") + "]";

                    // Same mapping as CreateTable: name, SQL type, "not null" only for a false
                    // flag, then ", ". Values outside the enum members become TEXT.
                    switch (ArrColType[i])//IxroLio_DataType
                    {
                        case IxroLio_DataType.DT_Date:
                            SqlStr = SqlStr + ColName + @" DATE ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_DateTime:
                            SqlStr = SqlStr + ColName + @" DATETIME ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Text:
                            SqlStr = SqlStr + ColName + @" TEXT ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Int:
                            SqlStr = SqlStr + ColName + @" int ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                            SqlStr = SqlStr + ColName + @" Numeric(18,0) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_1:
                            SqlStr = SqlStr + ColName + @" Numeric(18,1) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_2:
                            SqlStr = SqlStr + ColName + @" Numeric(18,2) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_3:
                            SqlStr = SqlStr + ColName + @" Numeric(18,3) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_4:
                            SqlStr = SqlStr + ColName + @" Numeric(18,4) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        case IxroLio_DataType.DT_Numeric18_5:
                            SqlStr = SqlStr + ColName + @" Numeric(18,5) ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                        default:
                            SqlStr = SqlStr + ColName + @" Text ";
                            if (ArrColNullEnabled[i] == false)
                                SqlStr = SqlStr + @"not null";
                            SqlStr = SqlStr + ", ";
                            break;
                    }
                }
                // Turns the final ", " into "); ". For two columns A DT_Text and B DT_Int, both
                // flagged nullable, the result is "... PRIMARY KEY, [A] TEXT , [B] int); ".
                if (SqlStr.Trim().EndsWith(",") == true)
                    SqlStr = SqlStr.Trim().Substring(0, SqlStr.Trim().Length - 1) + "); ";
                #endregion

                // Executes on the shared connection, which must already be open. Any error goes to
                // the catch block.
                SqlCommand CCmd = new SqlCommand();
                CCmd.Connection = m_Galralix_SqlConnection;
                CCmd.CommandText = SqlStr;
                CCmd.ExecuteNonQuery();

                // Recorded only after the table exists. A false result leaves the table created
                // and returns false.
                if (InsertDataToTableInformation(TableName, ColCount,
                    ArrColName, ArrColType, ArrColNullEnabled) == false)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Caught exceptions are turned into a false return with the message stored in
                // m_Galralix_LastError.
                m_Galralix_LastError = ex.Message.ToString();
                return false;
            }
        } 
        #endregion
    }
    #endregion
}
