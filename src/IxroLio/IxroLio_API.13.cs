/*
 * Builds SQL text fragments from values: the parenthesised value list for an INSERT, WHERE clauses
 * for deletes and queries, and SET clauses for updates. The two record overloads write fields in a
 * fixed order. The column-driven builders walk column names, type codes and value strings in step,
 * appending a bare value or "name=value" plus a separator, then cut the final separator. In those
 * builders, type codes 1, 2, 3 and any unmatched code give a single-quoted GetSQLStr_TextValue
 * result, 4 a bare GetSQLStr_IntValue result, and 180 to 185 a bare GetDoubleFromStr result; the
 * IxroLio_DataType overloads group their members the same way.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Windows.Forms;

using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;


namespace IxroLio
{                  
    public partial class IxroLio_API : IDisposable
    {
        /// <summary>
        /// Turns one managed record into a value tuple " ('time','channel',...,'note') " in a fixed
        /// field order. That order must match the column list of the INSERT it is appended to, so
        /// adding a field means adding it at the same position there. Text fields and flattened
        /// lists are quoted after GetSQLStr_TextValue; counts, test type and test way go in bare.
        /// </summary>
        public string GetDataStr_Insert(Galralix_ServerData_Dot ServerDataParam)
        {
            string AddStr = " (";
            // The stored m_DateTime supplies the time, not the current clock; the pattern gives a
            // 24-hour value with seconds and no fractional part.
            AddStr += string.Format("'{0}',", ServerDataParam.m_DateTime.ToString("yyyy-MM-dd HH:mm:ss"));         //测试时间
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ServerDataParam.m_Channel));                       //机台 
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ServerDataParam.m_ProductID));                     //产品型号

            // Count fields are written unquoted through string.Format, so they land in the SQL as
            // numeric literals.
            AddStr += string.Format("{0},", ServerDataParam.m_AxisCount);                       //扫描段数
            // A list is flattened into one string by GetStringFormListStr before
            // GetSQLStr_TextValue and quoting, so the whole list fills a single text column.
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_AxisName)));//扫描段名称
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ServerDataParam.m_TestResult));                    //判断条件
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ServerDataParam.m_OrderInformation));              //订单号
            AddStr += string.Format("{0},", ServerDataParam.m_TestType);                        //测试类型：0-MP;1-1st CP1;2-2nd CP1;3-CP2;4-FT;5-100%;6-Final QC;7-出货检
            AddStr += string.Format("{0},", ServerDataParam.m_TestWay);                         //测试方式：0-Single Cell;1-MIF
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ServerDataParam.m_TestTemperature));               //测试温度
            AddStr += string.Format("{0},", ServerDataParam.m_TestResultCount);                 //测试结果项目数
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestResultName)));   //测试结果项目名称 
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestResultData)));   //测试结果项目值
            AddStr += string.Format("{0},", ServerDataParam.m_TestDataCount1);                  //测试数据项1数
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestDataName1)));     //测试数据项目1名称 
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestDataData1)));     //测试数据项目1值 
            AddStr += string.Format("{0},", ServerDataParam.m_TestDataCount2);                  //测试数据项2数
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestDataName2)));     //测试数据项目2名称 
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_TestDataData2)));     //测试数据项目2值  
            AddStr += string.Format("{0},", ServerDataParam.m_SectionCount);                    //段数
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_SectionName)));       //段名  
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_SectionData)));       //段数据  
            AddStr += string.Format("{0},", ServerDataParam.m_ReserveDataCount);                //预备数据数
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_ReserveDataName)));   //预备数据项名
            AddStr += string.Format("'{0}',", GetSQLStr_TextValue(GetStringFormListStr(ServerDataParam.m_ReserveDataData)));   //预备数据
            // The last value closes the tuple with ") " instead of a comma, so no trailing
            // separator has to be trimmed.
            AddStr += string.Format("'{0}') ", GetSQLStr_TextValue(ServerDataParam.m_Note));                          //备注信息
            
            return AddStr;
        }

        /// <summary>
        /// Same tuple layout as the managed overload, built from the record that needs unsafe
        /// access. Character fields go through CC2S, and array fields go through
        /// GetStringFormArrayCPP together with their own count.
        /// </summary>
        public unsafe string GetDataStr_Insert(Galralix_ServerData ServerDataParam)
        {
            string AddStr = " (";
            // The timestamp is taken from DateTime.Now at call time; this overload reads no time
            // from the record, so records built within the same second get the same value.
            DateTime NowTime = DateTime.Now;
            AddStr += "'" + NowTime.ToString("yyyy-MM-dd HH:mm:ss") + "'" + ",";    //测试时间
            // CC2S turns each character field into a string, which is then passed through
            // GetSQLStr_TextValue and wrapped in quotes here.
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_Channel)) + "'" + ",";            //机台 
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_ProductID)) + "'" + ",";          //产品型号

            AddStr += string.Format("{0}", ServerDataParam.m_AxisCount) + ",";                          //扫描段数
            // GetStringFormArrayCPP receives the matching count alongside the array; unlike the
            // text fields, no quotes are added around its result in this method.
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_AxisName, ServerDataParam.m_AxisCount) + ",";  //扫描段名称
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_TestResult)) + "'" + ",";                            //判断条件
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_OrderInformation)) + "'" + ",";                      //订单号
            AddStr += string.Format("{0}", ServerDataParam.m_TestType) + ",";                           //测试类型：0-MP;1-1st CP1;2-2nd CP1;3-CP2;4-FT;5-100%;6-Final QC;7-出货检
            AddStr += string.Format("{0}", ServerDataParam.m_TestWay) + ",";                            //测试方式：0-Single Cell;1-MIF
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_TestTemperature)) + "'" + ",";                       //测试温度
            AddStr += string.Format("{0}", ServerDataParam.m_TestResultCount) + ",";                    //测试结果项目数
            // The name and value arrays of a group are passed the same count, so both are read to
            // the same length.
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestResultName, ServerDataParam.m_TestResultCount) + ",";  //测试结果项目名称 
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestResultData, ServerDataParam.m_TestResultCount) + ",";  //测试结果项目值
            AddStr += string.Format("{0}", ServerDataParam.m_TestDataCount1) + ",";                     //测试数据项1数  
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestDataName1, ServerDataParam.m_TestDataCount1) + ",";    //测试数据项目1名称 
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestDataData1, ServerDataParam.m_TestDataCount1) + ",";    //测试数据项目1值 
            AddStr += string.Format("{0}", ServerDataParam.m_TestDataCount2) + ",";                     //测试数据项2数  
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestDataName2, ServerDataParam.m_TestDataCount2) + ",";    //测试数据项目2名称 
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_TestDataData2, ServerDataParam.m_TestDataCount2) + ",";    //测试数据项目2值  
            AddStr += string.Format("{0}", ServerDataParam.m_SectionCount) + ",";                       //段数 
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_SectionName, ServerDataParam.m_SectionCount) + ",";        //段名  
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_SectionData, ServerDataParam.m_SectionCount) + ",";        //段数据  
            AddStr += string.Format("{0}", ServerDataParam.m_ReserveDataCount) + ",";                   //预备数据数 
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_ReserveDataName, ServerDataParam.m_ReserveDataCount) + ",";   //预备数据项名
            AddStr += GetStringFormArrayCPP(ServerDataParam.m_ReserveDataData, ServerDataParam.m_ReserveDataCount) + ",";   //预备数据
            // The closing ") " ends the tuple, as in the managed overload.
            AddStr += "'" + GetSQLStr_TextValue(CC2S(ServerDataParam.m_Note)) + "'" + ") ";                                  //备注信息

            return AddStr;
        }

        /// <summary>
        /// Builds a value tuple from table metadata, with one entry per column up to m_ColCount,
        /// typed by the string code in m_ListColType. Values are matched by position, so
        /// ArrayDataStr[i] belongs to column i. Strings beyond m_ColCount are ignored, and missing
        /// ones are filled with defaults. m_ListColType must hold at least m_ColCount entries.
        /// </summary>
        public string GetDataStr_Insert(IxroLio_TableInformation TIParam, string[] ArrayDataStr)
        {
            int i;
            string AddStr = " (";

            // Example: types "3", "4", "181" with data {"abc","7"} give " ('abc',7,0) ", assuming
            // the helpers return abc and 7 unchanged. The third column has no string, so its
            // numeric default 0 is used.
            for (i = 0; i < TIParam.m_ColCount; i++)
            {
                if (i < ArrayDataStr.Length)
                {
                    // Codes are compared as exact strings, so a code such as "04" or " 4" matches
                    // none of the branches and is quoted as text.
                    if (TIParam.m_ListColType[i] == "1" || TIParam.m_ListColType[i] == "2" || TIParam.m_ListColType[i] == "3")       //字符串类型时
                    {
                        AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ArrayDataStr[i]));                 //添加带引号的字符串
                    }
                    else if (TIParam.m_ListColType[i] == "4")                               //整型时
                    {
                        // Integer columns get the GetSQLStr_IntValue result without quotes.
                        AddStr += string.Format("{0},", GetSQLStr_IntValue(ArrayDataStr[i]));                   //添加字符串
                    }
                    else if (TIParam.m_ListColType[i] == "180"
                             || TIParam.m_ListColType[i] == "181"
                             || TIParam.m_ListColType[i] == "182"
                             || TIParam.m_ListColType[i] == "183"
                             || TIParam.m_ListColType[i] == "184"
                             || TIParam.m_ListColType[i] == "185")                     //Numeric类型时
                    {
                        // The GetDoubleFromStr result is formatted by string.Format with the
                        // current culture, so the decimal separator follows the thread culture.
                        AddStr += string.Format("{0},", GetDoubleFromStr(ArrayDataStr[i]));  //添加数值
                    }
                    else
                    {
                        AddStr += string.Format("'{0}',", GetSQLStr_TextValue(ArrayDataStr[i]));                 //添加带引号的字符串
                    }
                }
                else
                {
                    // A column without a supplied value gets an empty quoted string for text-like
                    // codes and 0 for integer and numeric codes. This keeps the tuple length equal
                    // to m_ColCount.
                    if (TIParam.m_ListColType[i] == "1" || TIParam.m_ListColType[i] == "2" || TIParam.m_ListColType[i] == "3")       //字符串类型时
                    {
                        AddStr += string.Format("'{0}',", "");                              //添加默认字符串
                    }
                    else if (TIParam.m_ListColType[i] == "4")                               //整型时
                    {
                        AddStr += string.Format("{0},", Convert.ToInt32(0));                //添加默认字符串
                    }
                    else if (TIParam.m_ListColType[i] == "180"
                             || TIParam.m_ListColType[i] == "181"
                             || TIParam.m_ListColType[i] == "182"
                             || TIParam.m_ListColType[i] == "183"
                             || TIParam.m_ListColType[i] == "184"
                             || TIParam.m_ListColType[i] == "185")                     //Numeric类型时
                    {
                        AddStr += string.Format("{0},", Convert.ToInt32(0));                //添加整型
                    }
                    else
                    {
                        AddStr += string.Format("'{0}',", "");                              //添加默认值字符串
                    }
                }
            }

            // Only the final comma is replaced by ") ". When m_ColCount is 0 there is no comma,
            // and the result stays " (" with no closing parenthesis.
            if (AddStr.EndsWith(","))
            {
                AddStr = AddStr.Substring(0, AddStr.Length - 1) + ") ";                     //去除最后的,添加)空格
            }

            return AddStr;
        }

        /// <summary>
        /// Builds a WHERE clause from parallel arrays of column names, integer type codes and value
        /// strings, all read at the same index. ArrayColType and ArrayDataStr must be at least as
        /// long as ArrayColName. IsAddCondition true joins the terms with " And ", and false joins
        /// them with " or ".
        /// </summary>
        public string GetSQLStr_Delete(string[] ArrayColName, int[] ArrayColType, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i = 0;
            string mStrCondition = " And ";
            if (!IsAddCondition)
            {
                mStrCondition = " or ";
            }
            // The length check guards the do-while, which would otherwise run once and index an
            // empty array. With no names the result is just "WHERE ", with no semicolon.
            if (0 < ArrayColName.Length)
            {
                do
                {
                    // Each value is followed by a space and then the joiner. Names {"A","B"},
                    // codes {4,1} and data {"3","x"} with And give "WHERE A=3  And B='x' ;", if
                    // the helpers return 3 and x unchanged. The double space is harmless SQL
                    // whitespace.
                    ConditionStr += ArrayColName[i] + "=";
                    switch (ArrayColType[i])
                    {
                        case 1:
                        case 2:
                        case 3:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case 4:
                            ConditionStr += string.Format("{0} ",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case 180:
                        case 181:
                        case 182:
                        case 183:
                        case 184:
                        case 185:
                            ConditionStr += string.Format("{0} ",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    // The joiner is appended after every term, including the last, and is removed
                    // after the loop.
                    ConditionStr += mStrCondition;
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            // Cutting exactly the joiner's length strips the last " And " or " or ", and ";" then
            // closes the clause.
            if (ConditionStr.EndsWith(mStrCondition))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Builds the same clause as the integer-code overload, with the type taken from
        /// IxroLio_DataType. Date, date-time and text values are quoted, DT_Int goes through
        /// GetSQLStr_IntValue, and the six DT_Numeric18 members go through GetDoubleFromStr.
        /// </summary>
        public string GetSQLStr_Delete(string[] ArrayColName, IxroLio_DataType[] ArrayColType, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i = 0;
            string mStrCondition = " And ";
            if (!IsAddCondition)
            {
                mStrCondition = " or ";
            }
            if (0 < ArrayColName.Length)
            {
                do
                {
                    ConditionStr += ArrayColName[i] + "=";
                    // An enum value not listed here, including an undefined value cast from an
                    // integer, falls to the default and is quoted as text.
                    switch (ArrayColType[i])
                    {
                        case IxroLio_DataType.DT_Date:
                        case IxroLio_DataType.DT_DateTime:
                        case IxroLio_DataType.DT_Text:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Int:
                            ConditionStr += string.Format("{0} ",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                        case IxroLio_DataType.DT_Numeric18_1:
                        case IxroLio_DataType.DT_Numeric18_2:
                        case IxroLio_DataType.DT_Numeric18_3:
                        case IxroLio_DataType.DT_Numeric18_4:
                        case IxroLio_DataType.DT_Numeric18_5:
                            ConditionStr += string.Format("{0} ",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    ConditionStr += mStrCondition;
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            // The trailing joiner is removed and ";" appended, as in the integer-code overload.
            if (ConditionStr.EndsWith(mStrCondition))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Builds a single-term WHERE for one column, "WHERE name=value ;". The value is quoted or
        /// left bare by the same code grouping as the array overloads.
        /// </summary>
        public string GetSQLStr_Delete(string ColName, int ColType, string ColDataStr)
        {
            string ConditionStr = "WHERE " + ColName + "=";
            switch (ColType)
            {
                case 1:
                case 2:
                case 3:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
                case 4:
                    ConditionStr += string.Format("{0} ",
                        GetSQLStr_IntValue(ColDataStr));
                    break;
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                    ConditionStr += string.Format("{0} ",
                        GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
            }
            // The ";" is appended after this check on every path, so the returned clause always
            // ends in ";".
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1);
            }
            return ConditionStr + ";";
        }

        /// <summary>
        /// Enum-typed version of the single-term WHERE; its quoting and closing ";" are the same as
        /// the integer-code version.
        /// </summary>
        public string GetSQLStr_Delete(string ColName, IxroLio_DataType ColType, string ColDataStr)
        {
            string ConditionStr = "WHERE " + ColName + "=";
            switch (ColType)
            {
                case IxroLio_DataType.DT_Date:
                case IxroLio_DataType.DT_DateTime:
                case IxroLio_DataType.DT_Text:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
                case IxroLio_DataType.DT_Int:
                    ConditionStr += string.Format("{0} ",
                        GetSQLStr_IntValue(ColDataStr));
                    break;
                case IxroLio_DataType.DT_Numeric18_0:
                case IxroLio_DataType.DT_Numeric18_1:
                case IxroLio_DataType.DT_Numeric18_2:
                case IxroLio_DataType.DT_Numeric18_3:
                case IxroLio_DataType.DT_Numeric18_4:
                case IxroLio_DataType.DT_Numeric18_5:
                    ConditionStr += string.Format("{0} ",
                        GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
            }
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1);
            }
            return ConditionStr + ";";
        }

        /// <summary>
        /// Builds a WHERE clause over selected table columns. ArrayColIndex picks columns from
        /// TIParam, and m_ListColName and m_ListColType supply each column's name and string type
        /// code. ArrayDataStr is indexed by position in ArrayColIndex, not by column index, so the
        /// value for ArrayColIndex[i] must sit at ArrayDataStr[i].
        /// </summary>
        public string GetSQLStr_Delete(IxroLio_TableInformation TIParam, int[] ArrayColIndex, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i;
            string mStrCondition = " And ";
            if (!IsAddCondition)
            {
                mStrCondition = " or ";
            }

            // Example: indexes {2,0} with data {"x","5"} put column 2's term first, as "WHERE
            // <col2>='x'  And <col0>=...". Because this is a for loop, an empty index array leaves
            // "WHERE " unchanged and without ";".
            for (i = 0; i < ArrayColIndex.Length; i++)
            {
                ConditionStr += TIParam.m_ListColName[ArrayColIndex[i]] + "=";  //添加名称

                // Each ArrayColIndex entry must be a valid position in both m_ListColName and
                // m_ListColType, because both lists are indexed with it.
                if (TIParam.m_ListColType[ArrayColIndex[i]] == "1" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "2" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "3")       //字符串类型时
                {
                    ConditionStr += string.Format("'{0}' ", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "4")         //整型时
                {
                    ConditionStr += string.Format("{0} ", GetSQLStr_IntValue(ArrayDataStr[i]));   //添加字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "180"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "181"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "182"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "183"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "184"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "185")   //Numeric类型时
                {
                    ConditionStr += string.Format("{0} ", GetDoubleFromStr(ArrayDataStr[i])); //添加数值
                }
                else
                {
                    ConditionStr += string.Format("'{0}' ", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
                ConditionStr += mStrCondition;
            }

            // Stripping the final joiner and adding ";" works the same way as in the array-based
            // overloads.
            if (ConditionStr.EndsWith(mStrCondition))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";
            }

            return ConditionStr;
        }

        /// <summary>
        /// Builds a SET clause over selected table columns. It pairs ArrayColIndex[i] with
        /// ArrayDataStr[i] as the table-based WHERE builders do, and separates terms with commas
        /// instead of a joiner.
        /// </summary>
        public string GetSQLStr_SetValue(IxroLio_TableInformation TIParam, int[] ArrayColIndex, string[] ArrayDataStr)
        {
            int i;
            string ConditionStr = "Set ";

            for (i = 0; i < ArrayColIndex.Length; i++)
            {
                ConditionStr += TIParam.m_ListColName[ArrayColIndex[i]] + "=";  //添加列名

                if (TIParam.m_ListColType[ArrayColIndex[i]] == "1" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "2" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "3")       //字符串类型时
                {
                    // Each term ends with a bare comma and no space, so EndsWith can find the
                    // final one after the loop.
                    ConditionStr += string.Format("'{0}',", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "4")         //整型时
                {
                    ConditionStr += string.Format("{0},", GetSQLStr_IntValue(ArrayDataStr[i]));   //添加字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "180"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "181"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "182"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "183"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "184"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "185")   //Numeric类型时
                {
                    ConditionStr += string.Format("{0},", GetDoubleFromStr(ArrayDataStr[i])); //添加数值
                }
                else
                {
                    ConditionStr += string.Format("'{0}',", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
            }

            // The last comma becomes a space so a WHERE clause can follow directly; "Set
            // a='x',b=5," becomes "Set a='x',b=5 ". Unlike the WHERE builders, no ";" is added.
            // With no indexes the result is "Set ".
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1) + " "; //去除最后多余的,+空格
            }
              
            return ConditionStr;
        }

        /// <summary>
        /// Builds a SET clause from parallel arrays of names, integer codes and values, all read at
        /// the same index. The type and value arrays must be at least as long as the name array.
        /// </summary>
        public string GetSQLStr_SetValue(string[] ArrayColName, int[] ArrayColType, string[] ArrayDataStr)
        {
            string ConditionStr = "Set ";
            int i = 0;
            // Guarding the do-while stops an empty name array from indexing element 0; in that
            // case the result is "Set ".
            if (0 < ArrayColName.Length)
            {
                do
                {
                    ConditionStr += ArrayColName[i] + "=";
                    switch (ArrayColType[i])
                    {
                        case 1:
                        case 2:
                        case 3:
                            ConditionStr += string.Format("'{0}',",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case 4:
                            ConditionStr += string.Format("{0},",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case 180:
                        case 181:
                        case 182:
                        case 183:
                        case 184:
                        case 185:
                            ConditionStr += string.Format("{0},",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}',",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            // Replacing the last comma with a space leaves the clause open for a following WHERE;
            // no terminator is added.
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1) + " ";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Enum-typed variant of the array SET builder; it groups IxroLio_DataType members the same
        /// way as the enum WHERE builders.
        /// </summary>
        public string GetSQLStr_SetValue(string[] ArrayColName, IxroLio_DataType[] ArrayColType, string[] ArrayDataStr)
        {
            string ConditionStr = "Set ";
            int i = 0;
            if (0 < ArrayColName.Length)
            {
                do
                {
                    ConditionStr += ArrayColName[i] + "=";
                    switch (ArrayColType[i])
                    {
                        case IxroLio_DataType.DT_Date:
                        case IxroLio_DataType.DT_DateTime:
                        case IxroLio_DataType.DT_Text:
                            ConditionStr += string.Format("'{0}',",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Int:
                            ConditionStr += string.Format("{0},",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                        case IxroLio_DataType.DT_Numeric18_1:
                        case IxroLio_DataType.DT_Numeric18_2:
                        case IxroLio_DataType.DT_Numeric18_3:
                        case IxroLio_DataType.DT_Numeric18_4:
                        case IxroLio_DataType.DT_Numeric18_5:
                            ConditionStr += string.Format("{0},",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}',",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            // The trailing comma is trimmed the same way as in the integer-code overload, and no
            // ";" is added.
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1) + " ";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Builds a SET for one column, "Set name=value ", with the value followed by a space
        /// rather than a comma.
        /// </summary>
        public string GetSQLStr_SetValue(string ColName, IxroLio_DataType ColType, string ColDataStr)
        {
            string ConditionStr = "Set " + ColName + "=";
            switch (ColType)
            {
                case IxroLio_DataType.DT_Date:
                case IxroLio_DataType.DT_DateTime:
                case IxroLio_DataType.DT_Text:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
                case IxroLio_DataType.DT_Int:
                    ConditionStr += string.Format("{0} ",
                        GetSQLStr_IntValue(ColDataStr));
                    break;
                case IxroLio_DataType.DT_Numeric18_0:
                case IxroLio_DataType.DT_Numeric18_1:
                case IxroLio_DataType.DT_Numeric18_2:
                case IxroLio_DataType.DT_Numeric18_3:
                case IxroLio_DataType.DT_Numeric18_4:
                case IxroLio_DataType.DT_Numeric18_5:
                    ConditionStr += string.Format("{0} ",
                        GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
            }
            // Trim removes the trailing space before the comma test. When the trimmed text ends in
            // a comma, that comma is cut and one space put back; otherwise the string is returned
            // with its trailing space.
            if (ConditionStr.Trim().EndsWith(","))
            {
                ConditionStr = ConditionStr.Trim().Substring(0, ConditionStr.Trim().Length - 1) + " ";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Integer-code variant of the single-column SET; its value grouping and trailing-space
        /// handling are the same as the enum version.
        /// </summary>
        public string GetSQLStr_SetValue(string ColName, int ColType, string ColDataStr)
        {
            string ConditionStr = "Set " + ColName + "=";
            switch (ColType)
            {
                case 1:
                case 2:
                case 3:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
                case 4:
                    ConditionStr += string.Format("{0} ",
                        GetSQLStr_IntValue(ColDataStr));
                    break;
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                    ConditionStr += string.Format("{0} ",
                        GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
            }
            if (ConditionStr.Trim().EndsWith(","))
            {
                ConditionStr = ConditionStr.Trim().Substring(0, ConditionStr.Trim().Length - 1) + " ";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Builds the WHERE clause for queries over selected table columns. Its text is the same as
        /// the table-based Delete overload's, with ArrayColIndex[i] paired with ArrayDataStr[i].
        /// </summary>
        public string GetSQLStr_Condition(IxroLio_TableInformation TIParam, int[] ArrayColIndex, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i;

            string mStrCondition = " And ";     //条件

            //描述条件连接方式（true 为和 And 与判据；false 为或 or 判据）
            if (!IsAddCondition)
            {
                // With false, any single matching term selects a row; with true, every term must
                // match.
                mStrCondition = " or ";
            }

            //添加条件
            for (i = 0; i < ArrayColIndex.Length; i++)
            {
                // Each ArrayColIndex entry must be a valid position in both m_ListColName and
                // m_ListColType, because both lists are indexed with it.
                ConditionStr += TIParam.m_ListColName[ArrayColIndex[i]] + "=";  //添加名称

                if (TIParam.m_ListColType[ArrayColIndex[i]] == "1" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "2" ||
                           TIParam.m_ListColType[ArrayColIndex[i]] == "3")       //字符串类型时
                {
                    ConditionStr += string.Format("'{0}' ", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "4")         //整型时
                {
                    ConditionStr += string.Format("{0} ", GetSQLStr_IntValue(ArrayDataStr[i]));   //添加字符串
                }
                else if (TIParam.m_ListColType[ArrayColIndex[i]] == "180"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "181"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "182"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "183"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "184"
                         || TIParam.m_ListColType[ArrayColIndex[i]] == "185")   //Numeric类型时
                {
                    // Numeric codes 180 to 185 go in without quotes, so the column is compared
                    // against a number rather than a string literal.
                    ConditionStr += string.Format("{0} ", GetDoubleFromStr(ArrayDataStr[i])); //添加数值
                }
                else
                {
                    ConditionStr += string.Format("'{0}' ", GetSQLStr_TextValue(ArrayDataStr[i])); //添加带引号的字符串
                }
                ConditionStr += mStrCondition;
            }

            if (ConditionStr.EndsWith(mStrCondition))
            {
                // An empty index array skips this branch, so the result stays "WHERE " without
                // ";".
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";//去除最后的and并加;
            }

            return ConditionStr;
        }

        /// <summary>
        /// Builds a query WHERE from parallel arrays of names, integer codes and values; its output
        /// matches the integer-code Delete overload.
        /// </summary>
        public string GetSQLStr_Condition(string[] ArrayColName, int[] ArrayColType, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i = 0;
            string mStrCondition = " And ";
            if (!IsAddCondition)
            {
                mStrCondition = " or ";
            }
            // Example: names {"A","B"}, codes {1,1} and data {"x","y"} with IsAddCondition false
            // give "WHERE A='x'  or B='y' ;", if GetSQLStr_TextValue returns its input unchanged.
            if (0 < ArrayColName.Length)
            {
                do
                {
                    ConditionStr += ArrayColName[i] + "=";
                    switch (ArrayColType[i])
                    {
                        case 1:
                        case 2:
                        case 3:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case 4:
                            ConditionStr += string.Format("{0} ",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case 180:
                        case 181:
                        case 182:
                        case 183:
                        case 184:
                        case 185:
                            ConditionStr += string.Format("{0} ",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    ConditionStr += mStrCondition;
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            // After at least one pass the clause always ends with the joiner, so this branch runs
            // whenever any name was given.
            if (ConditionStr.EndsWith(mStrCondition))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Enum-typed query WHERE from parallel arrays; it matches the enum Delete overload term
        /// for term.
        /// </summary>
        public string GetSQLStr_Condition(string[] ArrayColName, IxroLio_DataType[] ArrayColType, string[] ArrayDataStr, bool IsAddCondition)
        {
            string ConditionStr = "WHERE ";
            int i = 0;
            string mStrCondition = " And ";
            if (!IsAddCondition)
            {
                mStrCondition = " or ";
            }
            if (0 < ArrayColName.Length)
            {
                do
                {
                    ConditionStr += ArrayColName[i] + "=";
                    // DT_Date and DT_DateTime values are quoted like text, so the value string
                    // must already be in a form the database accepts as a date literal.
                    switch (ArrayColType[i])
                    {
                        case IxroLio_DataType.DT_Date:
                        case IxroLio_DataType.DT_DateTime:
                        case IxroLio_DataType.DT_Text:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Int:
                            ConditionStr += string.Format("{0} ",
                                GetSQLStr_IntValue(ArrayDataStr[i]));
                            break;
                        case IxroLio_DataType.DT_Numeric18_0:
                        case IxroLio_DataType.DT_Numeric18_1:
                        case IxroLio_DataType.DT_Numeric18_2:
                        case IxroLio_DataType.DT_Numeric18_3:
                        case IxroLio_DataType.DT_Numeric18_4:
                        case IxroLio_DataType.DT_Numeric18_5:
                            ConditionStr += string.Format("{0} ",
                                GetDoubleFromStr(ArrayDataStr[i]));
                            break;
                        default:
                            ConditionStr += string.Format("'{0}' ",
                                GetSQLStr_TextValue(ArrayDataStr[i]));
                            break;
                    }
                    ConditionStr += mStrCondition;
                    i++;
                }
                while (i < ArrayColName.Length);
            }
            if (ConditionStr.EndsWith(mStrCondition))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - mStrCondition.Length) + ";";
            }
            return ConditionStr;
        }

        /// <summary>
        /// Builds a single-column query WHERE, "WHERE name=value ;", the same way as the
        /// single-column integer-code Delete.
        /// </summary>
        public string GetSQLStr_Condition(string ColName, int ColType, string ColDataStr)
        {
            string ConditionStr = "WHERE " + ColName + "=";
            switch (ColType)
            {
                case 1:
                case 2:
                case 3:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
                case 4:
                    ConditionStr += string.Format("{0} ",
                        GetSQLStr_IntValue(ColDataStr));
                    break;
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                    ConditionStr += string.Format("{0} ",
                        GetDoubleFromStr(ColDataStr));
                    break;
                default:
                    ConditionStr += string.Format("'{0}' ",
                        GetSQLStr_TextValue(ColDataStr));
                    break;
            }
            if (ConditionStr.EndsWith(","))
            {
                ConditionStr = ConditionStr.Substring(0, ConditionStr.Length - 1);
            }
            // The ";" is appended on every path, so the result can end a statement directly.
            return ConditionStr + ";";
        }
    }
}
