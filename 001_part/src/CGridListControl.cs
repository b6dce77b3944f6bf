using System.Runtime.InteropServices;
using DataLib;

/// <summary>
/// Hosts a DataLib.GridListCtrl: a CWinFormsControl (aw), then at +116 the delegate map whose gcroot at +120
/// holds the proxy that brings the control's events to this object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal unsafe struct CGridListControl
{
    internal class delegate_proxy_type
    {
        private readonly CGridListControl* m_p_native_target;

        public delegate_proxy_type(CGridListControl* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }

        public void GridListCtrl_RowDelete(object sender, GridListCtrlRowChangeEventArgs e)
        {
            Module1.GridListCtrl_RowDelete(m_p_native_target, sender, e);
        }

        public void GridListCtrl_CellDoubleClicked(object sender, GridListCtrlCellDoubleClickEventArgs e)
        {
            Module1.GridListCtrl_CellDoubleClicked(m_p_native_target, sender, e);
        }
    }
}

internal partial class Module1
{
    internal const uint WM_USER = 0x0400;

    internal static unsafe CGridListControl* ru(CGridListControl* e)
    {
        vv((CWnd*)e);
        tf((az*)((byte*)e + 120L));
        return e;
    }

    /// <summary>Tells the parent window: WM_USER + 1, the control's id, the row's index in the list.</summary>
    internal static unsafe void GridListCtrl_RowDelete(CGridListControl* e, object sender, GridListCtrlRowChangeEventArgs args)
    {
        HWND__* hWnd = *(HWND__**)((byte*)e + 32L);
        SendMessageA(GetParent(hWnd), WM_USER + 1, (uint)xe((CWnd*)e), args.RowIndex);
    }

    /// <summary>Tells the parent window: WM_USER + 2, the control's id, the cell's row and column.</summary>
    internal static unsafe void GridListCtrl_CellDoubleClicked(CGridListControl* e, object sender, GridListCtrlCellDoubleClickEventArgs args)
    {
        HWND__* hWnd = *(HWND__**)((byte*)e + 32L);
        SendMessageA(GetParent(hWnd), WM_USER + 2, (uint)xe((CWnd*)e), (args.RowIndex & 0xFFFF) | (args.ColumnIndex << 16));
    }
}
