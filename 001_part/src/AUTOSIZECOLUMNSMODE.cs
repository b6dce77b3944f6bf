/// <summary>How CGridListControl sizes its columns, with the values of DataGridViewAutoSizeColumnsMode.</summary>
internal enum AUTOSIZECOLUMNSMODE
{
    None = 1,
    ColumnHeader = 2,
    AllCellsExceptHeader = 4,
    AllCells = 6,
    DisplayedCellsExceptHeader = 8,
    DisplayedCells = 10,
    Fill = 16
}
