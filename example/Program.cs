// The native program's part: a main window, and the module's functions called as the native program calls them.
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

/// <summary>A window of the native program: a Form attached to a CWnd block, printing the messages it receives.</summary>
unsafe class Window : Form, IWindowProc
{
    /// <summary>
    /// A zeroed CWnd block made by vv, so its handle slot at +32 stays null until the constructor
    /// stores this form's handle there; controls created with Wnd as parent become children of this
    /// form.
    /// </summary>
    public readonly CWnd* Wnd = Module1.vv((CWnd*)Module1.@new((uint)sizeof(CWnd)));

    public Window()
    {
        *(HWND__**)((byte*)Wnd + 32) = Module1.Hwnd(this);
    }

    /// <summary>
    /// SendMessageA on this form's handle lands here: the grid list sends WM_USER + 1 (0x0401) with
    /// lParam the row index, or WM_USER + 2 (0x0402) with row | column &lt;&lt; 16, and wParam its
    /// control id, 102.
    /// </summary>
    public int WindowProc(uint message, uint wParam, int lParam)
    {
        Console.WriteLine("message 0x{0:X4} from control {1}: 0x{2:X8}", message, wParam, lParam);
        return 0;
    }
}

static unsafe class Program
{
    /// <summary>
    /// Builds a CString from the text's bytes in the default ANSI code page plus a terminator; wf
    /// copies them, so the returned buffer pointer stays valid after the fixed block ends.
    /// </summary>
    static sbyte* Text(string text)
    {
        ATL.k* s = Module1.wl((ATL.k*)Module1.@new(4));
        fixed (byte* bytes = Encoding.Default.GetBytes(text + "\0"))
            Module1.wf(s, (sbyte*)bytes);
        return Module1.wp((ATL.al*)s);
    }

    [STAThread]
    static int Main(string[] args)
    {
        // Exit codes: 2 for wrong usage, 1 when the file cannot be opened or is not a DP5
        // database, 0 once the main window closes.
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: Example.exe <database file>");
            return 2;
        }
        Module1.dp5_SetModuleLocale((ushort)CultureInfo.CurrentUICulture.LCID);

        CSupLoadsDatabase* database = Module1.qn();
        try
        {
            if (Module1.Open((CDP5Database*)database, Text(args[0]), 0) == 0)
            {
                Console.Error.WriteLine("{0} is not a DP5 database", args[0]);
                return 1;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("{0} cannot be opened: {1}", args[0], e.Message);
            return 1;
        }

        // The native windows exist before the controls are made in them.
        Window main = new Window { Text = "DP5 example", Width = 720, Height = 300, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 320) };
        // A form that is not top-level can be added to main's Controls, so the panel gives the
        // grid a parent window 330 wide.
        Window panel = new Window { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Left, Width = 330, Visible = true };
        main.Controls.Add(panel);
        main.Show();

        // The grid block gets only CWnd's construction; rg then creates its control in the panel
        // with id 101 over 0,0 to 330,260.
        CGridControl* grid = (CGridControl*)Module1.vv((CWnd*)Module1.@new((uint)sizeof(CGridControl)));
        tagRECT rect = new tagRECT { right = 330, bottom = 260 };
        Module1.rg(grid, &rect, panel.Wnd, 101);
        // The column index is ColumnName's value: Temp is 1, Mech is 2.
        foreach (string temp in new[] { "T1", "T2" })
            Module1.rl(grid, (int)ColumnName.Temp, Text(temp));
        foreach (string mech in new[] { "Sustained", "Occasional" })
            Module1.rl(grid, (int)ColumnName.Mech, Text(mech));
        // Twelve bytes hold three 4-byte CString slots, one each for LC, Temp and Mech; for the
        // first row slot 0 holds "1", +4 "T1" and +8 "Sustained".
        ATL.k* cells = (ATL.k*)Module1.@new(12);
        foreach (string[] row in new[] { new[] { "1", "T1", "Sustained" }, new[] { "2", "T2", "Occasional" } })
        {
            for (int i = 0; i < row.Length; i++)
                Module1.wf(Module1.wl((ATL.k*)((byte*)cells + 4 * i)), Text(row[i]));
            Module1.ri(grid, cells);
        }

        CGridListControl* list = Module1.ry();
        rect = new tagRECT { left = 340, top = 10, right = 700, bottom = 250 };
        // CreateManagedControl turns the rectangle into position 340,10 and size 360 by 240,
        // inside main, with id 102.
        Module1.rz(list, &rect, main.Wnd, 102);
        Module1.sa(list, Text("Key"), TYPECODE.Int32);
        Module1.sa(list, Text("Support"), TYPECODE.String);
        Module1.sa(list, Text("Load"), TYPECODE.Double);
        Module1.sa(list, Text("Checked"), TYPECODE.Boolean);
        Module1.sd(list, 0);
        Module1.sq(list, 1);
        string[] supports = { "S1", "S2", "S3" };
        // Keys 10 to 12 give rows S1 1.5 true, S2 3.0 false, S3 4.5 true.
        for (int key = 0; key < supports.Length; key++)
        {
            int item = Module1.sb(list, 10 + key);
            Module1.sc(list, item, 1, Text(supports[key]));
            Module1.sc(list, item, 2, 1.5 * (key + 1));
            Module1.sc(list, item, 3, key != 1);
        }

        // pi runs the set-up at [0] of the vtable that CSupLoadsDialogCtor installed, then shows
        // the dialog owned by main's form.
        CSupLoadsDialog* dialog = Module1.CSupLoadsDialogCtor((CSupLoadsDialog*)Module1.@new((uint)sizeof(CSupLoadsDialog)));
        Module1.oc((CDataDialog*)dialog, (CDP5Database*)database);
        Module1.oe((CDataDialog*)dialog, Text("Sup Loads"), Text("Supports loads"));
        Module1.pi((CDialog*)dialog, 100u, main.Wnd);

        // Blocks until the main window closes; the dialog and both grids run on this message loop.
        Application.Run(main);
        return 0;
    }
}
