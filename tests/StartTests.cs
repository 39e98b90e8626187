/*
 * Runs Program.Main through App.RunProgram with one step per timer tick, or opens the dashboard
 * directly. The tests check which windows are shown or gone between steps. A true result means the
 * program's loop ended on its own after the last step, rather than being stopped by the harness.
 */
using System;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The start: Program.Main, the start menu's two choices, and the dashboard's windows.
/// </summary>
public class StartTests : IDisposable
{
    public void Dispose()
    {
        App.CloseAll();
    }

    [Fact]
    public void ClosingTheStartMenuWithNothingChosenEndsTheProgram()
    {
        bool shown = false;
        // Closing the only window must end Main's loop before the next tick.
        Assert.True(App.RunProgram(() =>
        {
            shown = App.Find<MainMenuForm>().Visible;
            App.Find<MainMenuForm>().Close();
        }));
        Assert.True(shown);
    }

    [Fact]
    public void AdminOpensTheDashboardClosesTheMenuAndClosingTheDashboardEndsTheProgram()
    {
        bool dashboardShown = false;
        MainMenuForm menuLeft = null;
        // The check runs one tick after the click, so by then the menu has closed and is gone from
        // OpenForms.
        Assert.True(App.RunProgram(
            () => App.Click(App.Find<MainMenuForm>(), "PbAdmin_Click"),
            () =>
            {
                dashboardShown = App.Find<MainForm>().Visible;
                menuLeft = App.Find<MainMenuForm>();
            },
            () => App.Find<MainForm>().Close()));
        Assert.True(dashboardShown);
        Assert.Null(menuLeft);
    }

    [Fact]
    public void ViewOpensTheTerminalClosesTheMenuAndTheExitLabelEndsTheProgram()
    {
        bool terminalShown = false;
        MainMenuForm menuLeft = null;
        // Here the loop ends through the terminal's exit label handler, called with a null sender.
        Assert.True(App.RunProgram(
            () => App.Click(App.Find<MainMenuForm>(), "LView_Click"),
            () =>
            {
                terminalShown = App.Find<AttendanceForm>().Visible;
                menuLeft = App.Find<MainMenuForm>();
            },
            () => App.Click(App.Find<AttendanceForm>(), "exitLabel_Click")));
        Assert.True(terminalShown);
        Assert.Null(menuLeft);
    }

    [Fact]
    public void EveryDashboardMenuItemOpensItsWindow()
    {
        App.NewDatabase();
        MainForm dashboard = App.Open(new MainForm());
        // Each item is expected to open exactly one new, visible window of its paired type. Two
        // items are paired with DetailForm and two with SettingsForm.
        var items = new[]
        {
            Tuple.Create("viewContextMenuItem", typeof(DetailForm)),
            Tuple.Create("exportToExcelMenuItem", typeof(DetailForm)),
            Tuple.Create("welderControlMenuItem", typeof(RecordsForm)),
            Tuple.Create("resultsMenuItem", typeof(ListForm)),
            Tuple.Create("productionLossesMenuItem", typeof(ListingForm)),
            Tuple.Create("productionReportMenuItem", typeof(SettingsForm)),
            Tuple.Create("welderActivityMenuItem", typeof(AttendanceForm)),
            Tuple.Create("windWeldDispatchMenuItem", typeof(LookupForm)),
            Tuple.Create("importRulesetsMenuItem", typeof(SettingsForm)),
        };
        foreach (var item in items)
        {
            int before = Application.OpenForms.Count;
            App.Get<ToolStripMenuItem>(dashboard, item.Item1).PerformClick();
            Application.DoEvents();
            // The last entry of OpenForms is taken as the window the click opened.
            Form opened = Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.Equal(before + 1, Application.OpenForms.Count);
            Assert.IsType(item.Item2, opened);
            Assert.True(opened.Visible, item.Item1);
        }
        // The test expects jr on that LookupForm to be 1.
        Assert.Equal(1, App.Find<LookupForm>().jr);
    }
}
