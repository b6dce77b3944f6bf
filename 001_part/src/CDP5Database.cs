using System.Runtime.InteropServices;

/// <summary>Holds a DataLib.DP5Database in the gcroot at +4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDP5Database
{
}

internal partial class Module1
{
    /// <summary>Opens the database file; 1 when it is a DP5 database.</summary>
    internal static unsafe int Open(CDP5Database* e, sbyte* strFilePath, int ReadOnly)
    {
        return oz((m*)((byte*)e + 4L)).Open(new string(strFilePath), ReadOnly != 0) ? 1 : 0;
    }
}
