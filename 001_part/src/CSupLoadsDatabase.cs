using System.Runtime.InteropServices;

/// <summary>A CDP5Database, then at +8 a gcroot to the table last found by qr.</summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CSupLoadsDatabase
{
}

internal partial class Module1
{
    internal static unsafe CSupLoadsDatabase* qa(CSupLoadsDatabase* e)
    {
        ox(ov((m*)((byte*)e + 4L)), new DataLib.DP5Database());
        qw((n*)((byte*)e + 8L));
        return e;
    }
}
