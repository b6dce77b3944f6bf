/*
 * Tests DP5Database against a SQLite file built from example/sample.sql. xUnit creates a new
 * instance for each test, so each test gets a fresh copy. The field initializer makes a unique
 * temporary folder, the constructor runs the script through the sqlite3 command-line tool into
 * sample.db, and Dispose deletes the folder. The save tests write through one instance and reopen
 * the file with another to check what reached disk.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DataLib;
using Xunit;

public class DatabaseTests : IDisposable
{
    /// <summary>
    /// The initializer runs before the constructor body, so the folder exists when sample.db is
    /// created in it; the GUID keeps concurrent instances apart.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    readonly string sample;

    public DatabaseTests() { sample = MakeSample(Path.Combine(dir, "sample.db")); }

    public void Dispose() { Directory.Delete(dir, true); }

    /// <summary>Makes a fresh copy of the sample database (example/sample.sql through sqlite3) at path.</summary>
    public static string MakeSample(string path)
    {
        // Climbs from the test binary's folder until one contains example/sample.sql, so the
        // script is found however deep the build output sits.
        var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(folder.FullName, "example/sample.sql")))
            folder = folder.Parent;
        return Sqlite3(path, File.ReadAllText(Path.Combine(folder.FullName, "example/sample.sql")));
    }

    static string Sqlite3(string path, string sql)
    {
        // The path is quoted so a folder with spaces stays one argument; with the shell unused,
        // sqlite3 is looked up through PATH.
        var info = new ProcessStartInfo("sqlite3", "\"" + path + "\"") { UseShellExecute = false, RedirectStandardInput = true };
        using (var process = Process.Start(info))
        {
            process.StandardInput.Write(sql);
            // Closing standard input ends sqlite3's script; without it WaitForExit would keep
            // waiting.
            process.StandardInput.Close();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
        // Returning the path lets a call be nested inside Open; the same helper also runs extra
        // SQL against an existing file.
        return path;
    }

    static DP5Database Open(string path, bool readOnly = false)
    {
        var db = new DP5Database();
        Assert.True(db.Open(path, readOnly));
        return db;
    }

    [Fact]
    public void OpenLoadsTreeTablesRelationsAndDescriptions()
    {
        var db = Open(sample);
        Assert.Equal("DP5 sample", db.DatabaseName);
        // Single requires exactly one relation: Materials as parent, joined on the child column
        // Mater.
        var relation = db.dataSet.Relations.Cast<DataRelation>().Single();
        Assert.Equal("Materials", relation.ParentTable.TableName);
        Assert.Equal("Mater", relation.ChildColumns.Single().ColumnName);
        // Assert.Same shows the Descriptions table object itself is stored in the extended
        // property, not a copy.
        Assert.Same(db.GetTable("Descriptions"), db.GetTable("Sup Loads").ExtendedProperties[DP5Database.strDescTablePropertyName]);
        Assert.True(db.IsTreeNodeTable("Sup Loads"));
        Assert.False(db.IsTreeNodeTable("Sup Types"));
        Assert.True(db.IsDescriptionTable("Descriptions"));
        Assert.False(db.IsDescriptionTable("Sup Loads"));
        // Sup Loads arrives with its 3 rows at open, while Sup Types stays empty but keyed on
        // Label until Fill or Lookup loads it.
        Assert.Equal(3, db.GetTable("Sup Loads").Rows.Count);
        Assert.Equal(0, db.GetTable("Sup Types").Rows.Count);
        Assert.Equal("Label", db.GetTable("Sup Types").PrimaryKey.Single().ColumnName);
        // Views and MSys* tables are not loaded.
        Assert.Null(db.GetTable("Hot Loads"));
        Assert.Null(db.GetTable("MSysRelationships"));
    }

    [Fact]
    public void OpenFailsClosedWithoutTreeForAMissingFileOrTreeTable()
    {
        var db = new DP5Database();
        // A file holding only DBaseInfo makes Open return false rather than throw, and the
        // instance stays closed.
        Assert.False(db.Open(Sqlite3(Path.Combine(dir, "info.db"), "CREATE TABLE [DBaseInfo] ([Name] TEXT);"), false));
        Assert.False(db.IsOpen);

        var missing = Path.Combine(dir, "missing.db");
        Assert.ThrowsAny<Exception>(() => db.Open(missing, false));
        Assert.False(File.Exists(missing));

        Sqlite3(sample, "INSERT INTO [Tree] VALUES ('Gone');");
        Assert.ThrowsAny<Exception>(() => db.Open(sample, false));
        Assert.False(db.IsOpen);
    }

    [Fact]
    public void ReadOnlyOpenLoadsSchemaWithoutRowsOrRelations()
    {
        var db = Open(sample, true);
        Assert.Equal(0, db.GetTable("Tree").Rows.Count);
        Assert.Equal(0, db.GetTable("Sup Loads").Rows.Count);
        Assert.Equal("Label", db.GetTable("Sup Loads").PrimaryKey.Single().ColumnName);
        Assert.Empty(db.dataSet.Relations);
    }

    [Fact]
    public void FillByNameThenByTableRefreshesKeyedRows()
    {
        var db = Open(sample);
        Assert.Equal(3, db.Fill("Sup Types"));
        // Refilling returns 3 again and the row count stays 3, not 6, so the second fill merges on
        // the Label key instead of appending.
        Assert.Equal(3, db.Fill(db.GetTable("Sup Types")));
        Assert.Equal(3, db.GetTable("Sup Types").Rows.Count);
    }

    [Fact]
    public void SelectReadsColumnsOfATableOrAQuery()
    {
        var db = Open(sample);
        // The two-argument form names the result after the table and keeps the requested column
        // order; Temp comes back as the double 150.0.
        var table = db.Select("[Label], [Temp]", "Sup Loads");
        Assert.Equal("Sup Loads", table.TableName);
        Assert.Equal(new[] { "Label", "Temp" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(150.0, table.Rows[0]["Temp"]);
        // An unknown table yields null; the one-argument form runs raw SQL and so reaches the Hot
        // Loads view that Open skips.
        Assert.Null(db.Select("[Label]", "Nowhere"));
        Assert.Equal(2, db.Select("SELECT * FROM [Hot Loads]").Rows.Count);
    }

    [Fact]
    public void LookupFillsAnEmptyTableAndFindsKeys()
    {
        var db = Open(sample);
        // Sup Types has no rows after Open, so a true result shows Lookup fills it before
        // searching; an unknown table gives false, not an exception.
        Assert.True(db.Lookup("Sup Types", "Guide"));
        Assert.False(db.Lookup("Sup Types", "Hanger"));
        Assert.False(db.Lookup("Nowhere", "Guide"));
    }

    [Fact]
    public void SaveWritesEditedAddedAndDeletedRows()
    {
        var db = Open(sample);
        var loads = db.GetTable("Sup Loads");
        loads.Rows.Find("S1")["Temp"] = 200.0;
        // Values follow the column order Label, D, Mater, Temp, Design, Data Type, Sup Type, Note.
        loads.Rows.Add("S4", 60.3, "SS304", 20.0, 1.5, "Load", "Guide", null);
        loads.Rows.Find("S2").Delete();
        // 3 counts one edit, one insert and one delete; HasChanges being false afterwards shows
        // the changes were accepted.
        Assert.Equal(3, db.Save("Sup Loads"));
        Assert.False(db.dataSet.HasChanges());

        loads = Open(sample).GetTable("Sup Loads");
        Assert.Equal(200.0, loads.Rows.Find("S1")["Temp"]);
        Assert.Equal("SS304", loads.Rows.Find("S4")["Mater"]);
        Assert.Null(loads.Rows.Find("S2"));
    }

    [Fact]
    public void SaveAllWritesEveryTable()
    {
        var db = Open(sample);
        // Row 0's Name is what DatabaseName returns, so the rename shows after reopening.
        db.GetTable("DBaseInfo").Rows[0]["Name"] = "Renamed";
        db.GetTable("Materials").Rows.Add("P235", 7850.0, 210000.0);
        db.SaveAll();

        db = Open(sample);
        Assert.Equal("Renamed", db.DatabaseName);
        Assert.True(db.Lookup("Materials", "P235"));
    }
}
