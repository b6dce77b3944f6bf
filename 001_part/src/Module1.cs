using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using msclr.delegate_map.@internal;

internal partial class Module1
{
	/// <summary>
	/// The [FixedAddressValueType] statics in this class stay at one address for the life of the
	/// app domain, so native code can hold pointers to them across garbage collections.
	/// </summary>
	[FixedAddressValueType]
	internal static a.ai dx;

	[FixedAddressValueType]
	internal static a.ai eb;

	/// <summary>
	/// uw sets this to 1 with Interlocked.Exchange, so its shutdown body runs at most once until ug
	/// puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int mj;

	[FixedAddressValueType]
	internal static b.Progress.State mm;

	[FixedAddressValueType]
	internal static bool mo;

	[FixedAddressValueType]
	internal static b.Progress.State mr;

	/// <summary>
	/// uw does nothing while this is 0; uf resets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int mt;

	[FixedAddressValueType]
	internal static b.Progress.State mw;

	[FixedAddressValueType]
	internal static b.Progress.State mz;

	/// <summary>
	/// Capacity of the app-domain exit table, counted in entries rather than bytes;
	/// _initatexit_app_domain sets it to 32 to match a 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Held in encoded form (EncodePointer) and must be passed through DecodePointer before use; it
	/// equals the end pointer while the table is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value that ve turns back into a boxed GCHandle; null means no handle is held,
	/// and vf clears it before calling vg.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* no;

	/// <summary>
	/// Count of vk calls not yet matched by vl; vl calls vi when it drops back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int np;

	/// <summary>
	/// Pointers kept in the exit tables are stored in encoded form, so every read goes through
	/// DecodePointer and every write through EncodePointer.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static unsafe extern void* DecodePointer(void* Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static unsafe extern void* EncodePointer(void* Ptr);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int pi(CDialog* p0, sbyte* p1, CWnd* p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int EnableWindow(HWND__* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int vu(CWnd* p0, CControlCreationInfo* p1, uint p2, tagPOINT* p3, tagSIZE* p4, CWnd* p5, uint p6);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxmEnsureManagedInitialization();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CopyRect(tagRECT* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial CWnd* vv(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void* @new(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool vw(ATL.al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void vx(CWnd* p0, ATL.k* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int vy(CDialog* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void vz(CDialog* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int MapDialogRect(HWND__* p0, tagRECT* p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial CControlCreationInfo* wa(CControlCreationInfo* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxMessageBox(uint p0, uint p1, uint p2);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial HWND__* AfxHtmlHelp(HWND__* p0, sbyte* p1, uint p2, uint p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wb(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wc(CCmdTarget* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int AfxMessageBox(sbyte* p0, uint p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void we(CCmdTarget* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial AFX_MODULE_STATE* AfxGetModuleState();

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial ATL.k* wf(ATL.k* p0, ATL.k* p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CWnd* wg(CWnd* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wh(CDataExchange* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wi(ATL.al* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial ATL.k* wf(ATL.k* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CRuntimeClass* wj();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wk(CWnd* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial ATL.k* wl(ATL.k* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wm(CDialog* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial CDialog* wn(CDialog* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wo(void* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void delete(void* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static partial void AfxThrowInvalidArgException();

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial sbyte* wp(ATL.al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wq(ATL.k* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial ATL.aq* wr(ATL.aq* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.at* ws(ATL.at* p0, ATL.IAtlStringMgr* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.k* wf(ATL.k* p0, char* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.al* wt(ATL.al* p0, ATL.IAtlStringMgr* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.IAtlStringMgr* AfxGetStringManager();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wu(ATL.at* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void wv(ATL.aq* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial void ww(ATL.al* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial char* wx(ATL.at* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial sbyte* wy(ATL.al* p0, int p1);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int wz(ATL.at* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static partial int SetThreadLocale(uint p0);

	[SuppressUnmanagedCodeSecurity]
	internal static partial ushort SetThreadUILanguage(ushort p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void xa(ATL.al* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.k* wl(ATL.k* p0, ATL.k* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void xb(CStringArray* p0, int p1, int p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CRuntimeClass* xc();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CWnd* xd(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial HWND__* GetParent(HWND__* p0);

	[SuppressUnmanagedCodeSecurity]
	internal static unsafe partial int xe(CWnd* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalFree(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* xg(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Copies a null-terminated byte string from native memory into a new managed string.
	/// </summary>
	internal static unsafe string str_cast(sbyte* csz)
	{
		return new string(csz);
	}

	internal static unsafe void nu(j* e)
	{
		wk((CWnd*)e);
	}

	internal static unsafe CRuntimeClass* nv()
	{
		return wj();
	}

	/// <summary>
	/// Always returns null, whatever dialog is passed.
	/// </summary>
	internal static unsafe string ny(CDataDialog* e)
	{
		return null;
	}

	/// <summary>
	/// The table name is read from the string object at offset 172 of the dialog, the same slot
	/// that oe writes. Each ']' is doubled so the name stays inside its brackets: "a]b" becomes
	/// "SELECT * FROM [a]]b]".
	/// </summary>
	internal static unsafe string nz(CDataDialog* e)
	{
		string tableName = new string(wp((ATL.al*)((byte*)e + 172L)));
		return string.Format("SELECT * FROM [{0}]", tableName.Replace("]", "]]"));
	}

	/// <summary>
	/// Copies the managed database from the handle at offset 4 of pDatabase into the dialog's
	/// handle at offset 296, then sets bit 0 of the flag word at offset 168 without touching the
	/// other bits.
	/// </summary>
	internal static unsafe void oc(CDataDialog* e, CDP5Database* pDatabase)
	{
		ox((m*)((byte*)e + 296L), oy((m*)((byte*)pDatabase + 4L)));
		*(int*)((byte*)e + 168L) |= 1;
	}

	/// <summary>
	/// Copies the dialog's stored table name (offset 172) and label (offset 176) out to the
	/// caller's strings; oe fills the same two slots.
	/// </summary>
	internal static unsafe void od(CDataDialog* e, ATL.k* strTableName, ATL.k* strLabel)
	{
		wf(strTableName, (ATL.k*)((byte*)e + 172L));
		wf(strLabel, (ATL.k*)((byte*)e + 176L));
	}

	/// <summary>
	/// Stores the given table name and label into the slots at offsets 172 and 176, which nz and od
	/// later read.
	/// </summary>
	internal static unsafe void oe(CDataDialog* e, sbyte* pTableName, sbyte* pLabel)
	{
		wf((ATL.k*)((byte*)e + 172L), pTableName);
		wf((ATL.k*)((byte*)e + 176L), pLabel);
	}

	internal static unsafe AFX_MSGMAP* of(CDataDialog* e)
	{
		return og();
	}

	/// <summary>
	/// Help requests are handed to oh, and 1 is always returned to report the request as handled.
	/// </summary>
	internal static unsafe int oi(CDataDialog* e, tagHELPINFO* A_0)
	{
		oh(e);
		return 1;
	}

	internal static unsafe void oq(CSupLoadsDialog* e)
	{
		oa((CDataDialog*)e);
	}

	/// <summary>
	/// Bracketed column list in a fixed order; bracketing keeps names that contain spaces, such as
	/// "Data Type", usable in a query.
	/// </summary>
	internal static unsafe string ot(CSupLoadsDialog* e)
	{
		return "[Label], [D], [Mater], [Temp], [Design], [Data Type], [Sup Type], [Note]";
	}

	/// <summary>
	/// The first four bytes of e hold a GCHandle value as an int; the handle's target is returned
	/// as a string, or null if the handle has no target.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string ou(l* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (string)gcHandle.Target;
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores its value in the first four bytes of e. Every
	/// other accessor for this slot relies on it, so it must run before ox, oy or ow.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe m* ov(m* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. Any later access through oy, oz or ox would then
	/// rebuild a handle from 0, so this call must be the last one.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ow(m* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	/// <summary>
	/// Replaces the handle's target in place, so the stored int value does not change.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe m* ox(m* e, DataLib.DP5Database t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	/// <summary>
	/// oy and oz read the same slot the same way and return the wrapped database, or null if none
	/// has been set.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe DataLib.DP5Database oy(m* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataLib.DP5Database)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DataLib.DP5Database oz(m* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataLib.DP5Database)gcHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe q* pa(q* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void pb(q* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe q* pc(q* e, DataLib.DataGridView t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	[SecuritySafeCritical]
	internal static unsafe DataLib.DataGridView pd(q* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataLib.DataGridView)gcHandle.Target;
	}

	/// <summary>
	/// The numeric template ID is narrowed to 16 bits and passed as a pointer value to the string
	/// overload. For example, 0x12345 is passed as 0x2345.
	/// </summary>
	internal static unsafe int pi(CDialog* e, uint nIDTemplate, CWnd* pParentWnd)
	{
		return pi(e, (sbyte*)(ushort)nIDTemplate, pParentWnd);
	}

	/// <summary>
	/// The window handle is read from offset 32 of the CWnd; pj passes 1 to enable the window and
	/// pk passes 0 to disable it.
	/// </summary>
	internal static unsafe void pj(CWnd* e)
	{
		EnableWindow(*(HWND__**)((byte*)e + 32L), 1);
	}

	internal static unsafe void pk(CWnd* e)
	{
		EnableWindow(*(HWND__**)((byte*)e + 32L), 0);
	}

	internal static unsafe void pl(CObject* e, CDumpContext* dc)
	{
	}

	internal static unsafe void pm(CObject* e)
	{
	}

	internal static unsafe void pn(CObject* e, CArchive* ar)
	{
	}

	[SecuritySafeCritical]
	internal static unsafe CWinFormsEventsHelper po(aj* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (CWinFormsEventsHelper)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CWinFormsEventsHelper pp(aj* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (CWinFormsEventsHelper)gcHandle.Target;
	}

	/// <summary>
	/// The helper site sits at offset 240 of the control site, and the hosted control comes from
	/// its handle. If the helper or the control is null, AfxThrowInvalidArgException is raised
	/// instead of returning.
	/// </summary>
	internal static unsafe global::System.Windows.Forms.Control pq(CWinFormsControlSite* e)
	{
		CWinFormsControlSite* helperSite = (CWinFormsControlSite*)((byte*)e + 240L);
		global::System.Windows.Forms.Control control = po((aj*)helperSite).m_pControl;
		if (pp((aj*)helperSite) == null || control == null)
		{
			AfxThrowInvalidArgException();
		}
		return control;
	}

	/// <summary>
	/// Frees the GCHandle whose value is stored at offset 4 and zeroes that slot.
	/// </summary>
	internal static unsafe void pr(CControlCreationInfoEx* e)
	{
		GCHandle val = (GCHandle)(IntPtr)(*(int*)((byte*)e + 4L));
		val.Free();
		*(int*)((byte*)e + 4L) = 0;
	}

	/// <summary>
	/// The application object pointer is read from offset 4 of the current module state.
	/// </summary>
	internal static unsafe CWinApp* AfxGetApp()
	{
		return *(CWinApp**)((byte*)AfxGetModuleState() + 4L);
	}

	internal static unsafe void pt(CWnd* e, CDataExchange* pDX)
	{
	}

	internal static unsafe void pu(void* p)
	{
		delete(p);
	}

	/// <summary>
	/// The same language ID goes to the thread UI language, the thread locale and
	/// DataLib.Localizer.LCID, so native and managed text use one language.
	/// </summary>
	internal static void dp5_SetModuleLocale(ushort langID)
	{
		SetThreadUILanguage(langID);
		SetThreadLocale(langID);
		DataLib.Localizer.LCID = langID;
	}

	/// <summary>
	/// One extra slot is counted for the terminator: a 3-character string requests a 4-byte buffer.
	/// Passing -1 as the source length converts up to and including the null. The conversion uses
	/// code page 1251 with no flags and no default character.
	/// </summary>
	internal static unsafe void WideStringToMultiByteString(ATL.aq* strW, ATL.k* strM)
	{
		int length = wz((ATL.at*)strW) + 1;
		WideCharToMultiByte(1251u, 0u, wx((ATL.at*)strW), -1, wy((ATL.al*)strM, length), length, null, null);
		ww((ATL.al*)strM, -1);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void px(l* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	internal static unsafe CRuntimeClass* qd()
	{
		return xc();
	}

	/// <summary>
	/// Returns 1 if the wrapped database (handle at offset 4) reports IsOpen, otherwise 0.
	/// </summary>
	internal static unsafe int qi(CDP5Database* e)
	{
		return oz((m*)((byte*)e + 4L)).IsOpen ? 1 : 0;
	}

	internal static unsafe void qj(CDP5Database* e)
	{
		oz((m*)((byte*)e + 4L)).Close();
	}

	/// <summary>
	/// Looks up the table by name and returns 0 if it is not found. Otherwise it fills the table
	/// from the database and returns its row count, so an existing but empty table also yields 0.
	/// </summary>
	internal static unsafe int qk(CDP5Database* e, sbyte* TableName)
	{
		string name = new string(TableName);
		CDP5Database* database = (CDP5Database*)((byte*)e + 4L);
		DataTable table = oz((m*)database).GetTable(name);
		if (table == null)
		{
			return 0;
		}
		oz((m*)database).Fill(table);
		return table.Rows.Count;
	}

	internal static unsafe CSupLoadsDatabase* qn()
	{
		CSupLoadsDatabase* ptr = (CSupLoadsDatabase*)@new(12u);
		bool constructed = false;
		CSupLoadsDatabase* result;
		try
		{
			if (ptr != null)
			{
				result = qa(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Reached only when qa threw: the raw allocation is freed so it cannot leak.
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&pu), (void*)ptr);
			}
		}
		return result;
	}

	/// <summary>
	/// The DataTable handle at offset 8 works as a one-entry cache. If it already holds a table
	/// with this exact name, 1 is returned without another lookup.
	/// </summary>
	internal static unsafe int qr(CSupLoadsDatabase* e, sbyte* cszTableName)
	{
		string name = new string(cszTableName);
		CSupLoadsDatabase* table = (CSupLoadsDatabase*)((byte*)e + 8L);
		if (qz((n*)table) != null && ra((n*)table).TableName == name)
		{
			return 1;
		}
		// The cache is overwritten with the lookup result, so a failed lookup leaves it null and
		// the function returns 0.
		qy((n*)table, oz((m*)((byte*)e + 4L)).GetTable(name));
		if (qz((n*)table) != null)
		{
			return 1;
		}
		return 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe n* qw(n* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void qx(n* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe n* qy(n* e, DataTable t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	[SecuritySafeCritical]
	internal static unsafe DataTable qz(n* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataTable)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DataTable ra(n* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataTable)gcHandle.Target;
	}

	internal static unsafe void rb(CObject* e)
	{
	}

	internal static unsafe void re(au* e)
	{
		wk((CWnd*)e);
	}

	/// <summary>
	/// Creates the hosted DataLib.DataGridView through rs and returns 0 if that fails. It then
	/// reads the control from the site pointer at offset 108 and configures it as a grid that
	/// cannot be edited row-wise, with single selection and a filled dock.
	/// </summary>
	internal static unsafe int rg(CGridControl* e, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		if (rs((au*)e, typeof(DataLib.DataGridView), 1342242816u, rect, pParentWnd, nID) == 0)
		{
			return 0;
		}
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		DataLib.DataGridView grid = null;
		if (ptr != null)
		{
			grid = (DataLib.DataGridView)pq(ptr);
		}
		((DataGridView)grid).AllowUserToAddRows = false;
		((DataGridView)grid).AllowUserToDeleteRows = false;
		((DataGridView)grid).MultiSelect = false;
		((Control)grid).Name = "dataGridView";
		((DataGridView)grid).RowHeadersVisible = false;
		((Control)grid).TabIndex = 0;
		((Control)grid).Dock = DockStyle.Fill;
		((DataGridView)grid).StandardTab = false;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		Color controlColor = SystemColors.Control;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.BackColor = controlColor;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
		Color windowText = SystemColors.WindowText;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.ForeColor = windowText;
		Color highlight = SystemColors.Highlight;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.SelectionBackColor = highlight;
		Color highlightText = SystemColors.HighlightText;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.SelectionForeColor = highlightText;
		((DataGridView)grid).ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
		((DataGridView)grid).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		// The columns are added in the order LC, Temp, Mech, so index 0 is the read-only text
		// column and indices 1 and 2 are the combo-box columns that rl fills.
		DataGridViewTextBoxColumn loadCaseColumn = new DataGridViewTextBoxColumn();
		DataGridViewComboBoxColumn tempColumn = new DataGridViewComboBoxColumn();
		DataGridViewComboBoxColumn mechColumn = new DataGridViewComboBoxColumn();
		// DisplayStyle Nothing draws the combo cells without a drop-down button.
		tempColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
		mechColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
		// Header text and column name both come from the ColumnName enum's ToString.
		loadCaseColumn.HeaderText = ColumnName.LC.ToString();
		loadCaseColumn.Name = ColumnName.LC.ToString();
		((DataGridViewColumn)loadCaseColumn).ReadOnly = true;
		tempColumn.HeaderText = ColumnName.Temp.ToString();
		tempColumn.Name = ColumnName.Temp.ToString();
		// Sorted combo lists keep items added through rl in sorted order, not in the order they
		// were added.
		tempColumn.Sorted = true;
		mechColumn.HeaderText = ColumnName.Mech.ToString();
		mechColumn.Name = ColumnName.Mech.ToString();
		mechColumn.Sorted = true;
		((DataGridView)grid).Columns.Add(loadCaseColumn);
		((DataGridView)grid).Columns.Add(tempColumn);
		((DataGridView)grid).Columns.Add(mechColumn);
		// 1 means the control was created and set up.
		return 1;
	}

	internal static unsafe void rh(CGridControl* e, int nCount)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataGridView)control).RowCount = nCount;
	}

	/// <summary>
	/// Appends one row and fills every column from consecutive string objects starting at
	/// pCellText. The caller must supply at least ColumnCount strings, 3 with rg's layout. Returns
	/// the new row's index.
	/// </summary>
	internal static unsafe int ri(CGridControl* e, ATL.k* pCellText)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		DataLib.DataGridView grid = null;
		if (ptr != null)
		{
			grid = (DataLib.DataGridView)pq(ptr);
		}
		// Rows.Add returns the index of the added row, which is both used here and returned.
		int num = ((DataGridView)grid).Rows.Add();
		DataGridViewRow row = ((DataGridView)grid).Rows[num];
		for (int i = 0; i < ((DataGridView)grid).ColumnCount; i++)
		{
			string text = new string(wp((ATL.al*)pCellText));
			row.Cells[i].Value = text;
			// Moves to the next string object in the caller's array, 4 bytes further on.
			pCellText = (ATL.k*)((byte*)pCellText + 4L);
		}
		return num;
	}

	internal static unsafe int rk(CGridControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataGridView)control).RowCount;
	}

	/// <summary>
	/// Adds text to the drop-down list of combo column nColumn and returns its item index. With
	/// rg's layout only columns 1 and 2 qualify; column 0 fails the cast to
	/// DataGridViewComboBoxColumn.
	/// </summary>
	internal static unsafe int rl(CGridControl* e, int nColumn, sbyte* pItemText)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)((DataGridView)control).Columns[nColumn];
		string text = new string(pItemText);
		return column.Items.Add(text);
	}

	internal static unsafe void rm(CGridControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataGridView)control).Rows.Clear();
	}

	/// <summary>
	/// Sorts the grid by column nCol in the direction chosen by bAscending.
	/// </summary>
	internal static unsafe void rn(CGridControl* e, int nCol, int bAscending)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		// Nonzero bAscending maps to 0, which is ListSortDirection.Ascending, and 0 maps to 1,
		// which is Descending.
		int num = ((bAscending == 0) ? 1 : 0);
		ListSortDirection direction = (ListSortDirection)num;
		((DataGridView)control).Sort(((DataGridView)control).Columns[nCol], direction);
	}

	internal static unsafe void ro(CGridControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataGridView)control).EndEdit();
	}

	internal static unsafe void rp(CGridControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataGridView)control).CancelEdit();
	}

	/// <summary>
	/// Moves the grid's current cell. Valid indexes select that cell and return 1. An index past
	/// the row or column count returns 0 and changes nothing.
	/// </summary>
	internal static unsafe int rq(CGridControl* e, int Row, int Col)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		DataLib.DataGridView grid = null;
		if (ptr != null)
		{
			grid = (DataLib.DataGridView)pq(ptr);
		}
		DataGridViewCell cell = null;
		// If either index is negative, cell stays null, so the current cell is cleared and 1 is
		// still returned. For example, Row = -1 removes the selection.
		if (0 <= Row && 0 <= Col)
		{
			if (((DataGridView)grid).RowCount > Row && ((DataGridView)grid).ColumnCount > Col)
			{
				cell = ((DataGridView)grid).Rows[Row].Cells[Col];
			}
			else
			{
				return 0;
			}
		}
		((DataGridView)grid).CurrentCell = cell;
		return 1;
	}

	internal static unsafe void rw(aw* e)
	{
		wk((CWnd*)e);
	}

	/// <summary>
	/// Same allocate-then-construct pattern as qn, with a 128-byte block constructed by ru and
	/// released through pu if construction throws.
	/// </summary>
	internal static unsafe CGridListControl* ry()
	{
		CGridListControl* ptr = (CGridListControl*)@new(128u);
		bool constructed = false;
		CGridListControl* result;
		try
		{
			if (ptr != null)
			{
				result = ru(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&pu), (void*)ptr);
			}
		}
		return result;
	}

	/// <summary>
	/// Creates the hosted DataLib.GridListCtrl through tk, returning 0 on failure, then hooks three
	/// of its events to the native object. The site pointer at offset 108 is read again before each
	/// subscription.
	/// </summary>
	internal static unsafe int rz(CGridListControl* e, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		if (tk((aw*)e, 1342242816u, rect, pParentWnd, nID) == 0)
		{
			return 0;
		}
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		// The delegate map at offset 116 gives one shared proxy per native object, through sy, so
		// all three handlers call back into the same instance.
		ax* delegateMap = (ax*)((byte*)e + 116L);
		((DataLib.GridListCtrl)control).RowDeleting += sy(delegateMap, e).GridListCtrl_RowDelete;
		// RowDeleted and RowDeleting are both routed to GridListCtrl_RowDelete, so that handler
		// runs twice for each deleted row.
		ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).RowDeleted += sy(delegateMap, e).GridListCtrl_RowDelete;
		ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).CellDoubleClicked += sy(delegateMap, e).GridListCtrl_CellDoubleClicked;
		return 1;
	}

	/// <summary>
	/// Maps a type code to a column type by subtracting 3. For example, code 3 gives bool, 9 gives
	/// int and 18 gives string. Code 17 and any value outside 3 to 18 keep DBNull.
	/// </summary>
	internal static unsafe int sa(CGridListControl* e, sbyte* ColumnName, TYPECODE TypeCode)
	{
		Type columnType = typeof(DBNull);
		// Subtracting 3 makes the first handled code land on case 0; smaller codes give negative
		// cases and fall through unchanged.
		switch ((int)TypeCode - 3)
		{
		case 0:
			columnType = typeof(bool);
			break;
		case 1:
			columnType = typeof(char);
			break;
		case 2:
			columnType = typeof(sbyte);
			break;
		case 3:
			columnType = typeof(byte);
			break;
		case 4:
			columnType = typeof(short);
			break;
		case 5:
			columnType = typeof(ushort);
			break;
		case 6:
			columnType = typeof(int);
			break;
		case 7:
			columnType = typeof(uint);
			break;
		case 8:
			columnType = typeof(long);
			break;
		case 9:
			columnType = typeof(ulong);
			break;
		case 10:
			columnType = typeof(float);
			break;
		case 11:
			columnType = typeof(double);
			break;
		case 12:
			columnType = typeof(decimal);
			break;
		case 13:
			columnType = typeof(DateTime);
			break;
		// Code 17 keeps the DBNull default.
		case 14:
			break;
		case 15:
			columnType = typeof(string);
			break;
		}
		string text = new string(ColumnName);
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).AddColumn(text, columnType);
	}

	/// <summary>
	/// The int key is boxed and added as a new item; the grid's return value is passed back to the
	/// caller.
	/// </summary>
	internal static unsafe int sb(CGridListControl* e, int PrimaryKey)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		// Keys are boxed as int, so lookups through sn and sf must also pass int keys to match.
		return ((DataLib.GridListCtrl)control).AddItem((object)PrimaryKey);
	}

	internal static unsafe void sc(CGridListControl* e, int Item, int SubItem, sbyte* data)
	{
		string value = new string(data);
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetItem(Item, SubItem, (object)value);
	}

	internal static unsafe void sc(CGridListControl* e, int Item, int SubItem, int data)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetItem(Item, SubItem, (object)data);
	}

	internal static unsafe void sc(CGridListControl* e, int Item, int SubItem, double data)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetItem(Item, SubItem, (object)data);
	}

	internal static unsafe void sc(CGridListControl* e, int Item, int SubItem, [MarshalAs(UnmanagedType.U1)] bool data)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetItem(Item, SubItem, (object)data);
	}

	internal static unsafe void sd(CGridListControl* e, int nIndex)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetPrimaryKeyColumn(nIndex);
	}

	/// <summary>
	/// Returns 1 if the given column holds the boxed int value; the string overload below does the
	/// same for a converted string.
	/// </summary>
	internal static unsafe int se(CGridListControl* e, int ColumnIndex, int val)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).Contains(ColumnIndex, (object)val) ? 1 : 0;
	}

	internal static unsafe int se(CGridListControl* e, int ColumnIndex, sbyte* val)
	{
		string value = new string(val);
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).Contains(ColumnIndex, (object)value) ? 1 : 0;
	}

	/// <summary>
	/// The grid's bool result from deleting by key becomes 1 or 0.
	/// </summary>
	internal static unsafe int sf(CGridListControl* e, int PrimaryKey)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).DeleteItem((object)PrimaryKey) ? 1 : 0;
	}

	internal static unsafe void sg(CGridListControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).DeleteAllItems();
	}

	internal static unsafe void sh(CGridListControl* e, int Item)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).SetCurSel(Item);
	}

	internal static unsafe int sl(CGridListControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).Count;
	}

	internal static unsafe int sn(CGridListControl* e, int PrimaryKey)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).FindItem((object)PrimaryKey);
	}

	internal static unsafe void so(CGridListControl* e, int iItem, int iSubItem)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).ClearItem(iItem, iSubItem);
	}

	/// <summary>
	/// The native mode value is cast directly to DataGridViewAutoSizeColumnsMode, so its numbers
	/// must line up with that enum. sw applies a one-off resize with the same cast.
	/// </summary>
	internal static unsafe void sp(CGridListControl* e, AUTOSIZECOLUMNSMODE Mode)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).AutoSizeColumnMode = (DataGridViewAutoSizeColumnsMode)Mode;
	}

	/// <summary>
	/// Any nonzero Allow turns the option on; sr and ss apply the same rule to adding rows and to
	/// multi-select.
	/// </summary>
	internal static unsafe void sq(CGridListControl* e, int Allow)
	{
		bool allowUserToDeleteRows = Allow != 0;
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).AllowUserToDeleteRows = allowUserToDeleteRows;
	}

	internal static unsafe void sr(CGridListControl* e, int Allow)
	{
		bool allowUserToAddRows = Allow != 0;
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).AllowUserToAddRows = allowUserToAddRows;
	}

	internal static unsafe void ss(CGridListControl* e, int multiSelect)
	{
		bool isMultiSelect = multiSelect != 0;
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).MultiSelect = isMultiSelect;
	}

	/// <summary>
	/// Returns the index of the single selected row, or -1 in two cases: multi-select is on, or the
	/// number of selected rows is not exactly 1.
	/// </summary>
	internal static unsafe int st(CGridListControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		// With multi-select on, a single index cannot describe the selection, so -1 is returned
		// before any selection is read.
		if (((DataLib.GridListCtrl)control).MultiSelect)
		{
			return -1;
		}
		ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		DataLib.GridListCtrl gridList = null;
		if (ptr != null)
		{
			gridList = (DataLib.GridListCtrl)pq(ptr);
		}
		int[] array = null;
		// A count of 0, or of more than 1, returns -1; only one selected row reaches array[0].
		if (1 != gridList.GetSelectedIndices(out array))
		{
			return -1;
		}
		return array[0];
	}

	internal static unsafe void su(CGridListControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).ClearAllFilters();
	}

	internal static unsafe int sv(CGridListControl* e)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		return ((DataLib.GridListCtrl)control).IntegralWidth;
	}

	internal static unsafe void sw(CGridListControl* e, AUTOSIZECOLUMNSMODE Mode)
	{
		CWinFormsControlSite* ptr = *(CWinFormsControlSite**)((byte*)e + 108L);
		global::System.Windows.Forms.Control control = null;
		if (ptr != null)
		{
			control = pq(ptr);
		}
		((DataLib.GridListCtrl)control).AutoResizeColumns((DataGridViewAutoSizeColumnsMode)Mode);
	}

	/// <summary>
	/// Returns the proxy held in the handle at offset 4 of the map. It is created on first use for
	/// pNativeTarget and then reused, so repeated calls return the same instance.
	/// </summary>
	internal static unsafe CGridListControl.delegate_proxy_type sy(ax* e, CGridListControl* pNativeTarget)
	{
		ax* ptr = (ax*)((byte*)e + 4L);
		// A null target means no proxy has been stored yet.
		if (ti((az*)ptr) == null)
		{
			th((az*)ptr, new CGridListControl.delegate_proxy_type(pNativeTarget));
		}
		return ti((az*)ptr);
	}

	/// <summary>
	/// sz, ta, tb and tc/td allocate, free, set and read a DataRow handle, using the same four-byte
	/// slot scheme as ov, ow, ox and oy.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ay* sz(ay* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ta(ay* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ay* tb(ay* e, DataRow t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	[SecuritySafeCritical]
	internal static unsafe DataRow tc(ay* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataRow)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe DataRow td(ay* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (DataRow)gcHandle.Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe az* tf(az* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void tg(az* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Free();
		*(int*)e = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe az* th(az* e, CGridListControl.delegate_proxy_type t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	[SecuritySafeCritical]
	internal static unsafe CGridListControl.delegate_proxy_type ti(az* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (CGridListControl.delegate_proxy_type)gcHandle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe CGridListControl.delegate_proxy_type tj(az* e)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		return (CGridListControl.delegate_proxy_type)gcHandle.Target;
	}

	/// <summary>
	/// Fixes the hosted control type to DataLib.GridListCtrl and forwards to the general tk
	/// overload.
	/// </summary>
	internal static unsafe int tk(aw* e, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, int nID)
	{
		return tk(e, typeof(DataLib.GridListCtrl), dwStyle, rect, pParentWnd, nID);
	}

	/// <summary>
	/// Queues tp with _atexit_m so that it runs during module exit processing.
	/// </summary>
	internal static unsafe void to()
	{
		_atexit_m((delegate*<void>)(&tp));
	}

	/// <summary>
	/// If no DllMain reason was recorded (uint.MaxValue), the answer is true. Otherwise it is true
	/// only when the recorded reason is neither 0 nor 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ts()
	{
		bool reasonKnown = __native_dllmain_reason != uint.MaxValue;
		if (!reasonKnown)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Always throws; the exception carries both the exception that stopped loading and the one
	/// raised while cleaning up after it.
	/// </summary>
	internal static void tt(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void tu(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void tu(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	internal static void tv(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Builds a Guid from the 16-byte native layout: a 4-byte value, two 2-byte values, then eight
	/// single bytes read in order from offset 8 to 15.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid tw(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((byte*)guid + 4L), *(ushort*)((byte*)guid + 6L), *(byte*)((byte*)guid + 8L), *(byte*)((byte*)guid + 9L), *(byte*)((byte*)guid + 10L), *(byte*)((byte*)guid + 11L), *(byte*)((byte*)guid + 12L), *(byte*)((byte*)guid + 13L), *(byte*)((byte*)guid + 14L), *(byte*)((byte*)guid + 15L));
	}

	/// <summary>
	/// Always returns 0; the KeepAlive call on a constant has no effect on cookie.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int tz(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when one of two conditions holds: ua holds and nb is false, or ub holds, nd is false
	/// and native startup is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool uc()
	{
		return ua() && !nb || ub() && !nd && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ud()
	{
		return nc;
	}

	/// <summary>
	/// uf through ul each put one static back to its default: mt and mj to 0, mo to false, and the
	/// State fields to default.
	/// </summary>
	internal static void uf()
	{
		mt = 0;
	}

	internal static void ug()
	{
		mj = 0;
	}

	internal static void uh()
	{
		mo = false;
	}

	internal static void ui()
	{
		mw = default(b.Progress.State);
	}

	internal static void uj()
	{
		mr = default(b.Progress.State);
	}

	internal static void uk()
	{
		mz = default(b.Progress.State);
	}

	internal static void ul()
	{
		mm = default(b.Progress.State);
	}

	/// <summary>
	/// The failure message is stored before ue runs, so if ue throws, the message that va's handler
	/// reads describes this step.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void un(b.LanguageSupport* e)
	{
		vc((l*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ue();
	}

	/// <summary>
	/// Records the message for this step, then registers uw as a handler with ModuleUninitializer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void ur(b.LanguageSupport* e)
	{
		vc((l*)e, "The C++ module failed to load during registration for the unload events.\n");
		tv(uw);
	}

	[SecurityCritical]
	internal static void ut()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears nb. Only when nh is set does it also run _cexit, mark
	/// native startup uninitialized and clear nh; nd is cleared in every case.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int uu(void* cookie)
	{
		_exit_callback();
		nb = false;
		// nh guards the native teardown, so _cexit runs once until nh is set again.
		if (nh)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nh = false;
		}
		nd = false;
		return 0;
	}

	/// <summary>
	/// Unload handler. Acts only if mt is nonzero and this is the first call that swaps mj from 0
	/// to 1, so repeated unload events do nothing.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void uw(object source, EventArgs arguments)
	{
		if (mt != 0 && Interlocked.Exchange(ref mj, 1) == 0)
		{
			// The decrement of ne is taken before ut runs, and uv is called only by the caller
			// that brought ne to 0, after ut has finished.
			bool flag = Interlocked.Decrement(ref ne) == 0;
			ut();
			if (flag)
			{
				uv();
			}
		}
	}

	/// <summary>
	/// Undoes va's increment of ne in the same way as uw after a load failure. Any exception raised
	/// during this cleanup is wrapped together with the original one by tt.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void ux(b.LanguageSupport* e, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref ne) == 0;
			ut();
			if (flag)
			{
				uv();
			}
		}
		catch (Exception nestedException)
		{
			tt(innerException, nestedException);
		}
	}

	[SecurityCritical]
	internal static unsafe b.LanguageSupport* uy(b.LanguageSupport* e)
	{
		vb((l*)e);
		return e;
	}

	[SecurityCritical]
	internal static unsafe void uz(b.LanguageSupport* e)
	{
		px((l*)e);
	}

	/// <summary>
	/// The failure message is set first, then ne is incremented, then us runs. On any exception,
	/// the increment is undone only if it actually happened, and a ModuleLoadException carrying the
	/// stored message is thrown.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void va(b.LanguageSupport* e)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			vc((l*)e, "The C++ module failed to load.\n");
			// The increment sits in the finally block of an empty try inside a constrained region,
			// so it cannot be cut off halfway. flag then tells reliably whether ux must undo it.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ne);
				flag = true;
			}
			us(e);
		}
		catch (Exception arg)
		{
			if (flag)
			{
				ux(e, arg);
			}
			// ou reads the message most recently stored with vc, so the error names the step that
			// was running.
			tu(ou((l*)e), arg);
		}
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe l* vb(l* e)
	{
		IntPtr handle = (IntPtr)GCHandle.Alloc(null);
		*(int*)e = handle.ToInt32();
		return e;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe l* vc(l* e, string t)
	{
		IntPtr handle = new IntPtr(*(int*)e);
		GCHandle gcHandle = (GCHandle)handle;
		gcHandle.Target = t;
		return e;
	}

	/// <summary>
	/// Returns the stored handle as a boxed GCHandle, or null when no handle value is stored.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType ve()
	{
		if (no == null)
		{
			return null;
		}
		IntPtr handle = new IntPtr(no);
		return GCHandle.FromIntPtr(handle);
	}

	/// <summary>
	/// Clears the raw handle before vg runs with the new value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void vf(object value)
	{
		no = null;
		vg(value);
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool vj()
	{
		return vh() != null;
	}

	/// <summary>
	/// On first use the lock object is created and the counter restarted at 0; every call then adds
	/// one, so after the first vk np is 1.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void vk()
	{
		if (!vj())
		{
			// A fresh object becomes the lock target that vm and vn enter and exit.
			vf(new object());
			np = 0;
		}
		np++;
	}

	/// <summary>
	/// Each vl must match an earlier vk. When the count reaches 0, vi runs.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void vl()
	{
		np--;
		if (np == 0)
		{
			vi();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void vm()
	{
		Monitor.Enter(vh());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void vn()
	{
		Monitor.Exit(vh());
	}

	/// <summary>
	/// vo enters the lock and vp leaves it, but only when the lock exists; each returns whether it
	/// acted, so callers skip work when there is no lock.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool vo()
	{
		bool result = false;
		if (vj())
		{
			vm();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool vp()
	{
		bool result = false;
		if (vj())
		{
			vn();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Takes a reference and reports whether the lock now exists; the exit-table initializers use
	/// this as their gate.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool vq()
	{
		vk();
		return vj();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void vr()
	{
		vl();
	}

	/// <summary>
	/// Appends func to an exit table whose begin and end pointers are stored encoded and whose
	/// capacity is kept in entries. Returns 0 when func was stored. Returns -1 in three cases: func
	/// is null, no lock exists, or memory could not be grown.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		// All table updates happen while holding the lock from vo; the finally block releases it
		// through vp even on failure.
		if (vo())
		{
			try
			{
				try
				{
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
					// Bytes in use; shifting right by 2 turns this into the entry count that is
					// compared with the capacity.
					int used = (int)((byte*)end - (byte*)begin);
					// The table is full when capacity - 1 is less than the entry count. For
					// example, 32 slots with 32 entries used triggers growth.
					if (*__pexit_list_size - 1 < (uint)(used >> 2))
					{
						try
						{
							// Current size in bytes. The increase is that size again, capped at
							// 2048 bytes: 32 entries (128 bytes) grow to 256 bytes.
							uint size = *__pexit_list_size * 4;
							uint increment = size < 2048u ? size : 2048u;
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(size + increment)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + used);
							begin = (delegate*<void>*)grown.ToPointer();
							uint count = *__pexit_list_size;
							// The entry count grows by itself, capped at 512, matching the byte
							// growth: 32 becomes 64, and 600 becomes 1112 (4448 bytes).
							uint growth = 512u < count ? 512u : count;
							*__pexit_list_size = count + growth;
						}
						catch (OutOfMemoryException)
						{
							// Fallback when the larger reallocation runs out of memory: only 8
							// bytes, and 2 entries of capacity, are added. The end pointer is
							// rebased on the new block at the same offset.
							IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr((void*)begin), new IntPtr((int)(*__pexit_list_size * 4 + 8)));
							end = (delegate*<void>*)((byte*)grown.ToPointer() + ((byte*)end - (byte*)begin));
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size += 2;
						}
					}
					*end = func;
					// The end pointer moves past the newly stored entry before both pointers are
					// encoded and written back.
					end++;
					// Set only after the entry is stored, so an OutOfMemoryException from the
					// fallback leaves this null and the call returns -1.
					registered = func;
					*__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
					*__ponexitend_e = (delegate*<void>*)EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				// Always releases the lock taken by vo, whichever path left the try block.
				vp();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Once vq confirms the lock exists, allocates 128 bytes for 32 entries and stores matching
	/// encoded begin and end pointers, so the table starts empty. Returns 1 in that case and 0
	/// otherwise.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (vq() == flag)
		{
			// 128 bytes matches the capacity of 32 entries set just below.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			nm = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			nn = nm;
			nl = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup as _initatexit_m for the app-domain exit table, using the statics declared at the
	/// top of the class.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (vq() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		// Returns 1 even when the table was not created.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle vs()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer value is treated as a metadata token of this module and resolved to a method
	/// handle. Its native function pointer is returned as a callable pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> vt(delegate*<void*> methodToken)
	{
		IntPtr intPtr = vs().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)intPtr.ToPointer();
	}
}
