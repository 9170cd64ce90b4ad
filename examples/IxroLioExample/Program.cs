/*
 * Drives the IxroLio_API through a full table lifecycle against one database and prints each
 * step's outcome. Check reads Api.GetLastError, so Api has to be assigned before the first Check.
 */
using System;
using System.Data;
using IxroLio;

// Usage: mono IxroLioExample.exe 127.0.0.1,<port>
// Creates a table of three columns, inserts, queries, updates, deletes, counts and drops it.
class Program
{
    static IxroLio_API Api;

    /// <summary>
    /// Returns Result unchanged so that a call can sit inside if or ||. On failure it prints the
    /// API's last error text in place of OK.
    /// </summary>
    static bool Check(bool Result, string Step)
    {
        Console.WriteLine(Result ? Step + ": OK" : Step + ": " + Api.GetLastError());
        return Result;
    }

    static int Main(string[] args)
    {
        Api = new IxroLio_API((int)Enum_AlgorithmItem_DataSource.eAutoDebugSystem);
        Api.SetDataBaseParam(args.Length > 0 ? args[0] : "127.0.0.1,1433", "ExampleDb", "sa", "sa");
        // Thanks to short-circuiting, InitServer_Old runs only after Connect succeeds. Either
        // failure returns 1 without calling DisConnect.
        if (!Check(Api.Connect(), "Connect") || !Check(Api.InitServer_Old(), "InitServer_Old"))
            return 1;

        string Table = "ExampleTable";
        // The count 3 matches both arrays, and the column types are passed as int codes of
        // IxroLio_DataType.
        Check(Api.CreateTable(Table, 3, new[] { "Name", "Count", "Price" },
            new[] { (int)IxroLio_DataType.DT_Text, (int)IxroLio_DataType.DT_Int, (int)IxroLio_DataType.DT_Numeric18_2 }), "CreateTable");
        Check(Api.InsertData(Table, new[] { "apple", "3", "1.25" }), "InsertData apple");
        Check(Api.InsertData(Table, new[] { "pear", "5", "2.50" }), "InsertData pear");

        DataTable Rows = null;
        // Reads an ID column in addition to the three columns created above.
        if (Check(Api.QueryAllData(Table, ref Rows), "QueryAllData"))
            foreach (DataRow Row in Rows.Rows)
                Console.WriteLine("  {0} {1} {2} {3}", Row["ID"], Row["Name"], Row["Count"], Row["Price"]);

        Check(Api.UpdateData(Table, "Count", (int)IxroLio_DataType.DT_Int, "7", "Name", (int)IxroLio_DataType.DT_Text, "apple"), "UpdateData apple");
        Check(Api.DeleteData(Table, "Name", (int)IxroLio_DataType.DT_Text, "pear"), "DeleteData pear");

        int Count = 0;
        // If every step succeeds, deleting pear leaves one row (apple), so this prints 1.
        if (Check(Api.QueryItemCount(Table, ref Count), "QueryItemCount"))
            Console.WriteLine("  rows: {0}", Count);

        Check(Api.DeleteTable(Table, true), "DeleteTable");
        Check(Api.DisConnect(), "DisConnect");
        return 0;
    }
}
