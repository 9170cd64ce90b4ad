/*
 * Integer codes that the API takes as int for column types, data source and export mode. The
 * numeric type codes run 180 to 185, and their last digit matches the scale in the member name.
 */
namespace IxroLio
{
    // 列数据类型 (TabelInformation 中记录的类型码)
    public enum IxroLio_DataType
    {
        DT_Date = 1,
        DT_DateTime = 2,
        DT_Text = 3,
        DT_Int = 4,
        DT_Numeric18_0 = 180,
        DT_Numeric18_1 = 181,
        DT_Numeric18_2 = 182,
        DT_Numeric18_3 = 183,
        DT_Numeric18_4 = 184,
        DT_Numeric18_5 = 185
    }

    // 算法数据来源
    public enum Enum_AlgorithmItem_DataSource
    {
        eAutoDebugSystem,
        ePropertyDeliveryRecordingSystem,
        eOtherDataSource
    }

    // 导出方式
    public enum Enum_ExportType
    {
        eByOrderID = 0
    }
}
