using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Shows controls in a Form and finds the header menu that a grid opens, as a user sees them.</summary>
static class Ui
{
    public static Form Show(params Control[] controls)
    {
        var form = new Form { Width = 600, Height = 400 };
        foreach (var c in controls)
            form.Controls.Add(c);
        form.Show();
        Application.DoEvents();
        return form;
    }

    // Mono keeps every tool strip in a list; the open header menu is the visible HeaderMenuStrip.
    public static DataLib.HeaderMenuStrip OpenMenu()
    {
        var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        return strips.Select(w => w.Target).OfType<DataLib.HeaderMenuStrip>().Last(s => s.Visible);
    }

    /// <summary>Clicks a top-level menu item: Mono's PerformClick does not reach the strip.</summary>
    public static void Click(ToolStrip strip, int item)
    {
        typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[item]) });
    }

    /// <summary>A key pressed in a grid: under Xvfb without a window manager no window has the keyboard.</summary>
    public static void PressKey(System.Windows.Forms.DataGridView grid, Keys key)
    {
        typeof(System.Windows.Forms.DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new KeyEventArgs(key) });
    }

    /// <summary>Answers the next modal dialog of type T once it shows.</summary>
    public static void Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            if (dialog == null) return;
            timer.Dispose();
            answer(dialog);
        };
        timer.Start();
    }
}

/// <summary>DataLib's grid with row headers hidden, as DataGridCtrl and CGridControl show it.</summary>
class ClickableGrid : DataLib.DataGridView
{
    public ClickableGrid()
    {
        RowHeadersVisible = false;
    }


    public void ClickHeader(int col)
    {
        OnColumnHeaderMouseClick(new DataGridViewCellMouseEventArgs(col, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
    }
}
