/*
 * Holds server test records, temperature drift data, login data and order information in two
 * forms: structs whose text fields are raw UTF-16 char pointers with separate counts, for native
 * layouts, and classes that keep the same fields as strings, DateTime values and List<string>. The
 * structs have Init methods that clear every pointer to null and every number to a default, and
 * allocate nothing except the time text in the server data struct. Each class constructor calls
 * Reset, so an instance is never seen with null lists or strings. CopyData moves one object's
 * values into another, and the order class adds IsSameItemFrom to compare two orders field by
 * field. Nothing shown converts between a struct and its class, so that mapping and the lifetime
 * of the memory the pointers reach are up to the code that fills them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxroLio
{
    // 结构体变量 服务器测试数据
    public struct Galralix_ServerData
    {
        /// <summary>
        /// Held beside m_DateTimeStr; Init sets both from one reading of the clock, so the text
        /// matches this value to the second.
        /// </summary>
        public DateTime m_DateTime;
        /// <summary>
        /// Points at null-terminated UTF-16 text, since a C# char is one UTF-16 code unit; for the
        /// format used in Init, 19 characters plus the terminator take 40 bytes.
        /// </summary>
        public unsafe char* m_DateTimeStr;      // 数据创建时间字符串 	"2018-05-29 17:12:33" 
        public unsafe char* m_Channel;            // 航天通用失效数据的下传通道
        public unsafe char* m_ProductID;              // 产品唯一标识ID,主要作为EXCEL文件命名使用，产品唯一编号
        /// <summary>
        /// Gives the number of entries a reader takes from m_AxisName; the struct stores no other
        /// length, so the count and the array have to be set together.
        /// </summary>
        public Int32 m_AxisCount;           // 轴的个数
        /// <summary>
        /// Pointer to an array of text pointers, one per axis, each ending in a null char.
        /// </summary>
        public unsafe char** m_AxisName;      // 需要存储多少轴的数据，轴向数据下标也是保存下标，这些轴向在DSP程序中使用，存储在EXCEL文件中
        // 测试结果描述
        public unsafe char* m_TestResult;     // 产品测试结果描述，即软件判定结果
        // 测试信息
        public unsafe char* m_OrderInformation;   // 订单信息，比如工装编号信息，比如工装编号1，测试厂房信息
        public Int32 m_TestType;               // 测试类型   依据设备类型规定 其中：1 自动测试  2 手动测试 3 悬浮仪
        public Int32 m_TestWay;                // 测试方法   其中：1 飞仪器测试  2 现场测试 3 悬浮仪测试
        public unsafe char* m_TestTemperature;    // 测试温度情况，软件添加工艺过程温度比如：上升温度-50度，下降温度121度，采集数据温度1度，测试过程温度记录，使用字符串换行表示"上升温度-50度\r下降温度121度，\采集数据温度1度"
        // 测试结果及测试数据
        public Int32 m_TestResultCount;                      // 测试结果及测试数据个数
        /// <summary>
        /// Counted by m_TestResultCount, which covers both this array and m_TestResultData.
        /// </summary>
        public unsafe char** m_TestResultName;    // 测试结果名称数组
        public unsafe char** m_TestResultData;    // 测试结果数据数组
        // 测试值数据
        public Int32 m_TestDataCount1;                      // 测试数据个数
        /// <summary>
        /// Counted by m_TestDataCount1, together with m_TestDataData1.
        /// </summary>
        public unsafe char** m_TestDataName1;     // 测试数据名称数组
        public unsafe char** m_TestDataData1;     // 测试数据数据数组
        // 测试值数据
        public Int32 m_TestDataCount2;                      // 测试数据个数
        /// <summary>
        /// Second set of test data, counted by m_TestDataCount2 in the same way as the first.
        /// </summary>
        public unsafe char** m_TestDataName2;     // 测试数据名称数组
        public unsafe char** m_TestDataData2;     // 测试数据数据数组

        // 各个工艺段测试数据
        public Int32 m_SectionCount;                        // 总共工艺段的个数
        /// <summary>
        /// Counted by m_SectionCount, together with m_SectionData.
        /// </summary>
        public unsafe char** m_SectionName;       // 统一存储工艺段的名称，子加电，热浸，热试验等
        public unsafe char** m_SectionData;       // 统一存储各个工艺段的数据，每段工艺用字符串表示，具体看模板定义，尤其是跟PR1和PR2相关的定义

        // 保留数据
        public int m_ReserveDataCount;  // 保留数据个数标识
        /// <summary>
        /// Names and values of reserve entries, both counted by m_ReserveDataCount.
        /// </summary>
        public unsafe char** m_ReserveDataName;
        public unsafe char** m_ReserveDataData;

        public unsafe char* m_Note;                // 备注信息 详细描述只有用户自己能够看懂

        /// <summary>
        /// m_DateTimeStr gets the time text in memory from Marshal.StringToHGlobalUni, which the
        /// owner frees with Marshal.FreeHGlobal. Pointer fields from m_Channel on are set to null,
        /// and whatever a pointer is later given must be kept alive by its owner.
        /// </summary>
        public unsafe void Init()
        {
            // Clock read once and reused, so m_DateTime and its text form describe the same
            // instant.
            DateTime MinTime = DateTime.Now;
            m_DateTime = MinTime;
            // StringToHGlobalUni copies the text into unmanaged memory with a trailing null char;
            // in the format ':' is the current culture's time separator and '-' is a literal.
            m_DateTimeStr = (char*)Marshal.StringToHGlobalUni(m_DateTime.ToString("yyyy-MM-dd HH:mm:ss"));

            m_Channel = null;
            m_ProductID = null;
            // Starts at 1 while m_AxisName is still null, whereas the class form's Reset starts
            // its count at 0; the array must be filled before anything walks it.
            m_AxisCount = 1;
            m_AxisName = null;
            m_TestResult = null;

            // 记录测试信息
            m_OrderInformation = null;
            // Both codes start at 1, the first value in the lists given on the fields.
            m_TestType = 1;
            m_TestWay = 1;
            m_TestTemperature = null;

            // 各个测试数据及结果
            m_TestResultCount = 0;
            // Each count is zeroed with its two arrays, so a struct straight after Init describes
            // no entries.
            m_TestResultName = null;
            m_TestResultData = null;

            // 测试相关数据
            m_TestDataCount1 = 0;
            m_TestDataName1 = null;
            m_TestDataData1 = null;

            // 测试相关数据
            m_TestDataCount2 = 0;
            m_TestDataName2 = null;
            m_TestDataData2 = null;

            // 测试相关工艺段
            m_SectionCount = 0;
            m_SectionName = null;
            m_SectionData = null;

            // 保留数据
            m_ReserveDataCount = 0;
            m_ReserveDataName = null;
            m_ReserveDataData = null;

            m_Note = null;
        }
    }

    // 类变量 服务器测试数据
    public class Galralix_ServerData_Dot : IDisposable
    {
        /// <summary>
        /// Managed counterpart of the server data struct: text is string and arrays are
        /// List&lt;string&gt;, so the object holds no native memory of its own.
        /// </summary>
        public DateTime m_DateTime;
        public string m_DateTimeStr;            // 数据创建时间字符串 	"2018-05-29 17:12:33" 
        public string m_Channel;            // 航天通用失效数据的下传通道
        public string m_ProductID;              // 产品编号
        /// <summary>
        /// Kept by hand: nothing here updates it when m_AxisName grows, and CopyData takes it as
        /// the number of entries to read from the source list.
        /// </summary>
        public Int32 m_AxisCount;
        public List<string> m_AxisName;  // 轴向

        // 测试结果描述
        public string m_TestResult;     // 产品测试结果描述，即软件判定结果

        // 测试信息
        public string m_OrderInformation;   // 订单信息，比如工装编号信息，比如工装编号1，测试厂房信息
        public Int32 m_TestType;               // 测试类型   依据设备类型规定 其中：1 自动测试  2 手动测试 3 悬浮仪
        public Int32 m_TestWay;                // 测试方法   其中：1 飞仪器测试  2 现场测试 3 悬浮仪测试
        public string m_TestTemperature;    // 测试温度情况，软件添加工艺过程温度比如：上升温度-50度，下降温度121度，采集数据温度1度
        // 测试结果及测试数据
        public Int32 m_TestResultCount;                      // 测试结果及测试数据个数
        /// <summary>
        /// Pairs with m_TestResultData by index; CopyData fills both from one loop bounded by
        /// m_TestResultCount.
        /// </summary>
        public List<string> m_TestResultName;    // 测试结果名称数组
        public List<string> m_TestResultData;    // 测试结果数据数组
        // 测试相关数据
        public Int32 m_TestDataCount1;                      // 测试数据个数
        public List<string> m_TestDataName1;     // 测试数据名称数组
        public List<string> m_TestDataData1;     // 测试数据数据数组
        // 测试相关数据
        public Int32 m_TestDataCount2;                      // 测试数据个数
        public List<string> m_TestDataName2;     // 测试数据名称数组
        public List<string> m_TestDataData2;     // 测试数据数据数组

        // 各个工艺段测试数据
        public Int32 m_SectionCount;                        // 总共工艺段的个数
        public List<string> m_SectionName;       // 统一存储工艺段的名称，子加电，热浸，热试验等
        public List<string> m_SectionData;       // 统一存储各个工艺段的数据，每段工艺用字符串表示

        // 保留数据
        public int m_ReserveDataCount;  // 保留数据个数标识
        public List<string> m_ReserveDataName;
        public List<string> m_ReserveDataData;

        public string m_Note;                // 备注信息 详细描述只有用户自己能够看懂

        /// <summary>
        /// Reset runs here so every list exists before CopyData or a caller adds to it.
        /// </summary>
        public Galralix_ServerData_Dot()
        {
            // 初始化类变量
            Reset();
        }

        /// <summary>
        /// Returns every field to its starting value and replaces each list with a new empty one
        /// rather than clearing it, so a list reference taken earlier keeps its old items.
        /// </summary>
        public void Reset()
        {
            DateTime MinTime = DateTime.Now;
            m_DateTime = MinTime;
            // Same text format as the struct's time string, built from the single clock reading
            // above.
            m_DateTimeStr = m_DateTime.ToString("yyyy-MM-dd HH:mm:ss");
            m_Channel = "";
            m_ProductID = "";
            // Count and list both start empty, so they agree after Reset.
            m_AxisCount = 0; m_AxisName = new List<string>();
            m_TestResult = "";

            // 记录测试信息
            m_OrderInformation = "";
            // Convert.ToInt32(1) is simply 1.
            m_TestType = Convert.ToInt32(1);
            m_TestWay = Convert.ToInt32(1);
            m_TestTemperature = "";

            // 各个测试数据及结果
            m_TestResultCount = 0; m_TestResultName = new List<string>(); m_TestResultData = new List<string>();

            // 第一批测试数据
            m_TestDataCount1 = 0; m_TestDataName1 = new List<string>(); m_TestDataData1 = new List<string>();

            // 第二批测试数据
            m_TestDataCount2 = 0; m_TestDataName2 = new List<string>(); m_TestDataData2 = new List<string>();

            // 测试相关工艺段
            m_SectionCount = 0; m_SectionName = new List<string>(); m_SectionData = new List<string>();

            // 保留数据
            m_ReserveDataCount = 0; m_ReserveDataName = new List<string>(); m_ReserveDataData = new List<string>();

            m_Note = "";
        }

        /// <summary>
        /// Text fields take the source's string references; list entries are added onto this
        /// object's own lists, which are not emptied first, so run it on a new or just-Reset object
        /// for an exact copy. Example: with 2 axis names already held and a source count of 3, the
        /// result holds 5 names while m_AxisCount reads 3.
        /// </summary>
        public void CopyData(Galralix_ServerData_Dot ItemParam)
        {
            // 记录数据生成时间
            m_DateTime = ItemParam.m_DateTime;
            m_DateTimeStr = ItemParam.m_DateTimeStr;

            // 记录测试设备信息
            m_Channel = ItemParam.m_Channel;
            m_ProductID = ItemParam.m_ProductID;

            // 记录探测轴向信息
            m_AxisCount = ItemParam.m_AxisCount;
            // Bounded by the source's count, not its list length: a count of 3 with only 2 names
            // throws ArgumentOutOfRangeException at i = 2, and the fields assigned before that
            // point stay changed.
            for (int i = 0; i < m_AxisCount; i++)
            {
                m_AxisName.Add(ItemParam.m_AxisName[i]);
            }

            // 记录测试信息
            m_TestResult = ItemParam.m_TestResult;

            // 测试参数相关
            m_OrderInformation = ItemParam.m_OrderInformation;
            m_TestType = ItemParam.m_TestType;
            m_TestWay = ItemParam.m_TestWay;
            m_TestTemperature = ItemParam.m_TestTemperature;


            // 各个测试数据及结果
            m_TestResultCount = ItemParam.m_TestResultCount;
            // One loop fills both lists so pair i stays aligned; both source lists need at least
            // m_TestResultCount entries.
            for (int i = 0; i < m_TestResultCount; i++)
            {
                m_TestResultName.Add(ItemParam.m_TestResultName[i]);
                m_TestResultData.Add(ItemParam.m_TestResultData[i]);
            }

            // 测试相关数据
            m_TestDataCount1 = ItemParam.m_TestDataCount1;
            // Same pattern for the first set of test data, bounded by m_TestDataCount1.
            for (int i = 0; i < m_TestDataCount1; i++)
            {
                m_TestDataName1.Add(ItemParam.m_TestDataName1[i]);
                m_TestDataData1.Add(ItemParam.m_TestDataData1[i]);
            }

            // 测试相关数据
            m_TestDataCount2 = ItemParam.m_TestDataCount2;
            // Same pattern for the second set, bounded by m_TestDataCount2.
            for (int i = 0; i < m_TestDataCount2; i++)
            {
                m_TestDataName2.Add(ItemParam.m_TestDataName2[i]);
                m_TestDataData2.Add(ItemParam.m_TestDataData2[i]);
            }

            // 测试相关工艺段
            m_SectionCount = ItemParam.m_SectionCount;
            // Section names and data copied pairwise, bounded by m_SectionCount.
            for (int i = 0; i < m_SectionCount; i++)
            {
                m_SectionName.Add(ItemParam.m_SectionName[i]);
                m_SectionData.Add(ItemParam.m_SectionData[i]);
            }

            m_ReserveDataCount = ItemParam.m_ReserveDataCount;
            // Reserve names and values copied pairwise, bounded by m_ReserveDataCount.
            for (int i = 0; i < m_ReserveDataCount; i++)
            {
                m_ReserveDataName.Add(ItemParam.m_ReserveDataName[i]);
                m_ReserveDataData.Add(ItemParam.m_ReserveDataData[i]);
            }

            // Reached only if every loop above finished without throwing.
            m_Note = ItemParam.m_Note;
        }

        /// Implement IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // 资源释放
        }

        /// <summary>
        /// Calls the virtual overload with true, then tells the garbage collector no finalizer call
        /// is needed; a subclass adds its own release steps by overriding Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    // 温漂数据
    public class Galralix_TemperatureDriftData_Dot : IDisposable
    {
        // 服务器测试数据
        public DateTime m_DateTime;              // 测试结果时间
        /// <summary>
        /// Date part of m_DateTime as yyyy-MM-dd text, set by Reset.
        /// </summary>
        public string m_DateStr;                // 测试结果时间对应的日期
        /// <summary>
        /// Time part of m_DateTime in 24-hour form, set by Reset.
        /// </summary>
        public string m_TimeStr;                // 测试结果时间对应的时间

        // 共用的通用数据
        public string m_Channel;              // 测试结果通道
        public string m_ProductID;            // 产品唯一ID
        /// <summary>
        /// A single axis name here, unlike the list kept in the server data class.
        /// </summary>
        public string m_AxisName;
        /// <summary>
        /// Temperature values kept as text, one entry per item.
        /// </summary>
        public List<string> m_List_Temperature;    // 温度数据
        public List<string> m_List_OriginalData;
        public string m_TestResult;

        public List<string> m_List_CalculateWay;
        public List<string> m_List_CalculateData_Str;
        /// <summary>
        /// Float values held beside m_List_CalculateData_Str; nothing shown converts one list into
        /// the other, so whoever fills them keeps them in step.
        /// </summary>
        public List<float> m_List_CalculateData_Float;
        /// <summary>
        /// Starts empty in Reset, like the flag list below it.
        /// </summary>
        public List<float> m_List_Threshold;
        public List<int> m_List_Flag_DataOverThreshold;
        //////////////////////////////////////////////
        public string m_Note;                   // 备注信息 详细描述只有用户自己能够看懂

        // 构造函数
        public Galralix_TemperatureDriftData_Dot()
        {
            // 初始化类变量
            Reset();
        }

        // 类变量 队列变量 内部变量 初始化复位
        public void Reset()
        {
            // 全局共用变量
            DateTime InitTime = DateTime.Now;
            // Both strings below come from this one reading, so date and time cannot straddle
            // midnight as two separate DateTime.Now calls could.
            m_DateTime = InitTime;
            m_DateStr = m_DateTime.ToString("yyyy-MM-dd");                // 数据测试日期
            // HH gives a 24-hour clock and ':' follows the current culture's time separator.
            m_TimeStr = m_DateTime.ToString("HH:mm:ss");                  // 数据测试时间

            m_Channel = "";
            m_ProductID = "";
            m_AxisName = "";
            m_List_Temperature = new List<string>();
            m_List_OriginalData = new List<string>();
            // Starts as a fixed verdict string rather than empty, unlike the other text fields.
            m_TestResult = "合格";
        

            //////////////////////////////////////////////
            m_List_CalculateWay = new List<string>();
            // All calculation and threshold lists are new and empty after Reset, so their lengths
            // match at zero.
            m_List_CalculateData_Str = new List<string>();
            m_List_CalculateData_Float = new List<float>();

            m_List_Threshold = new List<float>();
            m_List_Flag_DataOverThreshold = new List<int>();

            //////////////////////////////////////////////

            m_Note = "";
        }

        /// Implement IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // 资源释放
        }

        /// <summary>
        /// Same dispose pattern as the server data class: the overload runs with true, then
        /// finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    // 保存账户密码 结构体变量
    public struct Galralix_LoginData
    {
        /// <summary>
        /// Null-terminated UTF-16 text, as with the other structs; Init only nulls it, so the
        /// caller supplies and frees whatever it points to.
        /// </summary>
        public unsafe char* m_Message;

        /// <summary>
        /// Zeroed by Init along with m_User_Permission.
        /// </summary>
        public Int32 m_Code;
        public unsafe char* m_User_Name;
        public unsafe char* m_User_Password;
        public unsafe char* m_User_Group;
        public Int32 m_User_Permission;
        /// <summary>
        /// Sets the two integers to zero and the four pointers to null; unlike the server data
        /// struct, it allocates nothing.
        /// </summary>
        public unsafe void Init()
        {
            m_Message = null;
            m_Code = Convert.ToInt32(0);
            m_User_Name = null;
            m_User_Password = null;
            m_User_Group = null;
            m_User_Permission = Convert.ToInt32(0);
        }
    }

    // 保存账户密码 类变量
    public class Galralix_LoginData_Dot : IDisposable
    {
        /// <summary>
        /// Managed counterpart of the login struct, holding the same fields as strings.
        /// </summary>
        public string m_Message;

        public Int32 m_Code;
        public string m_User_Name;
        public string m_User_Password;
        public string m_User_Group;
        public Int32 m_User_Permission;
        public Galralix_LoginData_Dot()
        {
            // 初始化类变量
            Reset();
        }

        /// <summary>
        /// Uses empty strings rather than null, so string comparison and concatenation on these
        /// fields need no null check after Reset.
        /// </summary>
        public void Reset()
        {
            m_Message = "";
            m_Code = Convert.ToInt32(0);
            m_User_Name = "";
            m_User_Password = "";
            m_User_Group = "";
            m_User_Permission = Convert.ToInt32(0);
        }
        /// Implement IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // 资源释放
        }

        /// <summary>
        /// Overload called with true, then finalization suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    // 保存订单信息 结构体变量
    public struct Galralix_OrderInformation
    {
        /// <summary>
        /// Null-terminated UTF-16 text pointer, nulled by Init.
        /// </summary>
        public unsafe char* m_Message;

        public Int32 m_Code;

        public Int32 m_KeyID;                       // 订单序列号
        /// <summary>
        /// Text form of the time that the class form keeps as the DateTime m_CreatedTime.
        /// </summary>
        public unsafe char* m_CreatedTimeStr;          // 新建订单时间和保存是时间
        public unsafe char* m_ReviewID;                // 送审通知单
        public unsafe char* m_OrderID;                 // 航天订单编号
        public unsafe char* m_ProductModel;            // 产品型号信息
        public unsafe char* m_OrderEffective;          // 订单是否生效
        public Int32 m_OrderTotalCount;             // 总的订单规格种类
        public Int32 m_CompletedCount;              // 完成的订单规格种类
        public Int32 m_WarehousingCount;            // 订单产品数目
        /// <summary>
        /// Product numbers are text here; the class form keeps them as Int64.
        /// </summary>
        public unsafe char* m_ProductIDStr_First;           // 首个产品编号
        public unsafe char* m_ProductIDStr_Last;            // 最后一个产品编号
        /// <summary>
        /// Plain float, copied as is; the class form uses the same type.
        /// </summary>
        public float m_WorkingHours;                // 单件合同总工时

        // 订单状态信息 -20190221
        public unsafe char* m_OrderStatus;             // 订单状态

        // 订单操作人员 -20190221 -- 备用字段，不具备存储和显示操作人员姓名的能力
        public unsafe char* m_Operator;                // 操作人员

        // 开始、结算、交付
        public unsafe char* m_BeginDateStr;            // 订单开始时间
        /// <summary>
        /// Timestamps here are text, whereas the class form holds each as DateTime.
        /// </summary>
        public unsafe char* m_BeginDate_ModifyTimeStr;        // 订单开始时间修改时间
        public unsafe char* m_BeginDate_ModifyUser;    // 订单开始时间修改人员

        public unsafe char* m_EndDateStr;              // 订单完成时间
        public unsafe char* m_EndDate_ModifyTimeStr;          // 订单完成时间修改时间
        public unsafe char* m_EndDate_ModifyUser;      // 订单完成时间修改人员

        public unsafe char* m_DeliveryDateStr;         // 订单交付时间
        public unsafe char* m_DeliveryDate_ModifyTimeStr;     // 订单交付时间修改时间
        public unsafe char* m_DeliveryDate_ModifyUser; // 订单交付时间修改人员

        // 添加备注和备注文件保存路径
        public unsafe char* m_Note;                    // 订单备注
        public unsafe char* m_NoteFilePath;            // 订单备注文件保存路径

        // 点攻时间历史操作
        public float m_PerWorkingHours;             // 每次点攻时间变动

        // 数据删除标志位
        public Int32 m_DeleteFlag;                  // 真删除--数据库真正删除该条记录；假删除--在完成日期文本框显示已删除，同时记录不显示在库中

        // 均为保留字段
        public unsafe char* m_Reserve1;
        public unsafe char* m_Reserve2;
        public unsafe char* m_Reserve3;
        public unsafe char* m_Reserve4;
        public unsafe char* m_Reserve5;
        /// <summary>
        /// Sets every pointer to null and every number to zero; nothing is allocated, so any text
        /// attached later belongs to whoever set it.
        /// </summary>
        public unsafe void Init()
        {
            m_Message = null;

            m_Code = Convert.ToInt32(0);

            m_KeyID = Convert.ToInt32(0);
            m_CreatedTimeStr = null;
            m_ReviewID = null;
            m_OrderID = null;
            m_ProductModel = null;
            m_OrderEffective = null;
            m_OrderTotalCount = Convert.ToInt32(0);
            m_CompletedCount = Convert.ToInt32(0);
            m_WarehousingCount = Convert.ToInt32(0);
            m_ProductIDStr_First = null;
            m_ProductIDStr_Last = null;

            // Convert.ToSingle(0) yields 0f.
            m_WorkingHours = Convert.ToSingle(0);

            // 订单状态信息 -20190221
            m_OrderStatus = null;

            // 订单操作人员 -20190221 -- 备用字段，不具备存储和显示操作人员姓名的能力
            m_Operator = null;

            // 开始、结算、交付
            m_BeginDateStr = null;
            m_BeginDate_ModifyTimeStr = null;
            m_BeginDate_ModifyUser = null;

            m_EndDateStr = null;
            m_EndDate_ModifyTimeStr = null;
            m_EndDate_ModifyUser = null;

            m_DeliveryDateStr = null;
            m_DeliveryDate_ModifyTimeStr = null;
            m_DeliveryDate_ModifyUser = null;

            // 添加备注和备注文件保存路径
            m_Note = null;
            m_NoteFilePath = null;

            m_PerWorkingHours = Convert.ToSingle(0);

            // 数据删除标志位
            m_DeleteFlag = Convert.ToInt32(0);

            m_Reserve1 = null;
            m_Reserve2 = null;
            m_Reserve3 = null;
            m_Reserve4 = null;
            m_Reserve5 = null;
        }
    }

    // 保存订单信息 类变量
    public class Galralix_OrderInformation_Dot : IDisposable
    {
        public string m_Message;
        public Int32 m_Code;
        public Int32 m_KeyID;                       // 订单序列号
        /// <summary>
        /// DateTime in place of the struct's m_CreatedTimeStr text.
        /// </summary>
        public DateTime m_CreatedTime;
        public string m_ReviewID;                // 送审通知单
        public string m_OrderID;                 // 航天订单编号
        public string m_ProductModel;            // 产品型号信息
        public string m_OrderEffective;          // 订单是否生效
        public Int32 m_OrderTotalCount;             // 总的订单规格种类
        public Int32 m_CompletedCount;              // 完成的订单规格种类
        public Int32 m_WarehousingCount;            // 订单产品数目
        /// <summary>
        /// Int64 numbers in place of the struct's text fields.
        /// </summary>
        public Int64 m_ProductID_First;           // 首个产品编号
        public Int64 m_ProductID_Last;            // 最后一个产品编号
        public float m_WorkingHours;                // 单件合同总工时

        // 订单状态信息 -20190221
        public string m_OrderStatus;             // 订单状态

        // 订单操作人员 -20190221 -- 备用字段，不具备存储和显示操作人员姓名的能力
        public string m_Operator;                // 操作人员

        // 开始、结算、交付
        public DateTime m_BeginDate;
        public DateTime m_BeginDate_ModifyTime;
        public string m_BeginDate_ModifyUser;

        public DateTime m_EndDate;
        public DateTime m_EndDate_ModifyTime;
        public string m_EndDate_ModifyUser;

        public DateTime m_DeliveryDate;
        public DateTime m_DeliveryDate_ModifyTime;
        public string m_DeliveryDate_ModifyUser;

        // 添加备注和备注文件保存路径
        public string m_Note;                    // 订单备注
        public string m_NoteFilePath;            // 订单备注文件保存路径

        // 点攻时间历史操作
        public float m_PerWorkingHours;             // 每次点攻时间变动

        // 数据删除标志位
        public Int32 m_DeleteFlag;                  // 真删除--数据库真正删除该条记录；假删除--在完成日期文本框显示已删除，同时记录不显示在库中

        // 均为保留字段
        public string m_Reserve1;
        public string m_Reserve2;
        public string m_Reserve3;
        public string m_Reserve4;
        public string m_Reserve5;

        public Galralix_OrderInformation_Dot()
        {
            // 初始化类变量
            Reset();
        }

        /// <summary>
        /// Unlike the other classes, several fields get fixed non-empty or nonzero defaults here
        /// instead of empty strings and zeros.
        /// </summary>
        public void Reset()
        {
            m_Message = "";
            m_Code = Convert.ToInt32(0);

            m_KeyID = Convert.ToInt32(0);
            // This reading is used only for m_CreatedTime; the begin, end and delivery fields each
            // call DateTime.Now again.
            DateTime NecessaryTime = DateTime.Now;
            m_CreatedTime = NecessaryTime;
            // The same default text goes into all three identifier fields.
            m_ReviewID = "abcd123456";
            m_OrderID = "abcd123456";
            m_ProductModel = "abcd123456";
            m_OrderEffective = "是";
            // Total starts at a fixed nonzero value while the completed and warehousing counts
            // start at 0.
            m_OrderTotalCount = Convert.ToInt32(66);
            m_CompletedCount = Convert.ToInt32(0);
            m_WarehousingCount = Convert.ToInt32(0);
            // First and last start at the same value.
            m_ProductID_First = Convert.ToInt64(1806260001);
            m_ProductID_Last = Convert.ToInt64(1806260001);

            // Convert.ToSingle narrows the double 10.5; 10.5 fits exactly in a float, so nothing
            // is rounded.
            m_WorkingHours = Convert.ToSingle(10.5);

            // 订单状态信息 -20190221
            m_OrderStatus = "未完成";

            // 订单操作人员 -20190221 -- 备用字段，不具备存储和显示操作人员姓名的能力
            m_Operator = "";

            // 开始、结算、交付
            m_BeginDate = DateTime.Now;
            // Each DateTime.Now call is separate, so these timestamps can differ by a few ticks;
            // IsSameItemFrom compares them exactly, so two objects Reset separately will generally
            // not match.
            m_BeginDate_ModifyTime = DateTime.Now;
            m_BeginDate_ModifyUser = "";

            m_EndDate = DateTime.Now;
            m_EndDate_ModifyTime = DateTime.Now;
            m_EndDate_ModifyUser = "";

            m_DeliveryDate = DateTime.Now;
            m_DeliveryDate_ModifyTime = DateTime.Now;
            m_DeliveryDate_ModifyUser = "";

            // 添加备注和备注文件保存路径
            m_Note = "";
            m_NoteFilePath = "";

            m_PerWorkingHours = Convert.ToSingle(0);

            // 数据删除标志位
            m_DeleteFlag = Convert.ToInt32(0);

            m_Reserve1 = "";
            m_Reserve2 = "";
            m_Reserve3 = "";
            m_Reserve4 = "";
            m_Reserve5 = "";
        }

        /// <summary>
        /// Plain assignment of every field, with no lists, so unlike the server data copy it needs
        /// no fresh target and can be repeated; afterwards IsSameItemFrom on the source returns
        /// true unless a float field holds NaN. A null source throws NullReferenceException.
        /// </summary>
        public void CopyData(Galralix_OrderInformation_Dot ItemParam)
        {
            m_Message = ItemParam.m_Message;

            m_Code = ItemParam.m_Code;

            m_KeyID = ItemParam.m_KeyID;                          // 订单序列号
            m_CreatedTime = ItemParam.m_CreatedTime;                // 计划生效和保存时间
            m_ReviewID = ItemParam.m_ReviewID;                        // 送审通知单
            m_OrderID = ItemParam.m_OrderID;                         // 航天订单编号
            m_ProductModel = ItemParam.m_ProductModel;                    // 产品型号信息
            m_OrderEffective = ItemParam.m_OrderEffective;                  // 订单是否生效
            m_OrderTotalCount = ItemParam.m_OrderTotalCount;                 // 总的订单规格种类
            m_CompletedCount = ItemParam.m_CompletedCount;                   // 完成的订单规格种类
            m_WarehousingCount = ItemParam.m_WarehousingCount;             // 订单产品数目
            m_ProductID_First = ItemParam.m_ProductID_First;                        // 首个产品编号
            m_ProductID_Last = ItemParam.m_ProductID_Last;                         // 最后一个产品编号

            m_WorkingHours = ItemParam.m_WorkingHours;                     // 单件合同总工时

            // 订单状态信息 -20190221
            m_OrderStatus = ItemParam.m_OrderStatus;                  // 订单状态

            // 订单操作人员 -20190221 -- 备用字段，不具备存储和显示操作人员姓名的能力
            m_Operator = ItemParam.m_Operator;                     // 操作人员

            // 订单开始、结算、交付信息
            m_BeginDate = ItemParam.m_BeginDate;
            m_BeginDate_ModifyTime = ItemParam.m_BeginDate_ModifyTime;
            m_BeginDate_ModifyUser = ItemParam.m_BeginDate_ModifyUser;

            m_EndDate = ItemParam.m_EndDate;
            m_EndDate_ModifyTime = ItemParam.m_EndDate_ModifyTime;
            m_EndDate_ModifyUser = ItemParam.m_EndDate_ModifyUser;

            m_DeliveryDate = ItemParam.m_DeliveryDate;
            m_DeliveryDate_ModifyTime = ItemParam.m_DeliveryDate_ModifyTime;
            m_DeliveryDate_ModifyUser = ItemParam.m_DeliveryDate_ModifyUser;

            // 添加备注和备注文件保存路径
            m_Note = ItemParam.m_Note;
            m_NoteFilePath = ItemParam.m_NoteFilePath;

            m_PerWorkingHours = ItemParam.m_PerWorkingHours;

            // 数据删除标志位
            m_DeleteFlag = ItemParam.m_DeleteFlag;

            m_Reserve1 = ItemParam.m_Reserve1;
            m_Reserve2 = ItemParam.m_Reserve2;
            m_Reserve3 = ItemParam.m_Reserve3;
            m_Reserve4 = ItemParam.m_Reserve4;
            m_Reserve5 = ItemParam.m_Reserve5;
        }

        /// <summary>
        /// Marshals the bool result as one byte when the method is called across an interop
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSameItemFrom(Galralix_OrderInformation_Dot ItemToCompare)
        {
            // Stops at the first field that differs. Strings compare by content and a null string
            // does not equal an empty one; DateTime compares ticks only, ignoring Kind; floats
            // compare exactly, so values from different arithmetic can differ in the last bit. A
            // null argument throws NullReferenceException.
            return (this.m_Message == ItemToCompare.m_Message)
                      && (this.m_Code == ItemToCompare.m_Code)
                      && (this.m_KeyID == ItemToCompare.m_KeyID)
                      && (this.m_CreatedTime == ItemToCompare.m_CreatedTime)
                      && (this.m_ReviewID == ItemToCompare.m_ReviewID)
                      && (this.m_OrderID == ItemToCompare.m_OrderID)
                      && (this.m_ProductModel == ItemToCompare.m_ProductModel)
                      && (this.m_OrderEffective == ItemToCompare.m_OrderEffective)
                      && (this.m_OrderTotalCount == ItemToCompare.m_OrderTotalCount)
                      && (this.m_CompletedCount == ItemToCompare.m_CompletedCount)
                      && (this.m_WarehousingCount == ItemToCompare.m_WarehousingCount)
                      && (this.m_ProductID_First == ItemToCompare.m_ProductID_First)
                      && (this.m_ProductID_Last == ItemToCompare.m_ProductID_Last)
                      && (this.m_WorkingHours == ItemToCompare.m_WorkingHours)
                      && (this.m_OrderStatus == ItemToCompare.m_OrderStatus)
                      && (this.m_Operator == ItemToCompare.m_Operator)
                      && (this.m_BeginDate == ItemToCompare.m_BeginDate)
                      && (this.m_BeginDate_ModifyTime == ItemToCompare.m_BeginDate_ModifyTime)
                      && (this.m_BeginDate_ModifyUser == ItemToCompare.m_BeginDate_ModifyUser)
                      && (this.m_EndDate == ItemToCompare.m_EndDate)
                      && (this.m_EndDate_ModifyTime == ItemToCompare.m_EndDate_ModifyTime)
                      && (this.m_EndDate_ModifyUser == ItemToCompare.m_EndDate_ModifyUser)
                      && (this.m_DeliveryDate == ItemToCompare.m_DeliveryDate)
                      && (this.m_DeliveryDate_ModifyTime == ItemToCompare.m_DeliveryDate_ModifyTime)
                      && (this.m_DeliveryDate_ModifyUser == ItemToCompare.m_DeliveryDate_ModifyUser)
                      && (this.m_Note == ItemToCompare.m_Note)
                      && (this.m_NoteFilePath == ItemToCompare.m_NoteFilePath)
                      && (this.m_PerWorkingHours == ItemToCompare.m_PerWorkingHours)
                      && (this.m_DeleteFlag == ItemToCompare.m_DeleteFlag)
                      && (this.m_Reserve1 == ItemToCompare.m_Reserve1)
                      && (this.m_Reserve2 == ItemToCompare.m_Reserve2)
                      && (this.m_Reserve3 == ItemToCompare.m_Reserve3)
                      && (this.m_Reserve4 == ItemToCompare.m_Reserve4)
                      && (this.m_Reserve5 == ItemToCompare.m_Reserve5);
        }
        /// Implement IDisposable
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // 资源释放
        }

        /// <summary>
        /// Overload called with true, then finalization suppressed, as in the other classes.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }
}
