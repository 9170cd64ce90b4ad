/*
 * Reads one table's column layout from a DataRow: a table name, a column count, and three strings
 * that each join per-column values with a separator. LoadData splits those strings on the current
 * separator and fills parallel lists, so index i in every list describes column i. Missing entries
 * are padded with defaults. SetSeparator only affects LoadData calls made after it.
 */
using System;
using System.Collections.Generic;
using System.Data;

public class IxroLio_TableInformation : IDisposable
{
    public string m_TableName;
    public int m_ColCount;
    public string m_ColName;
    public string m_ColType;
    public string m_NullEnabled;
    public List<string> m_ListColName;
    public List<string> m_ListColType;
    public List<string> m_ListNullEnabled;
    public List<int> m_ListColType_Int;
    public List<bool> m_ListNullEnabled_Bool;
    public string m_Separator;
    /// <summary>
    /// One-element array because String.Split takes a string array for string separators;
    /// SetSeparator writes element 0 in place so it tracks m_Separator.
    /// </summary>
    public string[] m_ArraySeparator;

    public IxroLio_TableInformation()
    {
        m_TableName = "";
        m_ColCount = 0;
        m_ColName = "";
        m_ColType = "";
        m_NullEnabled = "";
        m_ListColName = new List<string>();
        m_ListColType = new List<string>();
        m_ListNullEnabled = new List<string>();
        m_ListColType_Int = new List<int>();
        m_ListNullEnabled_Bool = new List<bool>();
        m_Separator = "@Galralix@";
        m_ArraySeparator = new String[] { m_Separator };
    }

    public void SetSeparator(
        string SeparatorParam
        )
    {
        // A null argument throws here before either field changes.
        string Param = SeparatorParam.Trim();
        m_Separator = Param;
        m_ArraySeparator[0] = Param;
    }

    public string GetSeparator()
    {
        return m_Separator;
    }

    public void LoadData(
        DataRow DataRowParam
        )
    {
        m_TableName = DataRowParam["TableName"].ToString();
        // Non-numeric text throws FormatException; a negative count leaves every list empty
        // because the loop never runs.
        m_ColCount = Convert.ToInt32(DataRowParam["ColCount"].ToString().Trim());
        m_ColName = DataRowParam["ColName"].ToString().Trim();
        m_ColType = DataRowParam["ColType"].ToString().Trim();
        m_NullEnabled = DataRowParam["NullEnabled"].ToString().Trim();

        String[] ArrayColName = m_ColName.Split(m_ArraySeparator, StringSplitOptions.None);
        String[] ArrayColType = m_ColType.Split(m_ArraySeparator, StringSplitOptions.None);
        String[] ArrayNullEnabled = m_NullEnabled.Split(m_ArraySeparator, StringSplitOptions.None);

        // Each list gets exactly m_ColCount entries; surplus split entries are ignored, and zero
        // gives empty lists. Entries from an earlier LoadData are dropped first.
        m_ListColName.Clear();
        m_ListColType.Clear();
        m_ListNullEnabled.Clear();
        m_ListColType_Int.Clear();
        m_ListNullEnabled_Bool.Clear();
        for (int i = 0; i < m_ColCount; i++)
        {
            if (ArrayColName.Length > i)
            {
                m_ListColName.Add(ArrayColName[i]);
            }
            else
            {
                // Example: ColCount 3 and ColName "A" give "A", "DefaltCol1", "DefaltCol2".
                m_ListColName.Add(string.Format("DefaltCol{0}", i));
            }

            if (ArrayColType.Length > i)
            {
                m_ListColType.Add(ArrayColType[i]);
                // A non-integer type entry throws partway through, leaving the lists unevenly
                // filled.
                m_ListColType_Int.Add(Convert.ToInt32(ArrayColType[i]));
            }
            else
            {
                // A missing type defaults to 3 in both the string and int lists.
                m_ListColType.Add("3");
                m_ListColType_Int.Add(3);
            }

            if (ArrayNullEnabled.Length > i)
            {
                m_ListNullEnabled.Add(ArrayNullEnabled[i]);
                { int const1 = (ArrayNullEnabled[i] == "1") ? 1 : 0; bool bTemp = (const1 != 0); m_ListNullEnabled_Bool.Add(bTemp); };
            }
            else
            {
                // A missing null flag defaults to nullable.
                m_ListNullEnabled.Add("1");
                m_ListNullEnabled_Bool.Add(true);
            }
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }
    } 

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
