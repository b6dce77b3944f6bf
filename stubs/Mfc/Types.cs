// Stand-in for the MFC, ATL, Win32 and C++/CLI library types that Module1 names: native structs as blocks of
// the 32-bit sizes the code allocates or steps over, a managed reference (gcroot) as a 4-byte GCHandle slot.
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal struct HWND__ { }
internal struct tagRECT { public int left, top, right, bottom; }
internal struct tagPOINT { public int x, y; }
internal struct tagSIZE { public int cx, cy; }
internal struct tagHELPINFO { }
internal struct _GUID { }
internal struct _RTL_CRITICAL_SECTION { }

internal struct CObject { }
internal struct CCmdTarget { }
internal struct CDumpContext { }
internal struct CArchive { }
internal struct CRuntimeClass { }
internal struct CDataExchange { }
internal struct CStringArray { }
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CWnd { }
internal struct CDialog { }
internal unsafe struct CWinApp { public sbyte* m_pszHelpFilePath; }
internal struct AFX_MODULE_STATE { }
internal unsafe struct AFX_MSGMAP { public AFX_MSGMAP_ENTRY* lpEntries; }
internal unsafe struct AFX_MSGMAP_ENTRY { public uint nMessage; public void* pfn; }
internal struct CControlCreationInfo { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CControlCreationInfoEx { }
[StructLayout(LayoutKind.Sequential, Size = 244)]
internal struct CWinFormsControlSite { }

// CWinFormsControl<T>: a CWnd of 116 bytes with its site at +108.
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct j { }
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct au { }
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct aw { }

// gcroot<T>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct l { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct m { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct n { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct q { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ay { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct az { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct aj { }

namespace ATL
{
    // CStringT<char>, its CSimpleStringT base, and the wchar_t pair: a 4-byte slot (see Strings.cs).
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct k { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct al { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct aq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct at { }
    internal struct IAtlStringMgr { }
}

namespace Microsoft.VisualC.MFC
{
    /// <summary>Holds the Windows Forms control that a CWinFormsControlSite hosts.</summary>
    internal class CWinFormsEventsHelper
    {
        public Control m_pControl;
    }
}

namespace msclr.delegate_map.@internal
{
    // delegate_proxy_factory<T>: +0 its vtable, +4 a gcroot to the proxy.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ax { }
}
