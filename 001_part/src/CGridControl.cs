using System.Runtime.InteropServices;

/// <summary>Hosts a DataLib.DataGridView with LC, Temp and Mech columns: a CWinFormsControl (au).</summary>
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct CGridControl
{
}
