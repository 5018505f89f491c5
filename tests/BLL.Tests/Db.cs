/*
 * Test-side SQL helper that opens a fresh connection for every call from the ConnectionString app
 * setting and binds args by position as @p0, @p1 and so on. Exec, Number and Rows are the three
 * ways to run a statement. ItemType, Stock and Prompt insert seed rows with fixed defaults, and
 * Stock(int) reads a stock row back as packs+loose.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;

/// <summary>Plain SQL on the test database, beside the data layer: seeds rows and reads back what the BLL wrote.</summary>
static class Db
{
    static SQLiteConnection Open()
    {
        SQLiteConnection connection = new SQLiteConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        connection.Open();
        return connection;
    }

    static SQLiteCommand Command(SQLiteConnection connection, string sql, object[] args)
    {
        SQLiteCommand command = new SQLiteCommand(sql, connection);
        for (int i = 0; i < args.Length; i++)
        {
            // Null arguments become DBNull so they bind as SQL NULL; index i maps to @pi, so the
            // argument order must match the placeholders.
            command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
        }
        return command;
    }

    /// <summary>Runs sql with @p0, @p1... bound to args; returns last_insert_rowid().</summary>
    public static int Exec(string sql, params object[] args)
    {
        using (SQLiteConnection connection = Open())
        using (SQLiteCommand command = Command(connection, sql, args))
        {
            command.ExecuteNonQuery();
            // LastInsertRowId is kept per connection, and this connection ran only this statement,
            // so a statement that is not an insert returns 0.
            return (int)connection.LastInsertRowId;
        }
    }

    public static decimal Number(string sql, params object[] args)
    {
        using (SQLiteConnection connection = Open())
        using (SQLiteCommand command = Command(connection, sql, args))
        {
            object value = command.ExecuteScalar();
            // No row and a NULL value both give 0, so a sum over no rows reads as 0.
            return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }
    }

    public static DataTable Rows(string sql, params object[] args)
    {
        using (SQLiteConnection connection = Open())
        using (SQLiteCommand command = Command(connection, sql, args))
        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
        {
            DataTable table = new DataTable();
            adapter.Fill(table);
            return table;
        }
    }

    public static int ItemType(string code, int busiTypeID)
    {
        // @p0 fills ItemCode, ItemName and the tail of ItemStandard, so code K1 gets ItemStandard
        // std-K1.
        return Exec("insert into M_ItemType(ItemCode,ItemName,BusiTypeID,RecipeUnit,UseWay,ItemStandard,IsDeleted) values(@p0,@p0,@p1,'天','-','std-'||@p0,0)", code, busiTypeID);
    }

    /// <summary>A stock row: packs of bulk units plus loose units.</summary>
    public static int Stock(string code, int warehouseID, int packs, int bulk, int loose)
    {
        return Exec("insert into B_ItemCount(ItemCode,WarehouseID,ItemCountNum,ItemBulk,ScatteredCountNum,IsDeleted) values(@p0,@p1,@p2,@p3,@p4,0)", code, warehouseID, packs, bulk, loose);
    }

    public static string Stock(int id)
    {
        DataRow row = Rows("select ItemCountNum, ScatteredCountNum from B_ItemCount where ID=@p0", id).Rows[0];
        // Example: 3 packs and 4 loose read back as 3+4; the bulk size is left out.
        return row[0] + "+" + row[1];
    }

    public static void Prompt(int relationID, string promptType)
    {
        // RelationID is bound as text, taken from relationID.ToString().
        Exec("insert into B_Prompt(RelationID,PromptType,InputMoney,TotalMoney,IsDeleted) values(@p0,@p1,0,0,0)", relationID.ToString(), promptType);
    }
}
