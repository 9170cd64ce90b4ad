using System.Collections.Generic;

/// <summary>
/// All fields are public, and nothing in this class keeps the product counts equal to the list
/// lengths.
/// </summary>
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
        // Reset is the only initializer, so every list is non-null after construction.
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
        // New lists replace the old ones, so a caller still holding an old list keeps its old
        // contents.
        this.m_List_Product_Enabled = new List<int>();
        this.m_List_Product_Online = new List<int>();
        this.m_List_Product_ID = new List<string>();
        this.m_List_Angle_Start = new List<float>();
        this.m_ListStr_Device_ID = new List<string>();
        this.m_Tools_ID = 0;
        // A reset item reads as not damaged until the flag is set again.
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
        // Subclasses override Dispose(bool) to release their own resources; this class holds none.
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
        // Reset is the only initializer, so every list is non-null after construction.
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
        // New lists replace the old ones rather than being cleared, so earlier references are left
        // untouched.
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


/// <summary>
/// Nothing here checks that the temperature, factor and threshold lists have equal lengths.
/// </summary>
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
        // Reset is the only initializer, so every list is non-null after construction.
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
        // New lists replace the old ones rather than being cleared, so earlier references are left
        // untouched.
        this.m_List_Temperature_Min = new List<float>();
        this.m_List_Temperature_Max = new List<float>();
        this.m_List_Factor = new List<float>();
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
        // Subclasses override Dispose(bool) to release their own resources; this class holds none.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    #endregion
}

public class Galralix_ReadDataItem
{
}
