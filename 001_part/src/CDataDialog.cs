using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// A dialog showing a database table in DataLib's grid: a CDialog, then +168 flags, +172 the table name,
/// +176 the label, +180 the grid control (j), +296 a gcroot to the database, +300 a gcroot to the grid.
/// Its vtable: [0] set-up when its window is made, [1] GetMessageMap, [2] GetColumns.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
internal struct CDataDialog
{
}

internal partial class Module1
{
    internal const int IDC_DATAGRID = 1000;
    internal const uint HH_DISPLAY_TOPIC = 0;

    static readonly unsafe void** CDataDialogVtable = Vtable((delegate*<CDataDialog*, void>)&oa, (delegate*<CDataDialog*, AFX_MSGMAP*>)&of, (delegate*<CDataDialog*, string>)&ny);
    static readonly unsafe AFX_MSGMAP* CDataDialogMessageMap = MessageMap(WM_HELP, (delegate*<CDataDialog*, tagHELPINFO*, int>)&oi);

    internal static unsafe void** Vtable(void* setUp, void* getMessageMap, void* getColumns)
    {
        void** vtable = (void**)@new((uint)(3 * sizeof(void*)));
        vtable[0] = setUp;
        vtable[1] = getMessageMap;
        vtable[2] = getColumns;
        return vtable;
    }

    static unsafe AFX_MSGMAP* MessageMap(uint message, void* handler)
    {
        AFX_MSGMAP_ENTRY* entries = (AFX_MSGMAP_ENTRY*)@new((uint)(2 * sizeof(AFX_MSGMAP_ENTRY)));
        entries[0].nMessage = message;
        entries[0].pfn = handler;
        AFX_MSGMAP* map = (AFX_MSGMAP*)@new((uint)sizeof(AFX_MSGMAP));
        map->lpEntries = entries;
        return map;
    }

    internal static unsafe CDataDialog* CDataDialogCtor(CDataDialog* e)
    {
        wn((CDialog*)e);
        *(void***)e = CDataDialogVtable;
        wl((ATL.k*)((byte*)e + 172L));
        wl((ATL.k*)((byte*)e + 176L));
        vv((CWnd*)((byte*)e + 180L));
        ov((m*)((byte*)e + 296L));
        pa((q*)((byte*)e + 300L));
        return e;
    }

    /// <summary>Fills the dialog with the grid and shows GetColumns of the table, or all of it.</summary>
    internal static unsafe void oa(CDataDialog* e)
    {
        tagRECT rect = default(tagRECT);
        CWnd* gridWnd = (CWnd*)((byte*)e + 180L);
        CreateManagedControl(gridWnd, typeof(DataLib.DataGridCtrl), 1342242816u, &rect, (CWnd*)e, IDC_DATAGRID);
        DataLib.DataGridCtrl control = (DataLib.DataGridCtrl)pq(*(CWinFormsControlSite**)((byte*)gridWnd + 108L));
        control.Dock = DockStyle.Fill;
        pc((q*)((byte*)e + 300L), control.dataGridView);

        string columns = ((delegate*<CDataDialog*, string>)(*(void***)e)[2])(e);
        DataLib.DP5Database database = oy((m*)((byte*)e + 296L));
        DataTable table = columns == null ? database.Select(nz(e)) : database.Select(columns, new string(wp((ATL.al*)((byte*)e + 172L))));
        DataLib.DataGridView grid = pd((q*)((byte*)e + 300L));
        grid.ReadOnly = true;
        grid.Table = table;
    }

    internal static unsafe void oh(CDataDialog* e)
    {
        AfxHtmlHelp(*(HWND__**)((byte*)e + 32L), AfxGetApp()->m_pszHelpFilePath, HH_DISPLAY_TOPIC, 0u);
    }

    internal static unsafe AFX_MSGMAP* og()
    {
        return CDataDialogMessageMap;
    }
}
