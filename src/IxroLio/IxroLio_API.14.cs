/*
 * Converts native (pointer-based) arguments into managed values and carries queued test records to
 * two destinations: SQL Server tables and an Excel drift report. PushData copies each record into
 * m_Galralix_List_ServerData_Dot. WriteDataToServer or InsertData_Old inserts records into tables
 * named after the month encoded in the product ID. ExportTemperatureDriftData instead maps each
 * record to a sub-order and that sub-order's algorithm, computes drift values, and writes them
 * with NPOI. The sub-order, algorithm, order-information and path state it reads is replaced by
 * the settings dialog when the user confirms with OK. m_Galralix_LastError holds the last failure
 * message and often the SQL text being run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace IxroLio
{
    public partial class IxroLio_API:IDisposable///////////////温度漂移检测包装器API
    {
        /// <summary>
        /// Builds a one-column WHERE clause whose value form depends on the column type. The result
        /// always ends in a space and a semicolon. For example ("ID", DT_Int, "42") gives "WHERE
        /// ID=42 ;" and ("Name", DT_Text, "O'Neil") gives "WHERE Name='O''Neil' ;".
        /// </summary>
        public string GetSQLStr_Condition(string ColName, IxroLio_DataType ColType, string ColDataStr)
        {
            string str = "WHERE " + ColName + "=";
            switch (ColType)
            {
                case IxroLio_DataType.DT_Date:
                case IxroLio_DataType.DT_DateTime:
                case IxroLio_DataType.DT_Text:
                    // Date, date-time and text values are quoted with embedded single quotes
                    // doubled, and null becomes an empty quoted string.
                    str = str + string.Format("'{0}' ", (ColDataStr ?? "").Replace("'", "''"));
                    break;
                case IxroLio_DataType.DT_Int:
                    long intValue;
                    // An integer column gets a bare number only when the trimmed text parses as an
                    // invariant-culture long, so " 7 " becomes 7. Text such as "7a" falls through
                    // to the quoted branch below and becomes '7a'.
                    if (long.TryParse((ColDataStr ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                    {
                        str = str + string.Format("{0} ", intValue.ToString(CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        str = str + string.Format("'{0}' ", (ColDataStr ?? "").Replace("'", "''"));
                    }
                    break;
                case IxroLio_DataType.DT_Numeric18_0:
                case IxroLio_DataType.DT_Numeric18_1:
                case IxroLio_DataType.DT_Numeric18_2:
                case IxroLio_DataType.DT_Numeric18_3:
                case IxroLio_DataType.DT_Numeric18_4:
                case IxroLio_DataType.DT_Numeric18_5:
                    // All six numeric precisions are written the same way, through
                    // GetDoubleFromStr, with no quotes.
                    str = str + string.Format("{0} ", GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    str = str + string.Format("'{0}' ", (ColDataStr ?? "").Replace("'", "''"));
                    break;
            }
            if (str.EndsWith(","))
            {
                str = str.Substring(0, str.Length - 1);
            }
            return (str + ";");
        }

        /// <summary>
        /// Each Update overload concatenates the SET fragment and the WHERE fragment with nothing
        /// between them, so any spacing comes from the two helpers. The overloads differ only in
        /// whether the column types arrive as the enum or as raw int codes. IsAddCondition is
        /// passed straight through to the array form of GetSQLStr_Condition.
        /// </summary>
        public string GetSQLStr_Update(string[] ArrayColName_Modify, IxroLio_DataType[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, int[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            return (GetSQLStr_SetValue(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify) + GetSQLStr_Condition(ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition));
        }

        public string GetSQLStr_Update(string[] ArrayColName_Modify, int[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, IxroLio_DataType[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            return (GetSQLStr_SetValue(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify) + GetSQLStr_Condition(ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition));
        }

        public string GetSQLStr_Update(string[] ArrayColName_Modify, int[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, int[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            return (GetSQLStr_SetValue(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify) + GetSQLStr_Condition(ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition));
        }

        public string GetSQLStr_Update(string[] ArrayColName_Modify, IxroLio_DataType[] ArrayColType_Modify, string[] ArrayColDataStr_Modify, string[] ArrayColName_Condition, IxroLio_DataType[] ArrayColType_Condition, string[] ArrayColDataStr_Condition, bool IsAddCondition)
        {
            return (GetSQLStr_SetValue(ArrayColName_Modify, ArrayColType_Modify, ArrayColDataStr_Modify) + GetSQLStr_Condition(ArrayColName_Condition, ArrayColType_Condition, ArrayColDataStr_Condition, IsAddCondition));
        }

        /// <summary>
        /// Single-column variants of the Update builder, one per combination of enum and int type
        /// codes for the modified and the condition column.
        /// </summary>
        public string GetSQLStr_Update(string ColName_Modify, IxroLio_DataType ColType_Modify, string ColDataStr_Modify, string ColName_Condition, int ColType_Condition, string ColDataStr_Condition)
        {
            return (GetSQLStr_SetValue(ColName_Modify, ColType_Modify, ColDataStr_Modify) + GetSQLStr_Condition(ColName_Condition, ColType_Condition, ColDataStr_Condition));
        }

        public string GetSQLStr_Update(string ColName_Modify, int ColType_Modify, string ColDataStr_Modify, string ColName_Condition, IxroLio_DataType ColType_Condition, string ColDataStr_Condition)
        {
            return (GetSQLStr_SetValue(ColName_Modify, ColType_Modify, ColDataStr_Modify) + GetSQLStr_Condition(ColName_Condition, ColType_Condition, ColDataStr_Condition));
        }

        public string GetSQLStr_Update(string ColName_Modify, int ColType_Modify, string ColDataStr_Modify, string ColName_Condition, int ColType_Condition, string ColDataStr_Condition)
        {
            return (GetSQLStr_SetValue(ColName_Modify, ColType_Modify, ColDataStr_Modify) + GetSQLStr_Condition(ColName_Condition, ColType_Condition, ColDataStr_Condition));
        }

        public string GetSQLStr_Update(string ColName_Modify, IxroLio_DataType ColType_Modify, string ColDataStr_Modify, string ColName_Condition, IxroLio_DataType ColType_Condition, string ColDataStr_Condition)
        {
            return (GetSQLStr_SetValue(ColName_Modify, ColType_Modify, ColDataStr_Modify) + GetSQLStr_Condition(ColName_Condition, ColType_Condition, ColDataStr_Condition));
        }

        /// <summary>
        /// Hands back the same pointer without reading through it.
        /// </summary>
        public unsafe char* ReturnTest(char* CC)
        {
            return CC;
        }

        /// <summary>
        /// Turns ColCount null-terminated UTF-16 strings into ints with Convert.ToInt32. On the
        /// first conversion failure the error message is stored and the partly filled array is
        /// returned. For example "3", "x", "5" gives [3, 0, 0].
        /// </summary>
        public unsafe int[] CCA2AI(int ColCount, char** CCA)
        {
            int index = 0;
            int[] numArray = new int[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    // Convert.ToInt32 on a string parses with the current culture and throws on
                    // non-numeric text or on values outside the int range. Either case lands in
                    // the catch below.
                    int num2 = Convert.ToInt32(new string(CCA[index]));
                    numArray[index] = num2;
                }
                return numArray;
            }
            catch (Exception exception)
            {
                // Elements from the failing index onward keep their default 0, so a caller must
                // check m_Galralix_LastError to tell a real 0 from a failed one.
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return numArray;
        }

        /// <summary>
        /// Reads a null-terminated UTF-16 string at CC. If the read throws, it records the message
        /// and returns an empty string. Most pointer-taking methods in this class use this helper
        /// for their text.
        /// </summary>
        public unsafe string CC2S(char* CC)
        {
            string str = "";
            try
            {
                str = new string((char*)CC);
                return str;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return str;
        }

        // char* 位置传入的是以0结尾的UTF-8字节串
        public unsafe string CC2S_UTF8(char* CC)
        {
            string str = "";
            try
            {
                // The pointer is reinterpreted as bytes, so the caller must pass an 8-bit UTF-8
                // buffer, not wide characters.
                byte* pByte = (byte*)CC;
                int Length = 0;
                // Counts bytes up to the first zero byte to get the decode length. For example
                // 0x41 0x42 0x00 gives length 2 and the result "AB".
                while (pByte[Length] != 0)
                {
                    Length++;
                }
                // The zero terminator itself is excluded from the decoded text because Length
                // stops before it.
                str = System.Text.Encoding.UTF8.GetString(pByte, Length);
                return str;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return str;
        }

        // 数值列写入SQL的值，空或非数值文本为0
        public double GetDoubleFromStr(string Str)
        {
            double Value = 0;
            // This TryParse overload uses the current culture. When parsing fails, Value is reset
            // to 0, which is the value returned.
            double.TryParse(Str, out Value);
            return Value;
        }

        // 字符串值写入SQL时单引号加倍
        private string GetSQLStr_TextValue(string Str)
        {
            // Null is treated as empty, so the result is never null. For example O'Neil becomes
            // O''Neil.
            return (Str ?? "").Replace("'", "''");
        }

        // 整型列的值：是整数时原样写入，否则按加引号的字符串写入
        private string GetSQLStr_IntValue(string Str)
        {
            long Value;
            // Unlike GetSQLStr_TextValue, this helper adds its own quotes on the non-integer path.
            // "12" gives 12, while "12.5" gives '12.5'.
            if (long.TryParse((Str ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out Value))
            {
                return Value.ToString(CultureInfo.InvariantCulture);
            }
            return string.Format("'{0}'", GetSQLStr_TextValue(Str));
        }

        /// <summary>
        /// Same conversion and error handling as CC2S.
        /// </summary>
        public unsafe string CCToStr(char* CC)
        {
            string str = "";
            try
            {
                str = new string((char*)CC);
                return str;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return str;
        }

        /// <summary>
        /// Copies ColCount UTF-16 string pointers into a managed array. If one read throws, the
        /// array is returned with the remaining slots null and the message stored.
        /// </summary>
        public unsafe string[] CCA2AS(int ColCount, char** CCA)
        {
            int index = 0;
            string[] strArray = new string[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    string str = new string(CCA[index]);
                    strArray[index] = str;
                }
                return strArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return strArray;
        }

        /// <summary>
        /// Same behaviour as CCA2AS.
        /// </summary>
        public unsafe string[] CCAToStrArray(int ColCount, char** CCA)
        {
            int index = 0;
            string[] strArray = new string[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    string str = new string(CCA[index]);
                    strArray[index] = str;
                }
                return strArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return strArray;
        }

        /// <summary>
        /// Copies ColCount ints from native memory. Entries after a failing read stay 0.
        /// </summary>
        public unsafe int[] IA2AI(int ColCount, int* IA)
        {
            int index = 0;
            // The allocation is outside the try, so a negative ColCount throws to the caller
            // instead of being recorded in m_Galralix_LastError.
            int[] numArray = new int[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    numArray[index] = IA[index];
                }
                return numArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return numArray;
        }

        /// <summary>
        /// Converts a native array of data-type enums to their int codes, but only for the ten
        /// codes tested below. Any other code leaves its slot 0. For example the codes 1, 5 and 180
        /// give [1, 0, 180].
        /// </summary>
        public unsafe int[] DTA2AI(int ColCount, IxroLio_DataType* DTA)
        {
            int index = 0;
            int[] numArray = new int[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    // The enum is cast to its underlying int before comparison, so values that are
                    // not named members of the enum still reach the checks.
                    int num2 = (int)DTA[index];
                    if (num2 == 1)
                    {
                        numArray[index] = 1;
                    }
                    else if (num2 == 2)
                    {
                        numArray[index] = 2;
                    }
                    else if (num2 == 3)
                    {
                        numArray[index] = 3;
                    }
                    else if (num2 == 4)
                    {
                        numArray[index] = 4;
                    }
                    else if (num2 == 180)
                    {
                        numArray[index] = 180;
                    }
                    else if (num2 == 181)
                    {
                        numArray[index] = 181;
                    }
                    else if (num2 == 0x00B6)
                    {
                        numArray[index] = 0x00B6;
                    }
                    else if (num2 == 0x00B7)
                    {
                        numArray[index] = 0x00B7;
                    }
                    else if (num2 == 0x00B8)
                    {
                        numArray[index] = 0x00B8;
                    }
                    else if (num2 == 0x00B9)
                    {
                        numArray[index] = 0x00B9;
                    }
                }
                return numArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return numArray;
        }

        public unsafe IxroLio_DataType[] DTA2ADT(int ColCount, IxroLio_DataType* DTA)
        {
            int index = 0;
            IxroLio_DataType[] localArray = new IxroLio_DataType[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    localArray[index] = DTA[index];
                }
                return localArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return localArray;
        }

        /// <summary>
        /// Reads each bool as a single byte, so the native side must lay them out one byte apiece.
        /// </summary>
        public unsafe bool[] BA2AB(int ColCount, bool* BA)
        {
            int index = 0;
            bool[] flagArray = new bool[ColCount];
            try
            {
                for (; index < ColCount; index++)
                {
                    // Any nonzero byte counts as true, so a stored 2 or 255 gives true just as 1
                    // does.
                    flagArray[index] = *(((byte*)BA) + index) != 0;
                }
                return flagArray;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
            }
            return flagArray;
        }

        /// <summary>
        /// Writes one record into its monthly table, creating the table first if IsSQLTable_Exist
        /// reports it missing. Returns false with m_Galralix_LastError set on any failure. The
        /// commands run on m_Galralix_SqlConnection as it stands; nothing here opens that
        /// connection.
        /// </summary>
        public bool InsertData_Old(Galralix_ServerData_Dot Galralix_ServerDataParam)
        {
            string str = "";
            try
            {
                // A null product ID throws on Trim and is reported by the catch below.
                str = this.GetTableName_ADS(Galralix_ServerDataParam.m_ProductID.Trim());
                if (str.Trim() == "")
                {
                    this.m_Galralix_LastError = "The TableName Can Not Be Null!";
                    return false;
                }
                // The CREATE TABLE text is kept in m_Galralix_LastError before running. If
                // execution throws, the catch prepends the exception message, so the error shows
                // the statement that failed.
                if (!this.IsSQLTable_Exist(str))
                {
                    SqlCommand command = new SqlCommand();
                    command.Connection = this.m_Galralix_SqlConnection;
                    string str2 = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, Date DateTime, Channel TEXT, ProductID TEXT,AxisCount int,AxisName TEXT,TestResult TEXT,OrderInformation TEXT,TestType int,TestWay int,TestTemperature TEXT,TestResultCount  int,TestResultName  TEXT,TestResultData  TEXT,TestDataCount1   int,TestDataName1   TEXT,TestDataData1   TEXT,TestDataCount2   int,TestDataName2   TEXT,TestDataData2   TEXT,SectionCount     int,SectionName     TEXT,SectionData     TEXT,ReserveDataCount int,ReserveDataName TEXT,ReserveDataData TEXT,Note TEXT); ", str);
                    // On success this leaves the CREATE statement in m_Galralix_LastError, not an
                    // error.
                    this.m_Galralix_LastError = str2;
                    command.CommandText = str2;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString() + "\r\n" + this.m_Galralix_LastError;
                return false;
            }
            if (str.Trim() == "")
            {
                this.m_Galralix_LastError = "The TableName Can Not Be Null!";
                return false;
            }
            try
            {
                // The table is checked again after the create step, so a create that silently did
                // nothing still ends with "The Table Is Not Exist!".
                if (this.IsSQLTable_Exist(str))
                {
                    // The column list and the value list come from separate helpers,
                    // GetColNameStr_Insert and GetDataStr_Insert. They must stay in the same
                    // column order.
                    string colNameStr = this.GetColNameStr_Insert();
                    string dataStr = this.GetDataStr_Insert(Galralix_ServerDataParam);
                    string str6 = string.Format("INSERT INTO [{0}] ", str);
                    str6 = (str6 + colNameStr + "VALUES " + dataStr) + ";";
                    this.m_Galralix_LastError = str6;
                    SqlCommand command2 = new SqlCommand();
                    command2.Connection = this.m_Galralix_SqlConnection;
                    command2.CommandText = str6;
                    command2.ExecuteNonQuery();
                    return true;
                }
                this.m_Galralix_LastError = "The Table Is Not Exist!" + "\r\nTableName:" + str;
                return false;
            }
            catch (Exception exception2)
            {
                this.m_Galralix_LastError = exception2.Message.ToString() + "\r\n" + this.m_Galralix_LastError;
                return false;
            }
        }

        /// <summary>
        /// Joins ArrayLength native strings with m_Galralix_Separator and returns the joined text
        /// as a quoted SQL literal. With parts "a" and "b" and separator S, the result is 'aSb'. A
        /// null pointer or a zero length gives ''.
        /// </summary>
        public unsafe string GetStringFormArrayCPP(char** ArrayCPP, int ArrayLength)
        {
            if ((ArrayCPP != null) && (ArrayLength != 0))
            {
                string str = "";
                if (0 < ArrayLength)
                {
                    int num = ArrayLength;
                    do
                    {
                        // Each element goes through CC2S, so an element whose read fails
                        // contributes an empty string but still adds a separator.
                        str = str + this.CC2S(*ArrayCPP) + this.m_Galralix_Separator;
                        ArrayCPP++;
                        num--;
                    }
                    while (num > 0);
                }
                // Only the final added separator is removed. If the last element is itself empty,
                // the text ends with the separator from the element before it.
                if (str.EndsWith(this.m_Galralix_Separator))
                {
                    str = str.Substring(0, str.Length - this.m_Galralix_Separator.Length);
                }
                string str2 = "'";
                // Quotes inside the joined text are doubled before the literal is wrapped in
                // single quotes.
                return (str2 + GetSQLStr_TextValue(str) + str2);
            }
            return "''";
        }

        /// <summary>
        /// Converts ArrayLength native strings to a list, one CC2S call per pointer. A null pointer
        /// or a length below 1 gives an empty list rather than null, so callers can enumerate the
        /// result directly.
        /// </summary>
        public unsafe List<string> GetListFormArrayCPP(char** ArrayCPP, int ArrayLength)
        {
            List<string> list = new List<string>();
            if ((ArrayCPP != null) && (ArrayLength >= 1))
            {
                if (0 < ArrayLength)
                {
                    int num = ArrayLength;
                    do
                    {
                        string item = this.CC2S(*ArrayCPP);
                        list.Add(item);
                        ArrayCPP++;
                        num--;
                    }
                    while (num > 0);
                }
                return list;
            }
            return list;
        }

        // 产品编号以yyMMdd日期开头，如1806260001为2018-06-26
        public bool GetDateFromProID(string ProIDStr, ref DateTime DateParam)
        {
            // Returns false for null, for IDs shorter than six characters, or for prefixes that
            // are not real dates such as 181332. When the length check fails, DateParam is left
            // untouched; when TryParseExact fails, it is set to DateTime.MinValue.
            return ProIDStr != null && ProIDStr.Length >= 6
                && DateTime.TryParseExact(ProIDStr.Substring(0, 6), "yyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                                          System.Globalization.DateTimeStyles.None, out DateParam);
        }

        /// <summary>
        /// Gives the year and month of the product ID's date prefix, for example "1806260001" gives
        /// "201806". DateStr is cleared first, so a failure leaves it empty.
        /// </summary>
        public bool GetDateStrFromProID(string ProIDStr, ref string DateStr)
        {
            DateStr = "";
            DateTime dateTime = new DateTime();
            if (this.GetDateFromProID(ProIDStr, ref dateTime))
            {
                DateStr = dateTime.ToString("yyyyMM");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Table name is AutoDebugRecord plus "_yyyyMM" from the product ID, so "1806260001" gives
        /// AutoDebugRecord_201806. An ID without a valid date prefix falls back to AutoDebugRecord
        /// alone.
        /// </summary>
        public string GetTableName_ADS(string ProIDStr)
        {
            string path = "AutoDebugRecord";
            string str2 = "";
            DateTime dateTime = new DateTime();
            if (this.GetDateFromProID(ProIDStr, ref dateTime))
            {
                str2 = dateTime.ToString("yyyyMM");
                path = path + "_" + str2;
            }
            return path;
        }

        /// <summary>
        /// Empties the queue of pending records; ClearList does the same.
        /// </summary>
        public void ResetData()
        {
            this.m_Galralix_List_ServerData_Dot.Clear();
        }

        public void ClearList()
        {
            this.m_Galralix_List_ServerData_Dot.Clear();
        }

        /// <summary>
        /// The pointer setters convert with CC2S, so a failed read stores an empty path.
        /// </summary>
        public unsafe void SetTemplatePath(char* TemplateFullPath)
        {
            this.m_TemplateFullPath = this.CC2S(TemplateFullPath);
        }

        public void SetTemplatePath(string TemplateFullPath)
        {
            this.m_TemplateFullPath = TemplateFullPath;
        }

        public unsafe void SetOutFilePath(char* OutFilePath)
        {
            this.m_OutFilePath = this.CC2S(OutFilePath);
        }

        public void SetOutFilePath(string OutFilePath)
        {
            this.m_OutFilePath = OutFilePath;
        }

        public unsafe void SetFileFullPath(char* FileFullPath)
        {
            this.m_FileFullPath = this.CC2S(FileFullPath);
        }

        public void SetFileFullPath(string FileFullPath)
        {
            this.m_FileFullPath = FileFullPath;
        }

        /// <summary>
        /// Sets the template and target file paths together, taking the output folder from the
        /// target's parent directory. For example C:\Data\r.xls gives C:\Data.
        /// </summary>
        public unsafe void SetFileFullPathParam(char* TemplateFullPath, char* FileFullPath)
        {
            this.m_TemplateFullPath = this.CC2S(TemplateFullPath);
            String s = this.CC2S(FileFullPath);
            this.m_FileFullPath = s;
            // Directory.GetParent returns null for a root path, and reading FullName then throws.
            this.m_OutFilePath = Directory.GetParent(s).FullName;
        }

        public void SetFileFullPathParam(string TemplateFullPath, string FileFullPath)
        {
            this.m_TemplateFullPath = TemplateFullPath;
            this.m_FileFullPath = FileFullPath;
            this.m_OutFilePath = Directory.GetParent(FileFullPath).FullName;
        }

        public void PushData(Galralix_ServerData_Dot Galralix_ServerDataParam)
        {
            this.m_Galralix_List_ServerData_Dot.Add(Galralix_ServerDataParam);
        }

        /// <summary>
        /// Copies a native Galralix_ServerData struct into a managed record and queues it. Each
        /// count field sets how many name and data pointers are read from the paired arrays.
        /// </summary>
        public unsafe void PushData(IntPtr Galralix_ServerDataParam)
        {
            // Dereferencing copies the struct by value, so the native memory only has to stay
            // valid during this call.
            Galralix_ServerData num2 = *(Galralix_ServerData*)Galralix_ServerDataParam;
            Galralix_ServerData_Dot item = new Galralix_ServerData_Dot();
            // The record is stamped with the local time at push, not a time from the native side.
            // The time is later used for export dates and times.
            DateTime now = DateTime.Now;
            item.m_DateTime = now;
            item.m_DateTimeStr = now.ToString("yyyy-MM-dd HH:mm:ss");
            item.m_Channel = this.CC2S(num2.m_Channel);
            item.m_ProductID = this.CC2S(num2.m_ProductID);
            int num = num2.m_AxisCount;
            item.m_AxisCount = num;
            // The stored count is kept as passed even if the pointer array is null and the list
            // comes back empty. The counts and list lengths can therefore differ.
            item.m_AxisName = this.GetListFormArrayCPP(num2.m_AxisName, num);
            item.m_TestResult = this.CC2S(num2.m_TestResult);
            item.m_OrderInformation = this.CC2S(num2.m_OrderInformation);
            item.m_TestType = num2.m_TestType;
            item.m_TestWay = num2.m_TestWay;
            item.m_TestTemperature = this.CC2S(num2.m_TestTemperature);
            // For example m_TestResultCount = 3 reads three name pointers and three data pointers,
            // giving two lists of three.
            int count = num2.m_TestResultCount;
            item.m_TestResultCount = count;
            item.m_TestResultName = this.GetListFormArrayCPP(num2.m_TestResultName, count);
            item.m_TestResultData = this.GetListFormArrayCPP(num2.m_TestResultData, count);
            int num3 = num2.m_TestDataCount1;
            item.m_TestDataCount1 = num3;
            item.m_TestDataName1 = this.GetListFormArrayCPP(num2.m_TestDataName1, num3);
            item.m_TestDataData1 = this.GetListFormArrayCPP(num2.m_TestDataData1, num3);
            int num4 = num2.m_TestDataCount2;
            item.m_TestDataCount2 = num4;
            item.m_TestDataName2 = this.GetListFormArrayCPP(num2.m_TestDataName2, num4);
            item.m_TestDataData2 = this.GetListFormArrayCPP(num2.m_TestDataData2, num4);
            int num5 = num2.m_SectionCount;
            item.m_SectionCount = num5;
            item.m_SectionName = this.GetListFormArrayCPP(num2.m_SectionName, num5);
            item.m_SectionData = this.GetListFormArrayCPP(num2.m_SectionData, num5);
            int num6 = num2.m_ReserveDataCount;
            item.m_ReserveDataCount = num6;
            item.m_ReserveDataName = this.GetListFormArrayCPP(num2.m_ReserveDataName, num6);
            item.m_ReserveDataData = this.GetListFormArrayCPP(num2.m_ReserveDataData, num6);
            item.m_Note = this.CC2S(num2.m_Note);
            this.m_Galralix_List_ServerData_Dot.Add(item);
        }

        /// <summary>
        /// Native entry point for the drift export. The boolean result is dropped here, so a native
        /// caller learns of failure only through m_Galralix_LastError.
        /// </summary>
        public unsafe void ExportTemperatureDriftData(char* TemplateFullPath, char* FileFullPath)
        {
            string templatePath = this.CC2S(TemplateFullPath);
            string fullPath = this.CC2S(FileFullPath);
            this.ExportTemperatureDriftData(templatePath, fullPath);
        }

        /// <summary>
        /// Turns every queued record into drift values and writes one worksheet row per record.
        /// Depending on m_ExportType, rows are appended to a copy of the template or written to a
        /// fresh workbook with a header. Any exception is caught and reported as false. The queue
        /// is not cleared afterwards.
        /// </summary>
        public bool ExportTemperatureDriftData(string TemplateFullPath, string FileFullPath)
        {
            // An empty queue fails before any file is opened or created.
            if (this.m_Galralix_List_ServerData_Dot.Count < 1)
            {
                this.m_Galralix_LastError = "The DataList Is Null !";
                return false;
            }
            try
            {
                // 逐条计算温漂数据，并记录所在分单
                List<Galralix_TemperatureDriftData_Dot> listDot = new List<Galralix_TemperatureDriftData_Dot>();
                List<int> listSubOrder = new List<int>();
                int countMax = 0;
                // The sub-order index is kept beside each result because the row writer needs it
                // to look up the product model and order ID.
                foreach (Galralix_ServerData_Dot item in this.m_Galralix_List_ServerData_Dot)
                {
                    int n = this.GetIndex_SubOrder(item.m_ProductID.Trim());
                    Galralix_TemperatureDriftData_Dot dot = this.GetTemperatureDriftData(item, n);
                    listDot.Add(dot);
                    listSubOrder.Add(n);
                    // countMax is the largest number of calculation groups over all records. It
                    // fixes the header width and the note column, so every row lines up even when
                    // records have different group counts.
                    countMax = Math.Max(countMax, dot.m_List_CalculateWay.Count);
                }

                IWorkbook workbook;
                ISheet sheet;
                int rowIndex;
                // Any m_ExportType other than 0 takes the new-workbook branch.
                if (this.m_ExportType == 0)
                {
                    // 0：按模板导出，追加到模板首个工作表已用行之后
                    using (FileStream fs = new FileStream(TemplateFullPath, FileMode.Open, FileAccess.Read))
                    {
                        // The template's extension, compared case-insensitively, picks the reader:
                        // .xlsx opens as XSSF and everything else as HSSF. The stream is closed
                        // once the workbook is loaded into memory.
                        workbook = Path.GetExtension(TemplateFullPath).ToLower() == ".xlsx" ? (IWorkbook)new XSSFWorkbook(fs) : new HSSFWorkbook(fs);
                    }
                    sheet = workbook.GetSheetAt(0);
                    // Rows are appended below the template's last used row, and no header is
                    // written in this mode.
                    rowIndex = sheet.LastRowNum + 1;
                }
                else
                {
                    // 1：计算后导出，新建工作簿并写表头
                    workbook = Path.GetExtension(FileFullPath).ToLower() == ".xlsx" ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                    // The new workbook's format follows the target file's extension, with .xlsx
                    // giving XSSF and anything else HSSF.
                    sheet = workbook.CreateSheet("TemperatureDrift");
                    List<string> header = new List<string> { "日期", "时间", "通道", "产品编号", "产品型号", "定单号", "测量轴", "检验结果" };
                    // Each calculation group adds three header columns. For example countMax = 2
                    // gives eight fixed columns, six group columns and the note, 15 in all.
                    for (int i = 1; i <= countMax; i++)
                    {
                        header.AddRange(new string[] { "计算方式" + i, "计算值" + i, "超限标志" + i });
                    }
                    header.Add("备注");
                    IRow headerRow = sheet.CreateRow(0);
                    for (int c = 0; c < header.Count; c++)
                    {
                        headerRow.CreateCell(c).SetCellValue(header[c]);
                    }
                    rowIndex = 1;
                }

                // Row k goes to rowIndex + k, so records keep their queue order.
                for (int k = 0; k < listDot.Count; k++)
                {
                    Galralix_TemperatureDriftData_Dot dot = listDot[k];
                    int n = listSubOrder[k];
                    IRow row = sheet.CreateRow(rowIndex + k);
                    // A product with no sub-order (n = -1) gets blank model and order cells.
                    // Otherwise m_List_ProductModel and m_List_OrderID must each hold at least n+1
                    // entries, or the indexing throws and the export returns false.
                    string[] texts = { dot.m_DateStr, dot.m_TimeStr, dot.m_Channel, dot.m_ProductID, n < 0 ? "" : this.m_List_ProductModel[n], n < 0 ? "" : this.m_List_OrderID[n], dot.m_AxisName, dot.m_TestResult };
                    for (int c = 0; c < texts.Length; c++)
                    {
                        row.CreateCell(c).SetCellValue(texts[c]);
                    }
                    // Group i occupies columns 8+3i, 9+3i and 10+3i. Group 0 is at columns 8 to 10
                    // and group 1 at 11 to 13.
                    for (int i = 0; i < dot.m_List_CalculateWay.Count; i++)
                    {
                        row.CreateCell(8 + 3 * i).SetCellValue(dot.m_List_CalculateWay[i]);
                        // 缺少温度点时计算值留空
                        if (dot.m_List_CalculateData_Str[i] != "")
                        {
                            // The value was stored as an invariant-culture string, so it is parsed
                            // back the same way and written as a numeric cell.
                            row.CreateCell(9 + 3 * i).SetCellValue(double.Parse(dot.m_List_CalculateData_Str[i], CultureInfo.InvariantCulture));
                        }
                        row.CreateCell(10 + 3 * i).SetCellValue(dot.m_List_Flag_DataOverThreshold[i]);
                    }
                    // The note always goes after the widest group set. A record with fewer groups
                    // leaves the columns between its last group and the note empty.
                    row.CreateCell(8 + 3 * countMax).SetCellValue(dot.m_Note);
                }

                // FileMode.Create overwrites an existing target file of the same name.
                using (FileStream fs = new FileStream(FileFullPath, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
                return true;
            }
            catch (Exception exception)
            {
                this.m_Galralix_LastError = exception.Message.ToString();
                return false;
            }
        }

        // 产品所在分单 (0~3)，未分配时返回 -1
        private int GetIndex_SubOrder(string ProductID)
        {
            // Searches the four tool lists in order and returns the first list that holds an
            // enabled entry with this exact product ID. A product listed in several lists is
            // assigned to the earliest one.
            List<Galralix_ToolsItem>[] listTools = { this.m_List_Galralix_ToolsItem_1, this.m_List_Galralix_ToolsItem_2, this.m_List_Galralix_ToolsItem_3, this.m_List_Galralix_ToolsItem_4 };
            for (int n = 0; n < listTools.Length; n++)
            {
                foreach (Galralix_ToolsItem tools in listTools[n])
                {
                    for (int i = 0; i < tools.m_List_Product_ID.Count; i++)
                    {
                        // The ID and enabled lists are read in parallel, so m_List_Product_Enabled
                        // must be at least as long as m_List_Product_ID. Only the value 1 counts
                        // as enabled.
                        if (tools.m_List_Product_Enabled[i] == 1 && tools.m_List_Product_ID[i] == ProductID)
                        {
                            return n;
                        }
                    }
                }
            }
            return -1;
        }

        // 由测试数据生成温漂数据：温度取测试数据1的名称，原始数据取其数值，按分单所选算法计算
        private Galralix_TemperatureDriftData_Dot GetTemperatureDriftData(Galralix_ServerData_Dot ItemParam, int SubOrderIndex)
        {
            // Non-calculated fields are copied from the record, and the date and time are split
            // into separate display strings.
            Galralix_TemperatureDriftData_Dot dot = new Galralix_TemperatureDriftData_Dot();
            dot.m_DateTime = ItemParam.m_DateTime;
            dot.m_DateStr = ItemParam.m_DateTime.ToString("yyyy-MM-dd");
            dot.m_TimeStr = ItemParam.m_DateTime.ToString("HH:mm:ss");
            dot.m_Channel = ItemParam.m_Channel;
            dot.m_ProductID = ItemParam.m_ProductID;
            // Axis names are joined with commas for a single cell, for example X,Y,Z.
            dot.m_AxisName = string.Join(",", ItemParam.m_AxisName);
            dot.m_TestResult = ItemParam.m_TestResult;
            dot.m_Note = ItemParam.m_Note;
            dot.m_List_Temperature.AddRange(ItemParam.m_TestDataName1);
            dot.m_List_OriginalData.AddRange(ItemParam.m_TestDataData1);

            // With no sub-order or an algorithm index outside the list, the result has no
            // calculation groups, and its row carries only the fixed columns and the note.
            if (SubOrderIndex < 0 || this.m_List_Index_AlgorithmItem[SubOrderIndex] < 0 || this.m_List_Index_AlgorithmItem[SubOrderIndex] >= this.m_List_Galralix_AlgorithmItem.Count)
            {
                return dot;
            }
            Galralix_AlgorithmItem algorithm = this.m_List_Galralix_AlgorithmItem[this.m_List_Index_AlgorithmItem[SubOrderIndex]];
            // LoadData is invoked before the factor, temperature and threshold lists are read, on
            // every call.
            algorithm.LoadData();
            for (int i = 0; i < algorithm.m_List_Factor.Count; i++)
            {
                float a, b;
                // The temperature min, max and threshold lists are indexed by the factor position,
                // so each must be at least as long as m_List_Factor.
                dot.m_List_CalculateWay.Add(string.Format(CultureInfo.InvariantCulture, "{0}~{1}", algorithm.m_List_Temperature_Min[i], algorithm.m_List_Temperature_Max[i]));
                dot.m_List_Threshold.Add(algorithm.m_List_Threshold[i]);
                if (this.GetOriginalData_ByTemperature(dot, algorithm.m_List_Temperature_Min[i], out a) && this.GetOriginalData_ByTemperature(dot, algorithm.m_List_Temperature_Max[i], out b))
                {
                    // Drift is the reading at the upper temperature minus the reading at the
                    // lower, times the factor. For example readings 1.20 at -40 and 1.50 at 85
                    // with factor 10 give about 3.0.
                    float value = (b - a) * algorithm.m_List_Factor[i];
                    dot.m_List_CalculateData_Str.Add(value.ToString(CultureInfo.InvariantCulture));
                    dot.m_List_CalculateData_Float.Add(value);
                    // The comparison is on magnitude and strictly greater, so -3.0 against a
                    // threshold of 2 is flagged 1, while a value exactly equal to the threshold
                    // gives 0.
                    dot.m_List_Flag_DataOverThreshold.Add(Math.Abs(value) > algorithm.m_List_Threshold[i] ? 1 : 0);
                }
                else
                {
                    // 缺少温度点：计算值为空，标志为 0
                    dot.m_List_CalculateData_Str.Add("");
                    dot.m_List_CalculateData_Float.Add(0);
                    dot.m_List_Flag_DataOverThreshold.Add(0);
                }
            }
            return dot;
        }

        // 查找温度点对应的原始数据
        private bool GetOriginalData_ByTemperature(Galralix_TemperatureDriftData_Dot ItemParam, float Temperature, out float Value)
        {
            // Returns the reading for the first temperature name that parses to exactly
            // Temperature, using float equality. Names "25" and "25.0" both match 25, but a name
            // with a unit suffix does not parse and is skipped.
            Value = 0;
            for (int i = 0; i < ItemParam.m_List_Temperature.Count; i++)
            {
                float t;
                // Temperature names are parsed with the invariant culture, so a comma decimal
                // separator does not parse and that entry is skipped.
                if (float.TryParse(ItemParam.m_List_Temperature[i], NumberStyles.Float, CultureInfo.InvariantCulture, out t) && t == Temperature)
                {
                    // The search stops at the first matching temperature. If that reading does not
                    // parse, the result is false even when a later duplicate temperature has a
                    // valid reading.
                    return float.TryParse(ItemParam.m_List_OriginalData[i], NumberStyles.Float, CultureInfo.InvariantCulture, out Value);
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts a list of records, first creating every monthly table they need. It returns
        /// false at the first failing create or insert, and the remaining records are not
        /// attempted.
        /// </summary>
        public bool WriteDataToServer(List<Galralix_ServerData_Dot> List_ServerData_Dot)
        {
            if (List_ServerData_Dot.Count < 1)
            {
                this.m_Galralix_LastError = "The DataList Is Null !";
                return false;
            }
            List<string> list = new List<string>();
            int num = 0;
            // Distinct table names are gathered in first-seen order, so each table is checked and
            // created once even when many records share a month.
            if (0 < List_ServerData_Dot.Count)
            {
                do
                {
                    string item = this.GetTableName_ADS(List_ServerData_Dot[num].m_ProductID.Trim());
                    if (list.IndexOf(item) < 0)
                    {
                        list.Add(item);
                    }
                    num++;
                }
                while (num < List_ServerData_Dot.Count);
            }
            // All tables are created before any insert, so a create failure stops the method
            // before any row is written.
            for (num = 0; num < list.Count; num++)
            {
                try
                {
                    string path = list[num];
                    if (!this.IsSQLTable_Exist(path))
                    {
                        SqlCommand command2 = new SqlCommand();
                        command2.Connection = this.m_Galralix_SqlConnection;
                        string str2 = string.Format("CREATE TABLE [{0}] (ID INTEGER identity(1,1) PRIMARY KEY, Date DateTime, Channel TEXT, ProductID TEXT,AxisCount int,AxisName TEXT,TestResult TEXT,OrderInformation TEXT,TestType int,TestWay int,TestTemperature TEXT,TestResultCount  int,TestResultName  TEXT,TestResultData  TEXT,TestDataCount1   int,TestDataName1   TEXT,TestDataData1   TEXT,TestDataCount2   int,TestDataName2   TEXT,TestDataData2   TEXT,SectionCount     int,SectionName     TEXT,SectionData     TEXT,ReserveDataCount int,ReserveDataName TEXT,ReserveDataData TEXT,Note TEXT); ", path);
                        this.m_Galralix_LastError = str2;
                        command2.CommandText = str2;
                        command2.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.m_Galralix_LastError = exception.Message.ToString() + "\r\n" + "While Create Table,TableName：" + list[num];
                    return false;
                }
            }
            // Each record is inserted with its own command; the table name is derived again from
            // its product ID.
            for (num = 0; num < List_ServerData_Dot.Count; num++)
            {
                try
                {
                    string str3 = this.GetTableName_ADS(List_ServerData_Dot[num].m_ProductID.Trim());
                    string str4 = string.Format("INSERT INTO [{0}] ", str3);
                    string str5 = this.GetColNameStr_Insert();
                    string str6 = this.GetDataStr_Insert(List_ServerData_Dot[num]);
                    str4 = (str4 + str5 + "VALUES " + str6) + ";";
                    // The INSERT text is stored before execution so that a failure message
                    // includes the statement.
                    this.m_Galralix_LastError = str4;
                    SqlCommand command = new SqlCommand();
                    command.Connection = this.m_Galralix_SqlConnection;
                    command.CommandText = str4;
                    command.ExecuteNonQuery();
                }
                catch (Exception exception2)
                {
                    this.m_Galralix_LastError = exception2.Message.ToString() + "\r\n" + this.m_Galralix_LastError;
                    return false;
                }
            }
            return true;
        }

        public string GetStringFormListStr(List<string> AxisName)
        {
            int num;
            if ((AxisName != null) && (AxisName.Count != 0))
            {
                string str = "@Galralix@";
                string str2 = "";
                if (0 < AxisName.Count)
                {
                    num = 0;
                    do
                    {
                        // A trailing marker is appended after every item and then removed once
                        // after the loop.
                        str2 = str2 + AxisName[num] + str;
                        num++;
                    }
                    while (num < AxisName.Count);
                }
                if (str2.EndsWith(str))
                {
                    str2 = str2.Substring(0, str2.Length - str.Length);
                }
                return str2;
            }
            return "";
        }

        /// <summary>
        /// Applies the order information passed by the caller, then runs the settings dialog and
        /// copies its results back only when the user presses OK. The return codes are -1 when the
        /// settings file cannot be applied, 1 for OK, 0 for Cancel and -10 for any other result.
        /// </summary>
        public unsafe int ShowTemperatureDriftDlg(Galralix_OrderInformation OrderInforItem)
        {
            TemperatureDriftDlg dlg = null;
            // With code 10, the first product model and order ID slot is overwritten, or one slot
            // is added when the lists are empty.
            if (OrderInforItem.m_Code == 10)
            {
                if (this.m_List_ProductModel.Count > 0)
                {
                    this.m_List_ProductModel[0] = this.CC2S(OrderInforItem.m_ProductModel);
                    this.m_List_OrderID[0] = this.CC2S(OrderInforItem.m_OrderID);
                }
                else
                {
                    this.m_List_ProductModel.Add(this.CC2S(OrderInforItem.m_ProductModel));
                    this.m_List_OrderID.Add(this.CC2S(OrderInforItem.m_OrderID));
                }
            }
            else
            {
                // Any other code blanks every product model and order ID entry. The loop indexes
                // m_List_OrderID by m_List_ProductModel's count, so the two lists must have the
                // same length. These changes are kept even if the dialog is later cancelled.
                int num = 0;
                if (0 < this.m_List_ProductModel.Count)
                {
                    do
                    {
                        this.m_List_ProductModel[num] = "";
                        this.m_List_OrderID[num] = "";
                        num++;
                    }
                    while (num < this.m_List_ProductModel.Count);
                }
            }
            // The settings file is TOOL_CFG.ini in the process's current working directory, which
            // may differ from the executable's folder.
            string settingFilePath = Directory.GetCurrentDirectory() + @"/" + "TOOL_CFG.ini";
            using (dlg = new TemperatureDriftDlg())
            {
                dlg.SetList_Galralix_ToolsItem(this.m_List_Galralix_ToolsItem_1, this.m_List_Galralix_ToolsItem_2, this.m_List_Galralix_ToolsItem_3, this.m_List_Galralix_ToolsItem_4);
                dlg.SetAlgorithmItemParam(this.m_List_Galralix_AlgorithmItem, this.m_List_Index_AlgorithmItem, this.m_Galralix_SqlConnection);
                dlg.SetList_OrderInfor(this.m_List_ProductModel, this.m_List_OrderID);
                dlg.SetOutFilePath(this.m_OutFilePath);
                dlg.SetTempletPath(this.m_TemplateFullPath);
                dlg.SetExportType(this.m_ExportType);

                // The dialog receives all current state first; a failed SetSetting returns before
                // the dialog is shown.
                if (!dlg.SetSetting(settingFilePath))
                {
                    return -1;
                }

                // ShowDialog blocks until the dialog closes, and the using block disposes it on
                // every return path.
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Only OK replaces the tool lists, order information, algorithms, indexes,
                    // paths and export type, which later exports and table lookups read.
                    this.m_List_Galralix_ToolsItem_1 = dlg.GetList_Galralix_ToolsItem(1);
                    this.m_List_Galralix_ToolsItem_2 = dlg.GetList_Galralix_ToolsItem(2);
                    this.m_List_Galralix_ToolsItem_3 = dlg.GetList_Galralix_ToolsItem(3);
                    this.m_List_Galralix_ToolsItem_4 = dlg.GetList_Galralix_ToolsItem(4);
                    this.m_List_ProductModel = dlg.GetList_ProductModel();
                    this.m_List_OrderID = dlg.GetList_OrderID();
                    this.m_List_Galralix_AlgorithmItem = dlg.GetList_Galralix_AlgorithmItem();
                    this.m_List_Index_AlgorithmItem = dlg.GetList_Index_AlgorithmItem();
                    this.m_OutFilePath = dlg.GetOutFilePath();
                    this.m_TemplateFullPath = dlg.GetTempletPath();
                    this.m_ExportType = dlg.GetExportType();
                    return 1;
                }
                if (result == DialogResult.Cancel)
                {
                    return 0;
                }
                return -10;
            }
        }

        /// <summary>
        /// Same dialog round trip as the overload above, but the current order information is left
        /// as it is.
        /// </summary>
        public int ShowTemperatureDriftDlg()
        {
            TemperatureDriftDlg dlg = null;
            string settingFilePath = Directory.GetCurrentDirectory() + @"/" + "TOOL_CFG.ini";
            using (dlg = new TemperatureDriftDlg())
            {
                dlg.SetList_Galralix_ToolsItem(this.m_List_Galralix_ToolsItem_1, this.m_List_Galralix_ToolsItem_2, this.m_List_Galralix_ToolsItem_3, this.m_List_Galralix_ToolsItem_4);
                dlg.SetAlgorithmItemParam(this.m_List_Galralix_AlgorithmItem, this.m_List_Index_AlgorithmItem, this.m_Galralix_SqlConnection);
                dlg.SetList_OrderInfor(this.m_List_ProductModel, this.m_List_OrderID);
                dlg.SetOutFilePath(this.m_OutFilePath);
                dlg.SetTempletPath(this.m_TemplateFullPath);
                dlg.SetExportType(this.m_ExportType);

                if (!dlg.SetSetting(settingFilePath))
                {
                    return -1;
                }

                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.m_List_Galralix_ToolsItem_1 = dlg.GetList_Galralix_ToolsItem(1);
                    this.m_List_Galralix_ToolsItem_2 = dlg.GetList_Galralix_ToolsItem(2);
                    this.m_List_Galralix_ToolsItem_3 = dlg.GetList_Galralix_ToolsItem(3);
                    this.m_List_Galralix_ToolsItem_4 = dlg.GetList_Galralix_ToolsItem(4);
                    this.m_List_ProductModel = dlg.GetList_ProductModel();
                    this.m_List_OrderID = dlg.GetList_OrderID();
                    this.m_List_Galralix_AlgorithmItem = dlg.GetList_Galralix_AlgorithmItem();
                    this.m_List_Index_AlgorithmItem = dlg.GetList_Index_AlgorithmItem();
                    this.m_OutFilePath = dlg.GetOutFilePath();
                    this.m_TemplateFullPath = dlg.GetTempletPath();
                    this.m_ExportType = dlg.GetExportType();
                    return 1;
                }
                if (result == DialogResult.Cancel)
                {
                    return 0;
                }
                return -10;
            }
        }
    }
}
