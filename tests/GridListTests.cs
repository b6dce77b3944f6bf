/*
 * Tests GridListCtrl, GridControl and Localizer. The List helper builds a list with typed columns
 * Key int, Name string, Size double and Count short, makes Key the primary key and adds items 10,
 * 20 and 30 named item10 to item30. The tests then drive typed cell values, key lookup, deletion
 * and its events, selection and width through that list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataLib;
using Xunit;

public class GridListTests
{
    static GridListCtrl List(out Form form)
    {
        var list = new GridListCtrl { Dock = DockStyle.Fill };
        form = Ui.Show(list);
        // AddColumn returns the new column's index, 0 for the first.
        Assert.Equal(0, list.AddColumn("Key", typeof(int)));
        list.AddColumn("Name", typeof(string));
        list.AddColumn("Size", typeof(double));
        list.AddColumn("Count", typeof(short));
        list.SetPrimaryKeyColumn(0);
        foreach (var key in new[] { 10, 20, 30 })
            list.SetItem(list.AddItem(key), 1, "item" + key);
        return list;
    }

    [Fact]
    public void KeyedItemsAreSetClearedFoundAndDeleted()
    {
        var list = List(out var form);
        using (form)
        {
            Assert.Equal(4, list.ColumnCount);
            Assert.Equal(typeof(double), list.dataGridView.Columns[2].ValueType);
            Assert.False(list.dataGridView.Columns[0].Visible);
            Assert.Equal(3, list.Count);

            list.SetItem(1, 2, 2.5);
            list.SetItem(1, 3, (short)4);
            Assert.True(list.Contains(2, 2.5));
            Assert.True(list.Contains(3, (short)4));
            Assert.True(list.Contains(1, "item30"));
            Assert.False(list.Contains(1, "item40"));
            // Contains compares in the column's type: an int 4 against the short column throws
            // instead of matching (short)4.
            Assert.Throws<InvalidCastException>(() => list.Contains(3, 4));
            list.ClearItem(1, 2);
            Assert.False(list.Contains(2, 2.5));
            // ClearItem leaves DBNull, not null.
            Assert.Equal(DBNull.Value, list.dataGridView.Rows[1].Cells[2].Value);

            Assert.Equal(2, list.FindItem(30));
            Assert.Equal(-1, list.FindItem(40));
            // A duplicate key is refused through the table's unique key with ConstraintException.
            Assert.Throws<System.Data.ConstraintException>(() => list.AddItem(20));

            var events = new List<string>();
            list.RowDeleting += (s, e) => events.Add("deleting " + e.Row[0]);
            list.RowDeleted += (s, e) => events.Add("deleted");
            Assert.True(list.DeleteItem(10));
            Assert.False(list.DeleteItem(10));
            // Deletes made through DeleteItem raise neither event; key 30 moves from index 2 to 1.
            Assert.Empty(events);
            Assert.Equal(1, list.FindItem(30));

            // A row deleted elsewhere in the bound table is reported.
            list.dataGridView.Table.Rows[0].Delete();
            // Row 0 is now key 20, so the handler sees 20 before the deleted event.
            Assert.Equal(new[] { "deleting 20", "deleted" }, events);

            list.DeleteAllItems();
            Assert.Equal(0, list.Count);
            // DeleteAllItems adds no events; the count stays at 2.
            Assert.Equal(2, events.Count);
        }
    }

    [Fact]
    public void SelectionAndWidthFollowTheGrid()
    {
        var list = List(out var form);
        using (form)
        {
            list.dataGridView.ClearSelection();
            Assert.Equal(0, list.GetSelectedIndices(out var none));
            // With nothing selected the out array is null, not empty.
            Assert.Null(none);
            list.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            list.dataGridView.Rows[0].Selected = true;
            list.dataGridView.Rows[2].Selected = true;
            Assert.Equal(2, list.GetSelectedIndices(out var indices));
            // Selection order is not fixed, so the indices are sorted before comparing.
            Assert.Equal(new[] { 0, 2 }, indices.OrderBy(i => i));

            var columns = list.dataGridView.Columns.Cast<DataGridViewColumn>();
            // IntegralWidth sums every column but the hidden key column 0, which is why it is
            // smaller than the full sum.
            Assert.Equal(columns.Skip(1).Sum(c => c.Width), list.IntegralWidth);
            Assert.True(list.IntegralWidth < columns.Sum(c => c.Width));
        }
    }

    [Fact]
    public void GridControlHasLoadCaseTemperatureAndMechanicalColumns()
    {
        using (var control = new GridControl())
        {
            var columns = control.dataGridView.Columns.Cast<DataGridViewColumn>().ToArray();
            Assert.Equal(new[] { "LC", "Temp", "Mech" }, columns.Select(c => c.Name));
            // LC is read-only while Temp and Mech offer their choices through combo box columns.
            Assert.True(columns[0].ReadOnly);
            Assert.IsType<DataGridViewComboBoxColumn>(columns[1]);
            Assert.IsType<DataGridViewComboBoxColumn>(columns[2]);
        }
    }

    [Fact]
    public void LocalizerSwitchesTheThreadCulture()
    {
        var saved = Thread.CurrentThread.CurrentCulture;
        try
        {
            // The LCID setter moves both the thread culture and the UI culture; 1049 lands on
            // ru-RU.
            Localizer.LCID = 1049;
            Assert.Equal("ru-RU", Thread.CurrentThread.CurrentCulture.Name);
            Assert.Equal("ru-RU", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal(1049, Localizer.LCID);
        }
        finally
        {
            // Restoring in finally keeps later tests on this thread from running under ru-RU.
            Localizer.LCID = saved.LCID;
        }
    }
}
