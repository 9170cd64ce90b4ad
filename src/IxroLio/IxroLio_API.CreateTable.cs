/*
 * Builds SQL Server tables from parallel arrays of column names, type codes and, optionally,
 * nullability flags, then records the column layout through InsertDataToTableInformation. Each
 * builder overload first asks IsSQLTable_Exist about the target, then validates the name, the
 * count and the array lengths. It then concatenates one CREATE TABLE statement with a leading
 * identity ID key and runs it on the shared m_Galralix_SqlConnection. Failures come back as false
 * rather than as exceptions, with the checks and catch blocks leaving text in m_Galralix_LastError
 * for the caller to read. A separate overload runs caller-supplied SQL after the same existence
 * check, and QuoteColumnName provides the bracket quoting applied to every column name.
 */
using System;
using System.Data.SqlClient;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Forms;
using NPOI.Util;
using System.Drawing.Printing;
using System.Runtime.InteropServices;


namespace IxroLio
{
    public partial class IxroLio_API : IDisposable
    {
        #region 公有
        #region 方法
        /// <summary>
        /// 创建表1
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="ColCount">列数</param>
        /// <param name="ArrayColName">列名数组</param>
        /// <param name="ArrayColType">列数据类型数组</param>
        /// <param name="ArrayNullEnabled">是否可以为空数组</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, int ColCount, string[] ArrayColName, int[] ArrayColType, bool[] ArrayNullEnabled)
        {
            // Validation, the CREATE statement and the metadata insert all sit inside this try, so
            // a null TableName or array, a closed connection or a server error still ends in a
            // false result carrying the exception message.
            try
            {


                // The existence check runs before the name is validated, so IsSQLTable_Exist
                // receives the raw, untrimmed TableName, including a blank one.
                if (IsSQLTable_Exist(TableName))
                {
                    // Callers read m_Galralix_LastError after a false result; this message carries
                    // the table name itself instead of a parameter index.
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;

                }


                // A name made only of spaces trims to empty and is rejected here. A non-blank name
                // is not trimmed before use, so any surrounding spaces become part of the
                // bracketed name in the SQL.
                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                // ColCount counts only the caller's columns; the ID key added below is extra, so
                // ColCount 3 produces a four-column table.
                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
                    return false;
                }

                // Arrays may be longer than ColCount, and only the first ColCount entries are
                // read. For example, ColCount 2 with five names uses names 0 and 1 and ignores the
                // other three.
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

                // The nullability array follows the same length rule and is reported as parameter
                // 5.
                if (ArrayNullEnabled.Length < ColCount)
                {
                    m_Galralix_LastError = "The Array Length Is Error!" + "\r\nParamIndex:5";
                    return false;
                }

                string tempSQL = "";
                // Every table starts with an auto-incrementing ID INTEGER primary key, seeded at 1
                // with step 1. The table name is bracket-quoted the same way QuoteColumnName
                // quotes columns, with each ']' doubled.
                tempSQL = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));

                for (int i = 0; i < ColCount; i++)
                {
                    // Column names are checked one at a time inside the loop, but nothing has
                    // reached the server yet, so rejecting a later column leaves no partial table
                    // behind. The ParamIndex reported here is the 1-based column position; a blank
                    // third name gives ParamIndex:3.
                    if (ArrayColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}",i+1);
                        return false;
                    }

                    // Codes map to SQL types as follows: 1 DATE, 2 DATETIME, 3 TEXT and 4 int.
                    // Codes 180 to 185 give Numeric(18,s) with scale s equal to the code minus
                    // 180, and any other code becomes Text.
                    int DataType = ArrayColType[i];

                    if (DataType == 1)
                    {
                        // Each fragment ends in ', ' so the next column can follow. A true flag
                        // adds nothing and leaves nullability to the server default, while a false
                        // flag appends 'not null'; name Qty, code 4 and flag false give '[Qty] int
                        // not null, '.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATE " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 2)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATETIME " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 3)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " TEXT " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 4)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " int " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 180)
                    {
                        // Codes 180 to 185 all keep precision 18 and differ only in scale; for
                        // example, code 182 gives Numeric(18,2), which holds 16 digits before the
                        // point and 2 after.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,0) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 181)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,1) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 182)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,2) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 183)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,3) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 184)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,4) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == 185)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,5) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else
                    {
                        // An unrecognised code falls through to Text, the same SQL type as code 3,
                        // so a wrong code still yields a text column rather than an error.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Text " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }

                }

                // The loop always leaves a trailing ', ', and ColCount is at least 1 here, so this
                // branch always runs. Trim drops the space, Substring drops the comma, and '); '
                // closes the list, so '...[A] int , ' becomes '...[A] int ); '.
                if (tempSQL.Trim().EndsWith(","))
                {
                    tempSQL = tempSQL.Trim().Substring(0, tempSQL.Trim().Length - 1) + "); ";
                }

                // The command runs on the shared connection, which must already be open; on a
                // closed connection ExecuteNonQuery throws and the catch below turns that into
                // false.
                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = m_Galralix_SqlConnection;
                SqlCmd.CommandText = tempSQL;
                SqlCmd.ExecuteNonQuery();

                // Metadata is written in a separate call after the CREATE has already run. A false
                // here can therefore leave the new table in place without its metadata, and a
                // repeat call with the same name then stops at the existence check.
                if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                {

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception Ex)
            {
                // The exception message replaces any earlier LastError text; the exception type
                // and stack trace are not kept.
                m_Galralix_LastError = Ex.Message.ToString();

                return false;
            }


        }


        /// <summary>
        /// 创建表1
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="ColCount">列数</param>
        /// <param name="ArrayColName">列名数组</param>
        /// <param name="ArrayColType">列数据类型数组</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, int ColCount, string[] ArrayColName, int[] ArrayColType)
        {
            // This overload validates like the one with a nullability array, minus that array's
            // length check, and never emits 'not null'.
            try
            {

                if (IsSQLTable_Exist(TableName))
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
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

                string tempSQL = "";
                tempSQL = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));

                for (int i = 0; i < ColCount; i++)
                {
                    // A blank name at any position stops the build before any SQL runs; a null
                    // entry throws on Trim and ends in the catch block.
                    if (ArrayColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}",i+1);
                        return false;
                    }

                    int DataType = ArrayColType[i];

                    if (DataType == 1)
                    {
                        // With no nullability flags, each column gets just its type and ', ', so
                        // every column's nullability follows the server default.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATE, ";
                    }
                    else if (DataType == 2)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATETIME, ";
                    }
                    else if (DataType == 3)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " TEXT, ";
                    }
                    else if (DataType == 4)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " int, ";
                    }
                    else if (DataType == 180)
                    {
                        // Codes 180 to 185 set the scale to the code minus 180; for example, 180
                        // gives Numeric(18,0), which holds whole numbers of up to 18 digits.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,0), ";
                    }
                    else if (DataType == 181)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,1), ";
                    }
                    else if (DataType == 182)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,2), ";
                    }
                    else if (DataType == 183)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,3), ";
                    }
                    else if (DataType == 184)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,4), ";
                    }
                    else if (DataType == 185)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,5), ";
                    }
                    else
                    {
                        // Any code outside 1 to 4 and 180 to 185 becomes Text, matching code 3.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Text, ";
                    }
                }

                // The closing step is the same as in the first overload: the trailing comma is cut
                // and '); ' is appended.
                if (tempSQL.Trim().EndsWith(","))
                {
                    tempSQL = tempSQL.Trim().Substring(0, tempSQL.Trim().Length - 1) + "); ";
                }

                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = m_Galralix_SqlConnection;
                SqlCmd.CommandText = tempSQL;
                SqlCmd.ExecuteNonQuery();

                // InsertDataToTableInformation needs a nullability array, so one of length
                // ColCount is built with every entry true to match the columns, which were created
                // without 'not null'.
                bool[] ArrayNullEnabled = new bool[ColCount];
                for (int i = 0; i < ColCount; i++)
                {
                    ArrayNullEnabled[i] = true;
                }
                // As in the first overload, a false result here comes after the table already
                // exists.
                if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception Ex)
            {
                m_Galralix_LastError = Ex.Message.ToString();
                return false;
            }


        }

        /// <summary>
        /// 创建表1
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="ColCount">列数</param>
        /// <param name="ArrayColName">列名数组</param>
        /// <param name="ArrayColType">列数据类型数组</param>
        /// <param name="ArrayNullEnabled">是否可以为空数组</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, int ColCount, string[] ArrayColName, IxroLio_DataType[] ArrayColType, bool[] ArrayNullEnabled)
        {
            // This overload mirrors the integer-code overload with nullability, but each column's
            // type is compared against IxroLio_DataType members instead of numeric codes.
            try
            {

                if (IsSQLTable_Exist(TableName))
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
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


                string tempSQL = "";
                // Same as the integer-code overload, but the type comes from IxroLio_DataType. Any
                // value not listed below becomes Text.
                tempSQL = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));

                for (int i = 0; i < ColCount; i++)
                {
                    if (ArrayColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}",i+1);
                        return false;
                    }

                    // Only equality with the listed members is used here, so the numeric values
                    // behind the members do not affect which SQL type is chosen.
                    IxroLio_DataType DataType = ArrayColType[i];

                    if (DataType == IxroLio_DataType.DT_Date)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATE " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_DateTime)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATETIME " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Text)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " TEXT " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Int)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " int " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_0)
                    {
                        // Each DT_Numeric18_n member yields Numeric(18,n), so DT_Numeric18_3 gives
                        // three digits after the point and fifteen before.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,0) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_1)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,1) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_2)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,2) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_3)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,3) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_4)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,4) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_5)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,5) " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }
                    else
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Text " + ((ArrayNullEnabled[i] == true) ? "" : "not null") + ", ";
                    }


                }

                // The loop always ends with ', ', so this branch always runs; it removes the final
                // comma and closes the column list with '); '.
                if (tempSQL.Trim().EndsWith(","))
                {
                    tempSQL = tempSQL.Trim().Substring(0, tempSQL.Trim().Length - 1) + "); ";
                }

                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = m_Galralix_SqlConnection;
                SqlCmd.CommandText = tempSQL;
                SqlCmd.ExecuteNonQuery();


                // The enum array is passed on unchanged, not converted to integer codes, together
                // with the caller's nullability flags.
                if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                {

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception Ex)
            {
                m_Galralix_LastError = Ex.Message.ToString();

                return false;
            }


        }


        /// <summary>
        /// 创建表1
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="ColCount">列数</param>
        /// <param name="ArrayColName">列名数组</param>
        /// <param name="ArrayColType">列数据类型数组</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, int ColCount, string[] ArrayColName, IxroLio_DataType[] ArrayColType)
        {
            // This is the enum-typed version without nullability: the columns carry no 'not null',
            // and the metadata records every column as nullable.
            try
            {

                if (IsSQLTable_Exist(TableName))
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }


                if (TableName.Trim() == "")
                {
                    m_Galralix_LastError = "The TableName Can Not Be Null!" + "\r\nParamIndex:1";
                    return false;
                }

                if (ColCount < 1)
                {
                    m_Galralix_LastError = "The Column Count Can Not Be 0!" + "\r\nParamIndex:2";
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




                string tempSQL = "";
                tempSQL = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, ", TableName.Replace("]", "]]"));

                for (int i = 0; i < ColCount; i++)
                {
                    if (ArrayColName[i].Trim() == "")
                    {
                        m_Galralix_LastError = "The Column Name Can Not Be Null!" + string.Format("\r\nParamIndex:{0}",i+1);
                        return false;
                    }

                    // The enum value is matched in the order listed below, and the first equal
                    // member decides the column type.
                    IxroLio_DataType DataType = ArrayColType[i];

                    if (DataType == IxroLio_DataType.DT_Date)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATE, ";
                    }
                    else if (DataType == IxroLio_DataType.DT_DateTime)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " DATETIME, ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Text)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " TEXT, ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Int)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " int, ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_0)
                    {
                        // DT_Numeric18_0 maps to Numeric(18,0), which holds whole numbers only.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,0), ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_1)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,1), ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_2)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,2), ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_3)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,3), ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_4)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,4), ";
                    }
                    else if (DataType == IxroLio_DataType.DT_Numeric18_5)
                    {
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Numeric(18,5), ";
                    }
                    else
                    {
                        // Any member not listed above, or any undefined enum value, becomes Text.
                        tempSQL = tempSQL + QuoteColumnName(ArrayColName[i]) + " Text, ";
                    }


                }

                // This branch always runs for the same reason as in the other builders: the last
                // column always leaves a trailing ', '.
                if (tempSQL.Trim().EndsWith(","))
                {
                    tempSQL = tempSQL.Trim().Substring(0, tempSQL.Trim().Length - 1) + "); ";
                }

                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = m_Galralix_SqlConnection;
                SqlCmd.CommandText = tempSQL;
                SqlCmd.ExecuteNonQuery();


                // This array of all-true flags has exactly ColCount entries, matching the number
                // of columns written into the CREATE statement.
                bool[] ArrayNullEnabled = new bool[ColCount];
                for (int i = 0; i < ColCount; i++)
                {
                    ArrayNullEnabled[i] = true;
                }

                // The metadata call receives the enum types and the all-true flags; a false result
                // here comes after the table has been created.
                if (InsertDataToTableInformation(TableName, ColCount, ArrayColName, ArrayColType, ArrayNullEnabled))
                {

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception Ex)
            {
                m_Galralix_LastError = Ex.Message.ToString();

                return false;
            }


        }




        /// <summary>
        /// 使用SQL语句创建表
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="SQLStr"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, string SQLStr)
        {
            // TableName is used only for the existence check. SQLStr runs verbatim, nothing ties
            // it to TableName, and unlike the builder overloads no InsertDataToTableInformation
            // call follows.
            try
            {

                if (IsSQLTable_Exist(TableName))
                {
                    m_Galralix_LastError = "The Table Is Already Exist!" + "\r\nTableName:" + TableName;
                    return false;
                }

                // Whatever SQLStr contains runs on the shared connection. The row count from
                // ExecuteNonQuery is not inspected, so true means only that no exception was
                // raised.
                SqlCommand SqlCmd = new SqlCommand();
                SqlCmd.Connection = m_Galralix_SqlConnection;
                SqlCmd.CommandText = SQLStr;
                SqlCmd.ExecuteNonQuery();

                return true;

            }
            catch (Exception Ex)
            {
                m_Galralix_LastError = Ex.Message.ToString();
                return false;
            }

        }


        /// <summary>
        /// 创建表2
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="DataSourceParam"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateTable(string TableName, int DataSourceParam)
        {
            return false;
        }




        #endregion


        #endregion

        /// <summary>
        /// Wraps a name in square brackets and doubles every ']' inside it, so 'Price]x' becomes
        /// '[Price]]x]' and cannot end the identifier early. A null name throws on Replace, and the
        /// callers' catch blocks turn that into false.
        /// </summary>
        private static string QuoteColumnName(string ColumnName)
        {
            return "[" + ColumnName.Replace("]", "]]") + "]";
        }

    }


}
