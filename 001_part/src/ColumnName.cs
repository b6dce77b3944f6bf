/// <summary>The columns of CGridControl's grid, in order.</summary>
internal enum ColumnName
{
    LC,
    Temp,
    Mech
}
