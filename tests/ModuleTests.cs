/*
 * Drives the native module through its Module1 entry points and checks the managed DataLib
 * controls and tables that result. MainWindow gives the calls a parent: a Form whose handle sits
 * in a CWnd block and which records the messages passed to its WindowProc. CString and Text move
 * text between .NET strings and the module's string blocks. Several tests reuse
 * DatabaseTests.MakeSample for a database file, and tests that change the thread culture or
 * Console output restore them in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>The native program's main window: a Form attached to a CWnd block, receiving the controls' messages.</summary>
unsafe class MainWindow : Form, IWindowProc
{
    /// <summary>
    /// Allocates sizeof(CWnd) bytes for the block that tests pass as the parent of native controls
    /// and dialogs.
    /// </summary>
    public readonly CWnd* Wnd = Module1.vv((CWnd*)Module1.@new((uint)sizeof(CWnd)));
    /// <summary>
    /// Each entry holds message, wParam and lParam, the last reinterpreted as unsigned.
    /// </summary>
    public readonly List<uint[]> Messages = new List<uint[]>();

    public MainWindow()
    {
        *(HWND__**)((byte*)Wnd + 32) = Module1.Hwnd(this);
        Width = 600;
        Height = 400;
        Show();
    }

    // Mono leaves owned forms open when their owner goes.
    protected override void Dispose(bool disposing)
    {
        foreach (var dialog in OwnedForms)
            dialog.Dispose();
        base.Dispose(disposing);
    }

    public int WindowProc(uint message, uint wParam, int lParam)
    {
        Messages.Add(new[] { message, wParam, (uint)lParam });
        return 0;
    }
}

public unsafe class ModuleTests
{
    internal static ATL.k* CString(string text)
    {
        var s = Module1.wl((ATL.k*)Module1.@new(4));
        // Encoding.ASCII turns any non-ASCII character into '?', and the appended NUL makes a
        // zero-terminated byte string; fixed pins the array only for the Module1.wf call.
        fixed (byte* bytes = Encoding.ASCII.GetBytes(text + "\0"))
            Module1.wf(s, (sbyte*)bytes);
        return s;
    }

    internal static string Text(ATL.k* s) => new string(Module1.wp((ATL.al*)s));

    static tagRECT Rect() => new tagRECT { right = 300, bottom = 200 };

    [Fact]
    public void GridControlShowsLoadCasesWithComboColumns()
    {
        using (var main = new MainWindow())
        {
            var e = (CGridControl*)Module1.vv((CWnd*)Module1.@new((uint)sizeof(CGridControl)));
            var rect = Rect();
            // Given main.Wnd and 7, Module1.rg must return 1 and leave one DataGridView as the
            // window's only control.
            Assert.Equal(1, Module1.rg(e, &rect, main.Wnd, 7));
            var grid = Assert.IsType<DataLib.DataGridView>(Assert.Single(main.Controls.Cast<Control>()));
            Assert.Equal(new[] { "LC", "Temp", "Mech" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

            Assert.Equal(0, Module1.rl(e, 1, (sbyte*)Module1.wp((ATL.al*)CString("hot"))));
            Module1.rl(e, 1, (sbyte*)Module1.wp((ATL.al*)CString("cold")));
            // Combo items are sorted before comparing, so their stored order is not checked.
            Assert.Equal(new[] { "cold", "hot" }, ((DataGridViewComboBoxColumn)grid.Columns[1]).Items.Cast<string>().OrderBy(t => t));

            // Twelve bytes give three 4-byte slots at offsets 0, 4 and 8, one string each for LC,
            // Temp and Mech, reused for both rows.
            var cells = (ATL.k*)Module1.@new(12);
            foreach (var row in new[] { new[] { "2", "hot", "" }, new[] { "1", "cold", "" } })
            {
                for (int i = 0; i < 3; i++)
                    Module1.wf((ATL.k*)Module1.wl((ATL.k*)((byte*)cells + 4 * i)), CString(row[i]));
                Module1.ri(e, cells);
            }
            Assert.Equal(2, Module1.rk(e));
            // Rows keep insertion order: the second row, cold, is row 1.
            Assert.Equal("cold", grid.Rows[1].Cells[1].Value);

            Module1.rn(e, 0, 1);
            Assert.Equal("1", grid.Rows[0].Cells[0].Value);
            Module1.rn(e, 0, 0);
            Assert.Equal("2", grid.Rows[0].Cells[0].Value);

            Assert.Equal(1, Module1.rq(e, 1, 2));
            Assert.Same(grid.Rows[1].Cells[2], grid.CurrentCell);
            // With 2 rows and 3 columns, row 2 and column 3 are out of range: both give 0 and the
            // current cell stays on row 1, column 2.
            Assert.Equal(0, Module1.rq(e, 2, 0));
            Assert.Equal(0, Module1.rq(e, 0, 3));
            Assert.Same(grid.Rows[1].Cells[2], grid.CurrentCell);

            Module1.rm(e);
            Assert.Equal(0, Module1.rk(e));
            Module1.rh(e, 3);
            Assert.Equal(3, Module1.rk(e));
        }
    }

    static CGridListControl* GridList(MainWindow main, out DataLib.GridListCtrl list)
    {
        var e = Module1.ry();
        var rect = Rect();
        Assert.Equal(1, Module1.rz(e, &rect, main.Wnd, 9));
        list = (DataLib.GridListCtrl)main.Controls.Cast<Control>().Last();
        return e;
    }

    [Fact]
    public void GridListColumnsTakeTheTypeOfTheirTypeCode()
    {
        using (var main = new MainWindow())
        {
            var e = GridList(main, out var list);
            // Object and the value cast from 17 are both expected to give DBNull columns.
            var types = new Dictionary<TYPECODE, Type>
            {
                [TYPECODE.Boolean] = typeof(bool), [TYPECODE.Char] = typeof(char), [TYPECODE.SByte] = typeof(sbyte),
                [TYPECODE.Byte] = typeof(byte), [TYPECODE.Int16] = typeof(short), [TYPECODE.UInt16] = typeof(ushort),
                [TYPECODE.Int32] = typeof(int), [TYPECODE.UInt32] = typeof(uint), [TYPECODE.Int64] = typeof(long),
                [TYPECODE.UInt64] = typeof(ulong), [TYPECODE.Single] = typeof(float), [TYPECODE.Double] = typeof(double),
                [TYPECODE.Decimal] = typeof(decimal), [TYPECODE.DateTime] = typeof(DateTime), [TYPECODE.String] = typeof(string),
                [TYPECODE.Object] = typeof(DBNull), [(TYPECODE)17] = typeof(DBNull),
            };
            foreach (var type in types)
                Module1.sa(e, Module1.wp((ATL.al*)CString(type.Key.ToString() + (int)type.Key)), type.Key);
            // Columns must appear in the dictionary's order with matching value types.
            Assert.Equal(types.Values, list.dataGridView.Columns.Cast<DataGridViewColumn>().Select(c => c.ValueType));
        }
    }

    [Fact]
    public void GridListControlKeepsKeyedItems()
    {
        using (var main = new MainWindow())
        {
            var e = GridList(main, out var list);
            foreach (var type in new[] { TYPECODE.Int32, TYPECODE.String, TYPECODE.Double, TYPECODE.Boolean })
                Module1.sa(e, Module1.wp((ATL.al*)CString(type.ToString())), type);
            Module1.sd(e, 0);
            // As in GridListTests, the key column 0 is expected hidden.
            Assert.False(list.dataGridView.Columns[0].Visible);

            Assert.Equal(0, Module1.sb(e, 10));
            Assert.Equal(1, Module1.sb(e, 20));
            Module1.sc(e, 1, 1, Module1.wp((ATL.al*)CString("second")));
            Module1.sc(e, 0, 2, 2.5);
            Module1.sc(e, 0, 3, true);
            // Expected results: 1 for "second" in column 1 and for 20 in column 0, and 0 for 30,
            // which no row holds.
            Assert.Equal(1, Module1.se(e, 1, Module1.wp((ATL.al*)CString("second"))));
            Assert.Equal(1, Module1.se(e, 0, 20));
            Assert.Equal(0, Module1.se(e, 0, 30));
            Assert.Equal(true, list.dataGridView.Rows[0].Cells[3].Value);
            Module1.so(e, 0, 2);
            Assert.Equal(DBNull.Value, list.dataGridView.Rows[0].Cells[2].Value);
            Assert.Equal(1, Module1.sn(e, 20));
            Assert.Equal(-1, Module1.sn(e, 30));
            Assert.Equal(2, Module1.sl(e));
            // With no selection Module1.st gives -1; it gives 0 once row 0 is selected below.
            Assert.Equal(-1, Module1.st(e));

            // A row the user deletes reaches the parent window; a delete through sf does not.
            Assert.Equal(1, Module1.sf(e, 10));
            Assert.Equal(0, Module1.sf(e, 10));
            Assert.Empty(main.Messages);
            Module1.sq(e, 1);
            Module1.ss(e, 0);
            list.dataGridView.Rows[0].Selected = true;
            Assert.Equal(0, Module1.st(e));
            Ui.PressKey(list.dataGridView, Keys.Delete);
            // The first recorded message is WM_USER + 1 with wParam 9, the number passed to
            // Module1.rz in GridList, and lParam 0.
            Assert.Equal(new uint[] { Module1.WM_USER + 1, 9, 0 }, main.Messages.First());

            Module1.sg(e);
            Assert.Equal(0, Module1.sl(e));
        }
    }

    static CSupLoadsDatabase* OpenSample()
    {
        var db = Module1.qn();
        // GetTempFileName creates an empty file, which sqlite3 fills with the sample.
        var path = DatabaseTests.MakeSample(System.IO.Path.GetTempFileName());
        Assert.Equal(1, Module1.Open((CDP5Database*)db, Module1.wp((ATL.al*)CString(path)), 0));
        return db;
    }

    [Fact]
    public void DatabaseWrappersOpenCountAndCacheTables()
    {
        var db = OpenSample();
        Assert.Equal(1, Module1.qi((CDP5Database*)db));
        Assert.Equal(3, Module1.qk((CDP5Database*)db, Module1.wp((ATL.al*)CString("Sup Types"))));
        Assert.Equal(0, Module1.qk((CDP5Database*)db, Module1.wp((ATL.al*)CString("Nowhere"))));

        // Byte offset 8 of the database block is read back through Module1.qz after each call.
        var slot = (n*)((byte*)db + 8);
        Assert.Equal(1, Module1.qr(db, Module1.wp((ATL.al*)CString("Sup Loads"))));
        var loads = Module1.qz(slot);
        Assert.Equal("Sup Loads", loads.TableName);
        Assert.Equal(1, Module1.qr(db, Module1.wp((ATL.al*)CString("Sup Loads"))));
        // A repeated name must hand back the same DataTable instance; another name swaps in
        // Materials, and an unknown name returns 0 and leaves null.
        Assert.Same(loads, Module1.qz(slot));
        Assert.Equal(1, Module1.qr(db, Module1.wp((ATL.al*)CString("Materials"))));
        Assert.Equal("Materials", Module1.qz(slot).TableName);
        Assert.Equal(0, Module1.qr(db, Module1.wp((ATL.al*)CString("Nowhere"))));
        Assert.Null(Module1.qz(slot));

        Module1.qj((CDP5Database*)db);
        Assert.Equal(0, Module1.qi((CDP5Database*)db));
    }

    [Fact]
    public void DialogsShowTheirTableInDataLibsGrid()
    {
        using (var main = new MainWindow())
        {
            var db = OpenSample();
            var loads = Module1.CSupLoadsDialogCtor((CSupLoadsDialog*)Module1.@new((uint)sizeof(CSupLoadsDialog)));
            Module1.oc((CDataDialog*)loads, (CDP5Database*)db);
            Module1.oe((CDataDialog*)loads, Module1.wp((ATL.al*)CString("Sup Loads")), Module1.wp((ATL.al*)CString("Supports")));
            var name = Module1.wl((ATL.k*)Module1.@new(4));
            var label = Module1.wl((ATL.k*)Module1.@new(4));
            Module1.od((CDataDialog*)loads, name, label);
            Assert.Equal(new[] { "Sup Loads", "Supports" }, new[] { Text(name), Text(label) });
            Assert.Equal(1, Module1.pi((CDialog*)loads, 100u, main.Wnd));
            // Module1.pd is handed byte offset 300 of each dialog block and is expected to return
            // the dialog's grid.
            var grid = Module1.pd((q*)((byte*)loads + 300));
            // The columns match the order the save test in DatabaseTests uses when adding S4, and
            // row 2 holds S3.
            Assert.Equal(new[] { "Label", "D", "Mater", "Temp", "Design", "Data Type", "Sup Type", "Note" },
                grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal("S3", grid.Rows[2].Cells[0].Value);
            // The dialog's form is owned by main, so MainWindow.Dispose closes it with the window.
            Assert.Same(main, grid.FindForm().Owner);

            var materials = Module1.CDataDialogCtor((CDataDialog*)Module1.@new((uint)sizeof(CDataDialog)));
            Module1.oc(materials, (CDP5Database*)db);
            Module1.oe(materials, Module1.wp((ATL.al*)CString("Materials")), Module1.wp((ATL.al*)CString("")));
            Assert.Equal("SELECT * FROM [Materials]", Module1.nz(materials));
            Assert.Equal(1, Module1.pi((CDialog*)materials, 101u, main.Wnd));
            Assert.Equal(new[] { "Label", "Density", "E" }, Module1.pd((q*)((byte*)materials + 300)).Columns.Cast<DataGridViewColumn>().Select(c => c.Name));

            Module1.oe(materials, Module1.wp((ATL.al*)CString("A]B")), Module1.wp((ATL.al*)CString("")));
            // The closing bracket in the name is doubled, keeping it inside the bracketed
            // identifier.
            Assert.Equal("SELECT * FROM [A]]B]", Module1.nz(materials));
        }
    }

    [Fact]
    public void HelpIsAskedForTheDialog()
    {
        var dialog = Module1.CDataDialogCtor((CDataDialog*)Module1.@new((uint)sizeof(CDataDialog)));
        var output = new System.IO.StringWriter();
        var saved = Console.Out;
        Console.SetOut(output);
        try
        {
            // Console output is captured around the call and restored in finally; the call is
            // expected to print a .chm command line.
            Assert.Equal(1, Module1.oi(dialog, null));
        }
        finally
        {
            Console.SetOut(saved);
        }
        Assert.Contains(".chm command 0", output.ToString());
    }

    [Fact]
    public void SetModuleLocaleSwitchesDataLibCulture()
    {
        var saved = Thread.CurrentThread.CurrentCulture;
        try
        {
            Module1.dp5_SetModuleLocale(1049);
            Assert.Equal(1049, DataLib.Localizer.LCID);
            Assert.Equal("ru-RU", Thread.CurrentThread.CurrentUICulture.Name);
        }
        finally
        {
            // Restoring through Localizer.LCID resets both the thread culture and the UI culture.
            DataLib.Localizer.LCID = saved.LCID;
        }
    }

    [Fact]
    public void WideStringBecomesCodePage1251()
    {
        var wide = (ATL.aq*)Module1.@new(4);
        fixed (char* text = "Опора 1")
            Module1.wr(wide, text);
        var narrow = Module1.wl((ATL.k*)Module1.@new(4));
        Module1.WideStringToMultiByteString(wide, narrow);
        var bytes = new List<byte>();
        // Bytes are gathered up to the terminating zero, which is left out.
        for (var p = (byte*)Module1.wp((ATL.al*)narrow); *p != 0; p++)
            bytes.Add(*p);
        // Seven characters give seven bytes, one per character.
        Assert.Equal(new byte[] { 0xCE, 0xEF, 0xEE, 0xF0, 0xE0, 0x20, 0x31 }, bytes);
    }
}
