using System;
using System.Windows.Forms;

namespace DataLib
{
    //// GridList Cell Double Click Event
    public delegate void GridListCtrlCellDoubleClickEventHandler(object sender, GridListCtrlCellDoubleClickEventArgs e);

    //// GridList Row Change Event
    public delegate void GridListCtrlRowChangeEventHandler(object sender, GridListCtrlRowChangeEventArgs e);
}
