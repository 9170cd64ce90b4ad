/*
 * Turns configuration text into records: a fixture line of comma-separated fields becomes a
 * Galralix_ToolsItem with parallel per-product lists, and an algorithm's content string becomes
 * four parallel float lists in Galralix_AlgorithmItem. Both parsers clear their lists before
 * loading, so each load starts empty. Both report malformed numbers through m_IsDataDamaged
 * instead of throwing. Galralix_AlgorithmItem_Old has the same text and list fields minus the
 * factor list, and no parser. The Dispose methods release nothing; they only call an empty virtual
 * hook and suppress finalization.
 */
using System.Collections.Generic;

public class Galralix_ToolsItem : System.IDisposable
{
    #region 成员
    /// <summary>
    /// 工装地址
    /// </summary> 
    public int m_Tools_Address;
    /// <summary>
    /// 工装的产品数量
    /// </summary>
    public int m_Product_Count;
    /// <summary>
    /// 使能的产品数
    /// </summary>
    public int m_Product_Enabled;
    /// <summary>
    /// 使能
    /// </summary>
    public List<int> m_List_Product_Enabled;
    /// <summary>
    /// 是否在线热插拔
    /// </summary>
    public List<int> m_List_Product_Online;
    /// <summary>
    /// 产品ID
    /// </summary>
    public List<string> m_List_Product_ID;
    /// <summary>
    /// 起始角度
    /// </summary>
    public List<float> m_List_Angle_Start;
    /// <summary>
    /// 设备ID列表
    /// </summary>
    public List<string> m_ListStr_Device_ID;
    /// <summary>
    /// 工装ID
    /// </summary>    
    public int m_Tools_ID;
    /// <summary>
    /// 数据校验和
    /// </summary>     
    public bool m_IsDataDamaged;
    #endregion

    #region 函数
    /// <summary>
    /// 构造
    /// </summary> 
    public Galralix_ToolsItem()
    {
        // Reset allocates every list, so a new item never has null lists, even before LoadData
        // runs.
        Reset();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        this.m_Tools_Address = 0;
        this.m_Product_Count = 0;
        this.m_Product_Enabled = 0;
        this.m_List_Product_Enabled = new List<int>();
        this.m_List_Product_Online = new List<int>();
        this.m_List_Product_ID = new List<string>();
        this.m_List_Angle_Start = new List<float>();
        this.m_ListStr_Device_ID = new List<string>();
        this.m_Tools_ID = 0;
        this.m_IsDataDamaged = false;
    }
    /// <summary>
    /// 解析TOOL_CFG.ini工装行：NO.工装ID,地址,产品数，每个产品再跟 ,使能,在线,产品ID,起始角度,设备ID
    /// </summary>
    public void LoadData(string Line)
    {
        // Clearing first matters when an item is reloaded: without it, products from the previous
        // line would stay in front of the new ones.
        this.Reset();
        // The trimmed line loses its first three characters before splitting; a trimmed line
        // shorter than three characters makes Substring throw rather than set the damaged flag.
        string[] ArrayStr = Line.Trim().Substring(3).Split(',');
        int Count;
        // 字段不足或数字无法解析即为损坏，使能数保持0，对话框不显示该工装
        if (ArrayStr.Length < 3 || !int.TryParse(ArrayStr[0], out this.m_Tools_ID) || !int.TryParse(ArrayStr[1], out this.m_Tools_Address)
            || !int.TryParse(ArrayStr[2], out Count) || ArrayStr.Length < 3 + 5 * Count)
        {
            // When this flag is set, m_Tools_ID and m_Tools_Address may already hold parsed
            // values, or 0 from a failed TryParse.
            this.m_IsDataDamaged = true;
            return;
        }
        int Enabled, Online, Product_Enabled = 0;
        float Angle;
        for (int i = 0; i < Count; i++)
        {
            // Each product takes five fields after the three header fields. With Count 2 the line
            // needs at least 13 fields, and product 1 starts at n = 8: enabled 8, online 9, ID 10,
            // angle 11, device ID 12.
            int n = 3 + 5 * i;
            // The integer fields parse with the current culture, but the angle uses the invariant
            // culture, so it must use a dot as the decimal separator. The two ID fields are not
            // validated, only trimmed.
            if (!int.TryParse(ArrayStr[n], out Enabled) || !int.TryParse(ArrayStr[n + 1], out Online)
                || !float.TryParse(ArrayStr[n + 3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Angle))
            {
                // The lists may already hold earlier products, but m_Product_Count and
                // m_Product_Enabled stay 0 because they are set only after the loop.
                this.m_IsDataDamaged = true;
                return;
            }
            this.m_List_Product_Enabled.Add(Enabled);
            this.m_List_Product_Online.Add(Online);
            this.m_List_Product_ID.Add(ArrayStr[n + 2].Trim());
            this.m_List_Angle_Start.Add(Angle);
            this.m_ListStr_Device_ID.Add(ArrayStr[n + 4].Trim());
            // Only the value 1 counts as enabled; any other integer is stored in the list but not
            // counted.
            if (Enabled == 1)
            {
                Product_Enabled++;
            }
        }
        this.m_Product_Count = Count;
        this.m_Product_Enabled = Product_Enabled;
    }
    /// <summary>
    /// 释放
    /// </summary>      
    protected virtual void Dispose(bool e)
    {
    }
    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        // Dispose(true) runs the empty virtual hook, which a subclass can override;
        // SuppressFinalize keeps the garbage collector from running a finalizer for this object.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    #endregion
}

/// <summary>
/// Same fields as Galralix_AlgorithmItem except the factor list.
/// </summary>
public class Galralix_AlgorithmItem_Old : System.IDisposable
{
    #region 成员
    /// <summary>
    /// 算法名
    /// </summary>
    public string m_AlgorithmName;
    /// <summary>
    /// 注释
    /// </summary>
    public string m_Note;
    /// <summary>
    /// 计算公式
    /// </summary>     
    public string m_AlgorithContent;
    /// <summary>
    /// 显示公式
    /// </summary> 
    public string m_AlgorithContent_Show;
    /// <summary>
    /// These are parallel min, max and threshold lists like the newer class has, but this class has
    /// no parser, so Reset only empties them.
    /// </summary>
    public List<float> m_List_Temperature_Min;
    public List<float> m_List_Temperature_Max;
    public List<float> m_List_Threshold;
    /// <summary>
    /// 数据校验和
    /// </summary>     
    public bool m_IsDataDamaged;
    #endregion

    #region 函数
    /// <summary>
    /// 构造
    /// </summary> 
    public Galralix_AlgorithmItem_Old()
    {
        Reset();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        this.m_AlgorithmName = "";
        this.m_Note = "";
        this.m_AlgorithContent = "";
        this.m_AlgorithContent_Show = "";
        this.m_List_Temperature_Min = new List<float>();
        this.m_List_Temperature_Max = new List<float>();
        this.m_List_Threshold = new List<float>();
        this.m_IsDataDamaged = false;
    }
    /// <summary>
    /// 释放
    /// </summary>      
    protected virtual void Dispose(bool e)
    {
    }
    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    #endregion
}


public class Galralix_AlgorithmItem : System.IDisposable
{
    #region 成员
    /// <summary>
    /// 算法名
    /// </summary>
    public string m_AlgorithmName;
    /// <summary>
    /// 注释
    /// </summary>
    public string m_Note;
    /// <summary>
    /// 计算公式
    /// </summary>     
    public string m_AlgorithContent;
    /// <summary>
    /// 显示公式
    /// </summary> 
    public string m_AlgorithContent_Show;    
    /// <summary>
    /// 算法温度下限
    /// </summary> 
    public List<float> m_List_Temperature_Min;
    /// <summary>
    /// 算法温度上限
    /// </summary> 
    public List<float> m_List_Temperature_Max;
    /// <summary>
    /// Holds the third value of each formula row, at the same index as its temperature range and
    /// threshold.
    /// </summary>
    public List<float> m_List_Factor;
    public List<float> m_List_Threshold;
    /// <summary>
    /// 数据校验和
    /// </summary>     
    public bool m_IsDataDamaged;
    #endregion

    #region 函数
    /// <summary>
    /// 构造
    /// </summary> 
    public Galralix_AlgorithmItem()
    {
        Reset();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        this.m_AlgorithmName = "";
        this.m_Note = "";
        this.m_AlgorithContent = "";
        this.m_AlgorithContent_Show = "";
        this.m_List_Temperature_Min = new List<float>();
        this.m_List_Temperature_Max = new List<float>();
        this.m_List_Factor = new List<float>();
        this.m_List_Threshold = new List<float>();
        this.m_IsDataDamaged = false;
    }
    /// <summary>
    /// 解析计算公式：行以@GalralixSeparator@分隔，每行 温度值1@Galralix@温度值2@Galralix@放大系数@Galralix@阈值
    /// </summary>
    public void LoadData()
    {
        // Only the four lists and the flag are reset. Name, note and both formula strings are
        // kept, since m_AlgorithContent is the input.
        this.m_List_Temperature_Min = new List<float>();
        this.m_List_Temperature_Max = new List<float>();
        this.m_List_Factor = new List<float>();
        this.m_List_Threshold = new List<float>();
        this.m_IsDataDamaged = false;
        // Empty content still yields one row, which fails the four-field check, so the item ends
        // with empty lists and the damaged flag set.
        foreach (string Row in this.m_AlgorithContent.Split(new string[] { "@GalralixSeparator@" }, System.StringSplitOptions.None))
        {
            string[] ArrayStr = Row.Split(new string[] { "@Galralix@" }, System.StringSplitOptions.None);
            float[] ArrayValue = new float[4];
            bool IsValid = (ArrayStr.Length == 4);
            // Parsing stops at the first value that fails, leaving IsValid false.
            for (int i = 0; IsValid && i < 4; i++)
            {
                IsValid = float.TryParse(ArrayStr[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ArrayValue[i]);
            }
            // 不是四个数的行不计入
            if (!IsValid)
            {
                // Skipping the whole row keeps the four lists the same length. The flag records
                // that at least one row was dropped, while valid rows after it are still added.
                this.m_IsDataDamaged = true;
                continue;
            }
            this.m_List_Temperature_Min.Add(ArrayValue[0]);
            this.m_List_Temperature_Max.Add(ArrayValue[1]);
            this.m_List_Factor.Add(ArrayValue[2]);
            this.m_List_Threshold.Add(ArrayValue[3]);
        }
    }
    /// <summary>
    /// 释放
    /// </summary>      
    protected virtual void Dispose(bool e)
    {
    }
    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    #endregion
}

/// <summary>
/// Declares no members.
/// </summary>
public class Galralix_ReadDataItem
{
}
