using System.Runtime.InteropServices;

/// <summary>A CDataDialog over the supports-loads table: its GetColumns (ot) names the eight columns shown.</summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
internal struct CSupLoadsDialog
{
}

internal partial class Module1
{
    static readonly unsafe void** CSupLoadsDialogVtable = Vtable((delegate*<CSupLoadsDialog*, void>)&oq, (delegate*<CDataDialog*, AFX_MSGMAP*>)&of, (delegate*<CSupLoadsDialog*, string>)&ot);

    internal static unsafe CSupLoadsDialog* CSupLoadsDialogCtor(CSupLoadsDialog* e)
    {
        CDataDialogCtor((CDataDialog*)e);
        *(void***)e = CSupLoadsDialogVtable;
        return e;
    }
}
