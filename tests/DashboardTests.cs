/*
 * Each test starts from a new database with one shared subinventory, S1, and eight fifo movements.
 * It opens a window as the program would and reads the outcome through the window's private grids
 * and labels, or from the database. Dispose closes every open form, so the next test starts with
 * none.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The dashboard's lots and export, and RecordsForm's checks, on the SQL Server stand-in.
/// </summary>
public class DashboardTests : IDisposable
{
    private static readonly DateTime Today = DateTime.Today;

    public DashboardTests()
    {
        App.NewDatabase();
        App.Sql("INSERT INTO tblShare (DRCODE) VALUES ('S1')");
        // Lot A is used up over two days (and once before the start date), lot B is not.
        AddMovement("01", "LOT-A", "S1", 10, 4, "Weld", Today.AddDays(-9));
        AddMovement("01", "LOT-A", "S1", 10, 6, "Weld", Today.AddDays(-2));
        AddMovement("01", "LOT-A", "S1", 5, -6, "Wind", Today.AddDays(-1).AddHours(15));
        AddMovement("01", "LOT-B", "S1", 3, 5, "Dispatch", Today.AddDays(-1));
        // Each of these is left out: another segment, a subinventory not shared, no quantity, a resource.
        AddMovement("02", "LOT-C", "S1", 1, 1, "Weld", Today);
        AddMovement("01", "LOT-D", "S9", 1, 1, "Weld", Today);
        AddMovement("01", "LOT-E", "S1", 0, 1, "Weld", Today);
        AddMovement("01", "LOT-F", "S1", 1, 1, "Welder resource", Today);
    }

    public void Dispose()
    {
        App.CloseAll();
    }

    private static void AddMovement(string segment1, string lot, string subinv, decimal quantity, decimal balance, string description, DateTime added)
    {
        // Parameters bind by position, so the value order must follow the column list.
        App.Sql("INSERT INTO tblFifoCost (Segment1, Segment3, Subinv, Quantity, Balance, Description, DateAdded) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", segment1, lot, subinv, quantity, balance, description, added);
    }

    private static string[][] Grid(MainForm dashboard)
    {
        // Every cell value is read with ToString, so a null cell, such as the grid's new-row
        // placeholder, would throw here.
        DataGridView grid = App.Get<DataGridView>(dashboard, "lotsGridView");
        return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
    }

    private static string Day(int offset)
    {
        // This gives the same yyyy-MM-dd text the grid holds in its date columns.
        return Today.AddDays(offset).ToString("yyyy-MM-dd");
    }

    [Fact]
    public void ListsTheLotsOfAllFirmsFromTheStartDateFilteredByLotNo()
    {
        MainForm dashboard = App.Open(new MainForm());
        Assert.True(App.Get<CheckBox>(dashboard, "allFirmsCheckBox").Checked);
        // Setting the date is enough to reload the grid; no button is pressed. With the start
        // three days back, LOT-A's movement nine days back is not counted, so its start is two
        // days back. Its end is yesterday even though that movement was at 15:00, because only the
        // day is shown.
        App.Get<DateTimePicker>(dashboard, "startDatePicker").Value = Today.AddDays(-3);
        Assert.Equal(new[]
        {
            new[] { "LOT-A", "Completed", Day(-2), Day(-1) },
            new[] { "LOT-B", "WIP", Day(-1), Day(-1) },
        }, Grid(dashboard));
        Assert.Equal("Showing 2 result(s).", App.Get<Label>(dashboard, "resultCountLabel").Text);
        Assert.False(App.Get<Label>(dashboard, "noRecordsLabel").Visible);

        // The lot box matches text anywhere in the lot number: -B matches only LOT-B. LOT-Z
        // matches nothing, which also shows the no-records label.
        App.Get<TextBox>(dashboard, "lotNoTextBox").Text = "-B";
        Assert.Equal(new[] { new[] { "LOT-B", "WIP", Day(-1), Day(-1) } }, Grid(dashboard));
        Assert.Equal("Showing 1 result(s).", App.Get<Label>(dashboard, "resultCountLabel").Text);

        App.Get<TextBox>(dashboard, "lotNoTextBox").Text = "LOT-Z";
        Assert.Equal("Showing 0 result(s).", App.Get<Label>(dashboard, "resultCountLabel").Text);
        Assert.True(App.Get<Label>(dashboard, "noRecordsLabel").Visible);
    }

    [Fact]
    public void ReloadsItsLotsWithinATickWhenARefreshIsAsked()
    {
        MainForm dashboard = App.Open(new MainForm());
        // The lot is added after the window has loaded. For it to appear later, the default start
        // date must already include today.
        AddMovement("01", "LOT-NEW", "S1", 1, 1, "Weld", Today);
        // 1.2 seconds of ticks without the flag leave the grid as it was, so the window does not
        // reload on its own.
        App.Pump(1200);
        Assert.DoesNotContain("LOT-NEW", Grid(dashboard).Select(row => row[0]));

        // The flag is static and set here from outside the window; the reload clears it again.
        MainForm.NeedsRefresh = true;
        App.Pump(1200);
        Assert.Contains("LOT-NEW", Grid(dashboard).Select(row => row[0]));
        Assert.False(MainForm.NeedsRefresh);
    }

    [Fact]
    public void ExportHandsTheHeaderAndEveryCellToExcelFromTheContextMenuAndAnalyzeView()
    {
        string exported = Path.Combine(Application.StartupPath, "ExcelExport.txt");
        MainForm dashboard = App.Open(new MainForm());
        App.Get<DateTimePicker>(dashboard, "startDatePicker").Value = Today.AddDays(-3);
        // The first line holds the column headers and the rows follow in grid order, each line
        // ending in \n.
        string expected = "ProdLotNo\tState\tStartDate\tEndDate\n"
            + "LOT-A\tCompleted\t" + Day(-2) + "\t" + Day(-1) + "\n"
            + "LOT-B\tWIP\t" + Day(-1) + "\t" + Day(-1) + "\n";
        foreach (string item in new[] { "exportToExcelContextMenuItem", "analyzeExportMenuItem" })
        {
            // The file is deleted first so that a file left by the other menu item cannot pass the
            // check.
            File.Delete(exported);
            App.Get<ToolStripMenuItem>(dashboard, item).PerformClick();
            Assert.Equal(expected, File.ReadAllText(exported));
        }
    }

    [Fact]
    public void SupplierWindowRefusesAnEmptyNameAndADeleteWithNothingSelected()
    {
        RecordsForm suppliers = App.Open(new RecordsForm());
        // Each refused action shows exactly one message, and no supplier is written.
        Assert.Equal(new[] { "Please fill Description\n\n請輸入供應商名稱" }, App.MessagesShownBy(() => App.Click(suppliers, "btnSave_Click")));
        Assert.Equal(new[] { "Please select an item to delete\n\n請選擇要刪除的資料" }, App.MessagesShownBy(() => App.Click(suppliers, "btnDelete_Click")));
        Assert.Empty(App.Rows("SELECT * FROM tblSupplier"));
    }

    [Fact]
    public void SupplierWindowStaysInItsEditWhenTheUpdateFails()
    {
        App.Sql("INSERT INTO tblSupplier (Des_Supl) VALUES ('Acme'), ('Bolt')");
        // The unique index makes renaming the second supplier to Acme fail in the database.
        App.Sql("CREATE UNIQUE INDEX OneName ON tblSupplier (Des_Supl)");
        RecordsForm suppliers = App.Open(new RecordsForm());
        // The grid's own query is hidden, so the row is chosen as a click on it would.
        typeof(RecordsForm).GetField("Kd_Supl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(suppliers, "2");
        // The first click enters editing; the second one saves.
        App.Click(suppliers, "btnUpdate_Click");
        App.Get<TextBox>(suppliers, "selectedNameTextBox").Text = "Acme";
        // The failed update shows no message, and the disabled grid shows the window is still
        // editing.
        Assert.Empty(App.MessagesShownBy(() => App.Click(suppliers, "btnUpdate_Click")));
        Assert.False(App.Get<DataGridView>(suppliers, "supplierGridView").Enabled);

        App.Get<TextBox>(suppliers, "selectedNameTextBox").Text = "Bolts";
        // Once a valid name is saved, the grid is enabled again and only row 2 has changed.
        Assert.Equal(new[] { "Your record has been updated successfully\n\n資料修改成功。" }, App.MessagesShownBy(() => App.Click(suppliers, "btnUpdate_Click")));
        Assert.True(App.Get<DataGridView>(suppliers, "supplierGridView").Enabled);
        Assert.Equal(new[] { new object[] { "Acme" }, new object[] { "Bolts" } }, App.Rows("SELECT Des_Supl FROM tblSupplier ORDER BY Kd_Supl"));
    }

    [Fact]
    public void DetailWindowStaysInItsEditWhenTheUpdateFails()
    {
        // The window's own queries are hidden, so the update fails and is logged.
        DetailForm detail = App.Open(new DetailForm());
        App.Click(detail, "UpdateButton_Click");
        App.Get<TextBox>(detail, "nameTextBox").Text = "Pump";
        Assert.Empty(App.MessagesShownBy(() => App.Click(detail, "UpdateButton_Click")));
        // After the failed save, the button keeps its text from the edit and the grid stays
        // disabled, again with no message.
        Assert.Equal("1588909105", App.Get<Button>(detail, "updateButton").Text);
        Assert.False(App.Get<DataGridView>(detail, "recordsGrid").Enabled);
    }
}
