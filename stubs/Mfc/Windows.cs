// Stand-in for the C++ heap, Win32 windows and MFC's window classes as Module1 uses them. A native object is a
// zeroed block of unmanaged memory; a window handle (HWND) is the GCHandle of the Windows Forms control that is
// the window; CWnd keeps it at +32.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;

/// <summary>A window of the native program: SendMessage hands it the message, as to its window procedure.</summary>
internal interface IWindowProc
{
    int WindowProc(uint message, uint wParam, int lParam);
}

internal partial class Module1
{
    internal const uint WM_HELP = 0x0053;

    static readonly Dictionary<Control, IntPtr> handles = new Dictionary<Control, IntPtr>();
    static readonly Dictionary<Control, int> controlIds = new Dictionary<Control, int>();

    internal static unsafe HWND__* Hwnd(Control control)
    {
        if (control == null)
            return null;
        if (!handles.TryGetValue(control, out IntPtr handle))
            handles[control] = handle = GCHandle.ToIntPtr(GCHandle.Alloc(control));
        return (HWND__*)handle;
    }

    internal static unsafe Control Window(HWND__* hWnd)
    {
        return hWnd == null ? null : (Control)GCHandle.FromIntPtr((IntPtr)hWnd).Target;
    }

    internal static unsafe partial void* @new(uint p0)
    {
        byte* block = (byte*)Marshal.AllocHGlobal((int)p0);
        for (uint i = 0; i < p0; i++)
            block[i] = 0;
        return block;
    }

    internal static unsafe partial void delete(void* p0)
    {
        Marshal.FreeHGlobal((IntPtr)p0);
    }

    /// <summary>CWnd's constructor: no window yet.</summary>
    internal static unsafe partial CWnd* vv(CWnd* p0)
    {
        *(HWND__**)((byte*)p0 + 32L) = null;
        return p0;
    }

    /// <summary>CControlCreationInfo's constructor: no control type yet.</summary>
    internal static unsafe partial CControlCreationInfo* wa(CControlCreationInfo* p0)
    {
        *(int*)((byte*)p0 + 4L) = 0;
        return p0;
    }

    /// <summary>
    /// CWnd::CreateControl: creates the control of the Type at +4 of the creation info as a child of the parent
    /// window, and hosts it in a new site. 0 when there is no parent window.
    /// </summary>
    internal static unsafe partial int vu(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6)
    {
        Control parent = p5 == null ? null : Window(*(HWND__**)((byte*)p5 + 32L));
        if (parent == null)
            return 0;
        Type type = (Type)GCHandle.FromIntPtr((IntPtr)(*(int*)((byte*)p1 + 4L))).Target;
        Control control = (Control)Activator.CreateInstance(type);
        control.Bounds = new Rectangle(p3->x, p3->y, p4->cx, p4->cy);
        parent.Controls.Add(control);
        controlIds[control] = (int)p6;
        byte* site = (byte*)@new((uint)sizeof(CWinFormsControlSite));
        *(int*)(site + 240) = GCHandle.ToIntPtr(GCHandle.Alloc(new CWinFormsEventsHelper { m_pControl = control })).ToInt32();
        *(HWND__**)((byte*)p0 + 32L) = Hwnd(control);
        *(CWinFormsControlSite**)((byte*)p0 + 108L) = (CWinFormsControlSite*)site;
        return 1;
    }

    /// <summary>CWinFormsControl&lt;T&gt;::CreateManagedControl, for every T.</summary>
    internal static unsafe int CreateManagedControl(CWnd* e, Type pType, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        CControlCreationInfoEx info;
        wa((CControlCreationInfo*)&info);
        *(int*)((byte*)&info + 4L) = GCHandle.ToIntPtr(GCHandle.Alloc(pType)).ToInt32();
        tagPOINT point = new tagPOINT { x = rect->left, y = rect->top };
        tagSIZE size = new tagSIZE { cx = rect->right - rect->left, cy = rect->bottom - rect->top };
        int result = vu(e, (CControlCreationInfo*)&info, dwStyle, &point, &size, pParentWnd, (uint)nID);
        pr(&info);
        return result;
    }

    internal static unsafe int rs(au* e, Type pType, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl((CWnd*)e, pType, dwStyle, rect, pParentWnd, nID);
    }

    internal static unsafe int tk(aw* e, Type pType, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
    {
        return CreateManagedControl((CWnd*)e, pType, dwStyle, rect, pParentWnd, nID);
    }

    /// <summary>GetDlgCtrlID: the id the window was created with, 0 for one made otherwise.</summary>
    internal static unsafe partial int xe(CWnd* p0)
    {
        controlIds.TryGetValue(Window(*(HWND__**)((byte*)p0 + 32L)), out int id);
        return id;
    }

    internal static unsafe partial HWND__* GetParent(HWND__* p0)
    {
        return Hwnd(Window(p0).Parent);
    }

    internal static unsafe partial int SendMessageA(HWND__* p0, uint p1, uint p2, int p3)
    {
        return Window(p0) is IWindowProc window ? window.WindowProc(p1, p2, p3) : 0;
    }

    /// <summary>CDialog's constructor.</summary>
    internal static unsafe partial CDialog* wn(CDialog* p0)
    {
        vv((CWnd*)p0);
        return p0;
    }

    /// <summary>
    /// CDialog::Create: makes the dialog's window (a Form), calls the set-up at [0] of its vtable, then shows it
    /// owned by the parent's form. F1 goes to the WM_HELP handler in the message map that [1] returns.
    /// </summary>
    internal static unsafe partial int pi(CDialog* p0, sbyte* p1, CWnd* p2)
    {
        Form dialog = new Form();
        *(HWND__**)((byte*)p0 + 32L) = Hwnd(dialog);
        void** vtable = *(void***)p0;
        dialog.KeyPreview = true;
        dialog.KeyDown += (sender, e) =>
        {
            if (e.KeyCode != Keys.F1)
                return;
            AFX_MSGMAP* map = ((delegate*<CDialog*, AFX_MSGMAP*>)vtable[1])(p0);
            for (AFX_MSGMAP_ENTRY* entry = map->lpEntries; entry->nMessage != 0; entry++)
                if (entry->nMessage == WM_HELP)
                    e.Handled = ((delegate*<CDialog*, tagHELPINFO*, int>)entry->pfn)(p0, null) != 0;
        };
        ((delegate*<CDialog*, void>)vtable[0])(p0);
        dialog.Show(p2 == null ? null : Window(*(HWND__**)((byte*)p2 + 32L))?.FindForm());
        return 1;
    }
}
