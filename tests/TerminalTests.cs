/*
 * Each test builds a database with two staff numbers and an empty table named after today's short
 * date. It writes the shipped settings back with InControl and OutControl set as the test needs,
 * then opens the terminal with its clock timer stopped, so only the test drives ticks. A swipe
 * puts a number in the box and calls the Enter handler directly. The outcome is read from the
 * message label, the size of the status image and the rows of the day's table. Dispose writes the
 * shipped settings back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The attendance terminal with the settings file it ships with, on the SQL Server stand-in.
/// </summary>
public class TerminalTests : IDisposable
{
    /// <summary>
    /// The three status images differ only in size, which is how the tests tell them apart.
    /// </summary>
    private static readonly Size SuccessImage = new Size(128, 128);
    private static readonly Size ExitImage = new Size(130, 130);
    private static readonly Size UnknownImage = new Size(132, 132);
    private readonly string shippedSettings = File.ReadAllText(App.TerminalIni);
    /// <summary>
    /// The table name follows the current culture's short date format, so it matches only if the
    /// terminal names its table the same way.
    /// </summary>
    private readonly string day = DateTime.Now.ToShortDateString();
    private AttendanceForm terminal;

    public TerminalTests()
    {
        App.NewDatabase();
        App.Sql("INSERT INTO Personel (SicilNo, Name, SurName, UserType) VALUES ('1001', 'Ali', 'Demir', 1), ('1002', 'Ayşe', 'Kaya', 1)");
        App.Sql("CREATE TABLE [" + day + "] (sId INTEGER PRIMARY KEY AUTOINCREMENT, SicilNo nvarchar(20) NOT NULL, FirstIN nvarchar(20) NOT NULL, LastOUT nvarchar(50) NOT NULL)");
        // Two swipes in a test must fall in the same minute.
        if (DateTime.Now.Second > 50)
        {
            System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
        }
    }

    public void Dispose()
    {
        App.CloseAll();
        File.WriteAllText(App.TerminalIni, shippedSettings);
    }

    private void Controls(string inControl, string outControl)
    {
        // The dot stops at \n but takes a \r, so on a CRLF file the replaced line loses its \r. A
        // key that is missing stays unchanged.
        string settings = Regex.Replace(shippedSettings, "InControl=.*", "InControl=" + inControl);
        File.WriteAllText(App.TerminalIni, Regex.Replace(settings, "OutControl=.*", "OutControl=" + outControl));
    }

    private void Open(string inControl, string outControl)
    {
        Controls(inControl, outControl);
        terminal = App.Open(new AttendanceForm());
        // The timer is stopped so a tick cannot clear the message or image before the test reads
        // them.
        App.Get<Timer>(terminal, "clockTimer").Stop();
    }

    private string Swipe(string registryNo)
    {
        TextBox input = App.Get<TextBox>(terminal, "registryNoTextBox");
        input.Text = registryNo;
        // '\r' is the Enter key the handler reacts to.
        App.Call(terminal, "registryNoTextBox_KeyPress", input, new KeyPressEventArgs('\r'));
        return App.Get<Label>(terminal, "messageLabel").Text;
    }

    private Size StatusImage()
    {
        return App.Get<PictureBox>(terminal, "statusPictureBox").Image.Size;
    }

    private List<object[]> DayRows()
    {
        return App.Rows("SELECT SicilNo, FirstIN, LastOUT FROM [" + day + "] ORDER BY sId");
    }

    [Fact]
    public void UnknownNumberShowsItsMessageAndTheUnknownImage()
    {
        Open("True", "False");
        // An unknown number shows its message and the unknown image, and writes no row.
        Assert.Equal("HATALI SİCİL NO", Swipe("9999"));
        Assert.Equal(UnknownImage, StatusImage());
        Assert.Empty(DayRows());
    }

    [Fact]
    public void WithBothControlsOnEverySwipeIsRecordedAsEntryThenExit()
    {
        Open("True", "True");
        string time = DateTime.Now.ToShortTimeString();
        // The first swipe adds a row with the entry time and a fixed entry text in LastOUT. The
        // second swipe puts the exit time there. The '' and -- in the message mark entry and exit.
        Assert.Equal("Ali 1001 '' " + day + " " + time, Swipe("1001"));
        Assert.Equal(SuccessImage, StatusImage());
        Assert.Equal(new[] { new object[] { "1001", time, "Giriş Yapıldı !!!" } }, DayRows());

        Assert.Equal("Ali 1001 -- " + day + " " + time, Swipe("1001"));
        Assert.Equal(ExitImage, StatusImage());
        Assert.Equal(new[] { new object[] { "1001", time, time } }, DayRows());
    }

    [Fact]
    public void OnlyInControlRefusesASecondSwipeInTheSameMinute()
    {
        Open("True", "False");
        string time = DateTime.Now.ToShortTimeString();
        Swipe("1001");
        // With only InControl on, a second swipe in the same minute is refused with the unknown
        // image, leaving the one row.
        Assert.Equal("ÇALIŞMA SAATLERİNE UYGUN DEĞİLDİR..!", Swipe("1001"));
        Assert.Equal(UnknownImage, StatusImage());
        Assert.Equal(new[] { new object[] { "1001", time, "Giriş Yapıldı !!!" } }, DayRows());
    }

    [Fact]
    public void WithoutInControlAClosedVisitIsRefusedAndOthersAreRecorded()
    {
        // 1002 already has a row for today with an empty LastOUT.
        App.Sql("INSERT INTO [" + day + "] (SicilNo, FirstIN, LastOUT) VALUES ('1002', '08:00', '')");
        Open("False", "False");
        // Without InControl, 1002 is refused. 1001 gets one row and its repeat is refused, so the
        // day has two rows.
        Assert.Equal("GİRİŞ İÇİN İZİNİNİZ BULUNMAKTADIR.", Swipe("1002"));
        Assert.Equal(UnknownImage, StatusImage());

        string time = DateTime.Now.ToShortTimeString();
        Assert.Equal("Ali 1001 '' " + day + " " + time, Swipe("1001"));
        Assert.Equal("ÇALIŞMA SAATLERİNE UYGUN DEĞİLDİR..!", Swipe("1001"));
        Assert.Equal(2, DayRows().Count);
    }

    [Fact]
    public void ASecondVisitIsEnteredLeftAndGuardedOnItsOwnRow()
    {
        // A finished visit already exists, so the new swipes add and then close a second row.
        App.Sql("INSERT INTO [" + day + "] (SicilNo, FirstIN, LastOUT) VALUES ('1001', '08:00', '09:00')");
        Open("True", "True");
        string time = DateTime.Now.ToShortTimeString();
        Assert.Equal("Ali 1001 '' " + day + " " + time, Swipe("1001"));
        Assert.Equal("Ali 1001 -- " + day + " " + time, Swipe("1001"));
        // The settings are rewritten without reopening the window, so the test expects the
        // terminal to read them at each swipe.
        Controls("True", "False");
        Assert.Equal("ÇALIŞMA SAATLERİNE UYGUN DEĞİLDİR..!", Swipe("1001"));
        Assert.Equal(new[] { new object[] { "1001", "08:00", "09:00" }, new object[] { "1001", time, time } }, DayRows());
    }

    [Fact]
    public void ASwipeWithNoDayTableIsLoggedWhicheverControlsAreOn()
    {
        App.Sql("DROP TABLE [" + day + "]");
        Open("True", "False");
        File.Delete(App.ErrorLog);
        Swipe("1001");
        Controls("True", "True");
        Swipe("1001");
        // Both swipes, one under each setting, must log SQLite's missing-table error.
        Assert.Equal(2, Regex.Matches(File.ReadAllText(App.ErrorLog), "no such table").Count);
    }

    [Fact]
    public void ClockFollowsLocalTimeExitLabelBlinksTenTicksAndAResultClearsAfterThreeTicks()
    {
        Open("True", "False");
        Label exitLabel = App.Get<Label>(terminal, "exitLabel");
        List<string> blinks = new List<string>();
        // Over twelve ticks, the exit label alternates for ten and then stays at -.
        for (int tick = 0; tick < 12; tick++)
        {
            App.Call(terminal, "clockTimer_Tick", null, EventArgs.Empty);
            blinks.Add(exitLabel.Text);
        }
        Assert.Equal(new[] { "-", "|", "-", "|", "-", "|", "-", "|", "-", "|", "-", "-" }, blinks);
        Assert.StartsWith(DateTime.Now.ToLongDateString() + "   ", App.Get<Label>(terminal, "clockLabel").Text);

        Swipe("9999");
        // The result survives two ticks and is cleared on the third, together with the box and the
        // image.
        App.Call(terminal, "clockTimer_Tick", null, EventArgs.Empty);
        App.Call(terminal, "clockTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("HATALI SİCİL NO", App.Get<Label>(terminal, "messageLabel").Text);
        App.Call(terminal, "clockTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("", App.Get<Label>(terminal, "messageLabel").Text);
        Assert.Equal("", App.Get<TextBox>(terminal, "registryNoTextBox").Text);
        Assert.Null(App.Get<PictureBox>(terminal, "statusPictureBox").Image);
    }

    [Fact]
    public void WebsiteLabelOnlyLogsAFailureToHandItsAddressToTheShell()
    {
        Open("True", "False");
        File.Delete(App.ErrorLog);
        string path = Environment.GetEnvironmentVariable("PATH");
        // With PATH emptied, the test expects handing the address to the shell to fail, and only
        // an error-log entry naming Panel_Sirket to follow. PATH is restored in finally so later
        // tests see it unchanged.
        Environment.SetEnvironmentVariable("PATH", "");
        try
        {
            App.Click(terminal, "websiteLabel_Click");
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        Assert.Contains("Class : Panel_Sirket", File.ReadAllText(App.ErrorLog));
    }
}
