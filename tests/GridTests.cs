/*
 * Tests the header menu of ClickableGrid and the HeaderMenuStrip behind it. Clicking a header
 * gives a menu whose value list, condition submenu and OK button drive a row filter. Each filter
 * test checks the exact RowFilter text written to the table's DefaultView and how many of the
 * three Parts rows it leaves. Other tests cover sorting, clearing filters, row selection and cell
 * reads, DataLib.DataGridView painting and read-only toggling, and the list rules of
 * HeaderMenuStrip itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataLib;
using Xunit;

public class GridTests
{
    /// <summary>
    /// Rows bolt 5, nut 7 and washer 3 are the data every count below is traced against.
    /// </summary>
    static DataTable Parts()
    {
        var t = new DataTable("Parts");
        t.Columns.Add("Name", typeof(string));
        t.Columns.Add("Qty", typeof(int));
        t.Rows.Add("bolt", 5);
        t.Rows.Add("nut", 7);
        t.Rows.Add("washer", 3);
        return t;
    }

    static ClickableGrid Grid(out Form form)
    {
        var grid = new ClickableGrid { Dock = DockStyle.Fill };
        form = Ui.Show(grid);
        grid.Table = Parts();
        return grid;
    }

    /// <summary>
    /// These helpers reach menu items by position: item 6 hosts the value list, item 7 the panel
    /// with buttonOk, item 4 the condition submenu; reordering the menu breaks them all.
    /// </summary>
    static CheckedListBox List(HeaderMenuStrip menu) => (CheckedListBox)((ToolStripControlHost)menu.Items[6]).Control;

    static void PressOk(HeaderMenuStrip menu) => ((Button)((ToolStripControlHost)menu.Items[7]).Control.Controls["buttonOk"]).PerformClick();

    static ToolStripItem Condition(HeaderMenuStrip menu, int index) => ((ToolStripMenuItem)menu.Items[4]).DropDownItems[index];

    [Fact]
    public void CheckingValuesInHeaderMenuFiltersTheView()
    {
        var grid = Grid(out var form);
        using (form)
        {
            grid.ClickHeader(0);
            var menu = Ui.OpenMenu();
            // (Select All) leads, followed by each distinct value.
            Assert.Equal(new[] { "(Select All)", "bolt", "nut", "washer" }, List(menu).Items.Cast<object>().Select(o => o.ToString()));
            // Index 2 is nut, so OK leaves bolt and washer joined by OR.
            List(menu).SetItemChecked(2, false);
            PressOk(menu);
            Assert.Equal("([Name]='bolt' OR [Name]='washer')", grid.Table.DefaultView.RowFilter);
            Assert.Equal(2, grid.Table.DefaultView.Count);

            // Values hidden by this column's own filter are still listed, unchecked.
            grid.ClickHeader(0);
            var list = List(Ui.OpenMenu());
            // nut now follows the visible values, and only indices 1 and 2, bolt and washer, are
            // checked.
            Assert.Equal(new[] { "(Select All)", "bolt", "washer", "nut" }, list.Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal(new[] { 1, 2 }, list.CheckedIndices.Cast<int>());
        }
    }

    [Fact]
    public void CheckedDecimalsFilterUnderACommaCulture()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes decimals with a comma, which the filter text must not pick up.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        var table = new DataTable();
        table.Columns.Add("Size", typeof(double));
        foreach (var size in new[] { 2.5, 3.5, 1.5 })
            table.Rows.Add(size);
        var grid = new ClickableGrid { Dock = DockStyle.Fill };
        var form = Ui.Show(grid);
        try
        {
            grid.Table = table;
            grid.ClickHeader(0);
            var menu = Ui.OpenMenu();
            // Values keep row order, so index 3 is 1.5; the expected filter writes 2.5 and 3.5
            // with a point.
            List(menu).SetItemChecked(3, false);
            PressOk(menu);
            Assert.Equal("([Size]= 2.5  OR [Size]= 3.5 )", grid.Table.DefaultView.RowFilter);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            // With no using block, the form is disposed here alongside the culture reset.
            form.Dispose();
        }
    }

    [Fact]
    public void HandBuiltColumnsListTheirOwnValuesInHeaderMenu()
    {
        var table = Parts();
        // _ID takes ordinal 0 and the grid generates no columns, so table ordinal and grid column
        // no longer line up.
        table.Columns.Add("_ID", typeof(int)).SetOrdinal(0);
        var grid = new ClickableGrid { Dock = DockStyle.Fill, AutoGenerateColumns = false };
        using (Ui.Show(grid))
        {
            grid.Table = table;
            grid.ClickHeader(0);
            List(Ui.OpenMenu()).SetItemChecked(2, false);
            PressOk(Ui.OpenMenu());
            grid.ClickHeader(0);
            // Header 0 still lists Name values, with the filtered-out nut last, not the empty _ID
            // values.
            Assert.Equal(new[] { "(Select All)", "bolt", "washer", "nut" }, List(Ui.OpenMenu()).Items.Cast<object>().Select(o => o.ToString()));
        }
    }

    [Fact]
    public void ConditionFilterIsEnteredInFilterDialog()
    {
        var grid = Grid(out var form);
        using (form)
        {
            string label = null;
            grid.ClickHeader(0);
            // Input1 "b" under the begins-with condition becomes LIKE 'b*', which only bolt
            // matches.
            Ui.Answer<FilterDialog>(d => { label = d.Controls["m_Label1"].Text; d.Input1 = "b"; d.AcceptButton.PerformClick(); });
            Condition(Ui.OpenMenu(), 2).PerformClick();
            Assert.Equal("Name begins with", label);
            Assert.Equal("([Name]LIKE 'b*')", grid.Table.DefaultView.RowFilter);
            Assert.Equal(1, grid.Table.DefaultView.Count);
        }
    }

    [Fact]
    public void RangeFilterTakesBothNumbers()
    {
        var grid = Grid(out var form);
        using (form)
        {
            grid.ClickHeader(1);
            // On Qty, 4 and 7 form an inclusive range: bolt 5 and nut 7 pass, washer 3 does not.
            Ui.Answer<BetweenNumbersDlg>(d => { d.Input1 = "4"; d.Input2 = "7"; d.AcceptButton.PerformClick(); });
            Condition(Ui.OpenMenu(), 4).PerformClick();
            Assert.Equal("(4<=[Qty] AND [Qty]<=7)", grid.Table.DefaultView.RowFilter);
            Assert.Equal(2, grid.Table.DefaultView.Count);
        }
    }

    [Fact]
    public void InvalidConditionIsRefusedAndThePreviousFilterKept()
    {
        var grid = Grid(out var form);
        using (form)
        {
            string prompt = null;
            grid.ClickHeader(1);
            Ui.Answer<FilterDialog>(d =>
            {
                // The prompt is read from the private msgbox_text field of the runtime's
                // MessageBoxForm, which ties the test to that message box implementation.
                Ui.Answer<Form>(box => { prompt = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box); box.Close(); }, f => f.GetType().Name == "MessageBoxForm");
                // Qty holds integers, so "x y" is refused; a second FilterDialog is then expected
                // and cancelled, leaving the filter empty.
                d.Input1 = "x y";
                d.AcceptButton.PerformClick();
                Ui.Answer<FilterDialog>(again => again.CancelButton.PerformClick());
            });
            Condition(Ui.OpenMenu(), 0).PerformClick();
            Assert.Equal("Please enter a valid value.", prompt);
            Assert.Equal(string.Empty, grid.Table.DefaultView.RowFilter);
        }
    }

    [Fact]
    public void SortClearAndSelect()
    {
        var grid = Grid(out var form);
        using (form)
        {
            grid.ClickHeader(0);
            // Menu item 1 sorts descending, putting washer first.
            Ui.Click(Ui.OpenMenu(), 1);
            Assert.Equal("washer", grid.Rows[0].Cells[0].Value);
            Assert.Equal(SortOrder.Descending, grid.SortOrder);

            grid.ClickHeader(1);
            // Unchecking one of the three Qty values leaves two rows until ClearAllFilters.
            List(Ui.OpenMenu()).SetItemChecked(1, false);
            PressOk(Ui.OpenMenu());
            Assert.Equal(2, grid.Table.DefaultView.Count);
            grid.ClearAllFilters();
            Assert.Equal(3, grid.Table.DefaultView.Count);

            Assert.True(grid.SelectRow("nut", 0));
            Assert.Equal("7", grid.GetCurSel(1));
            Assert.False(grid.SelectRow("screw", 0));
            // An out-of-range column throws in SelectRow, while GetCurSel(2) below returns null
            // instead.
            Assert.Throws<ArgumentOutOfRangeException>(() => grid.SelectRow("nut", 2));
            // SelectRow by index makes row 2, washer, the one GetCurSel reads.
            Assert.True(grid.SelectRow(2));
            Assert.Equal("washer", grid.GetCurSel(0));
            Assert.Null(grid.GetCurSel(2));
        }
        // A grid with no table also answers null.
        Assert.Null(new DataLib.DataGridView().GetCurSel(0));
    }

    [Fact]
    public void GridWithRowHeadersPaintsReadsItsNewRowAndCanBeMadeEditable()
    {
        var grid = new DataLib.DataGridView { Dock = DockStyle.Fill };
        using (Ui.Show(grid))
        {
            grid.Table = Parts();
            // Drawing with row headers runs the paint path; the test only needs it not to throw.
            grid.DrawToBitmap(new Bitmap(300, 200), new Rectangle(0, 0, 300, 200));
            // The row for a new entry holds no values yet.
            Assert.True(grid.SelectRow(3));
            Assert.Null(grid.GetCurSel(0));
            grid.ReadOnly = true;
            // Switching back off must leave the grid editable.
            grid.ReadOnly = false;
            Assert.False(grid.ReadOnly);
        }
    }

    [Fact]
    public void HeaderMenuKeepsBlankLastAndHandsBackDBNull()
    {
        using (var menu = new HeaderMenuStrip(false))
        {
            menu.AddListBoxItem("a", true);
            // Each add returns the item's index: after (Select All) and a, DBNull lands at 2.
            Assert.Equal(2, menu.AddListBoxItem(DBNull.Value, true));
            // An empty string counts as the same blank: index 2 comes back and the blank keeps its
            // earlier checked state.
            Assert.Equal(2, menu.AddListBoxItem(string.Empty, false));
            // b is inserted at 2 so (Blanks) stays last, moving to 3.
            Assert.Equal(2, menu.AddListBoxItem("b", false));
            Assert.Equal(new[] { "(Select All)", "a", "b", "(Blanks)" }, List(menu).Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal(new object[] { "a", DBNull.Value }, menu.CheckedItems.Cast<object>());

            menu.Show(0, 0);
            // b was added unchecked, so Select All starts clear and turns on once b is checked.
            Assert.False(menu.CheckSelectAll);
            List(menu).SetItemChecked(2, true);
            Assert.True(menu.CheckSelectAll);
            // Unchecking (Select All) clears every row; checking it marks all four, itself
            // included.
            List(menu).SetItemChecked(0, false);
            Assert.Equal(0, menu.CheckedItemsCount);
            List(menu).SetItemChecked(0, true);
            Assert.Equal(4, menu.CheckedItemsCount);

            // Opened once for each show; after a second show, unchecking a value leaves the others checked.
            int opened = 0;
            menu.Opened += (s, e) => opened++;
            menu.Close();
            menu.Show(0, 0);
            Assert.Equal(1, opened);
            // Unchecking b at index 2 also drops (Select All) at 0, while a and the blank stay
            // checked.
            List(menu).SetItemChecked(2, false);
            Assert.Equal(new[] { 1, 3 }, List(menu).CheckedIndices.Cast<int>());
        }
        using (var menu = new HeaderMenuStrip(false))
        {
            // Cancelling Opening keeps Show from making the menu visible.
            menu.Opening += (s, e) => e.Cancel = true;
            menu.Show(0, 0);
            Assert.False(menu.Visible);
        }
    }
}
