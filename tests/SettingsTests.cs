/*
 * Each test starts with no shared INI file. The terminal's INI text is read when the class is
 * built and written back in Dispose, so tests may delete or rewrite that file. Section and key
 * names appear as numeric ids, so the assertions look for id=value text in the files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The INI settings, read and written through the kernel32 stand-in. Hidden section and key names
/// come through the StringResolver stand-in as their ids.
/// </summary>
public class SettingsTests : IDisposable
{
    private readonly string shippedTerminalIni = File.ReadAllText(App.TerminalIni);

    public SettingsTests()
    {
        File.Delete(App.SharedIni);
    }

    public void Dispose()
    {
        App.CloseAll();
        File.WriteAllText(App.TerminalIni, shippedTerminalIni);
    }

    [Fact]
    public void StartMenuWritesItsApplicationNameOnlyWhenTheKeyIsAbsentOrEmpty()
    {
        // The value written is the running executable's file name.
        string written = "1588904321=" + Path.GetFileName(Application.ExecutablePath);
        App.Open(new MainMenuForm()).Dispose();
        Assert.Contains(written, File.ReadAllText(App.SharedIni));

        // An empty value is replaced as if the key were missing.
        File.WriteAllText(App.SharedIni, "[1588904371]\n1588904321=\n");
        App.Open(new MainMenuForm()).Dispose();
        Assert.Contains(written, File.ReadAllText(App.SharedIni));

        // A value that is not empty is kept as it is.
        File.WriteAllText(App.SharedIni, "[1588904371]\n1588904321=Edited by hand\n");
        App.Open(new MainMenuForm()).Dispose();
        Assert.Contains("1588904321=Edited by hand", File.ReadAllText(App.SharedIni));
    }

    [Fact]
    public void SettingsWindowWritesDefaultsOnFirstLoadAndSaveKeepsWhatTheBoxesHold()
    {
        SettingsForm settings = App.Open(new SettingsForm());
        Assert.Equal("1588915560", App.Get<TextBox>(settings, "txGoProjectId").Text);
        // The default is the startup folder with the id's text appended directly, with no
        // separator added.
        Assert.Equal(Application.StartupPath + "1588915752", App.Get<TextBox>(settings, "txGoSheetName").Text);
        Assert.Contains("1588915615=1588915521", File.ReadAllText(App.SharedIni));

        App.Get<TextBox>(settings, "txGoAppsID").Text = "changed by the user";
        // Save shows exactly one message. On reopening, the edited box is read back and the others
        // keep their defaults.
        Assert.Equal(new[] { "1588915771" }, App.MessagesShownBy(() => App.Click(settings, "SaveSettings")));
        settings.Dispose();

        SettingsForm reopened = App.Open(new SettingsForm());
        Assert.Equal("changed by the user", App.Get<TextBox>(reopened, "txGoAppsID").Text);
        Assert.Equal("1588915560", App.Get<TextBox>(reopened, "txGoProjectId").Text);
    }

    [Fact]
    public void SettingsWindowOpensEmptyWhenItsFileCannotBeWritten()
    {
        // A directory at the file's path makes writing the file fail. The window must still open,
        // with its boxes left empty.
        Directory.CreateDirectory(App.SharedIni);
        try
        {
            SettingsForm settings = App.Open(new SettingsForm());
            Assert.True(settings.Visible);
            Assert.Equal("", App.Get<TextBox>(settings, "txGoProjectId").Text);
        }
        finally
        {
            Directory.Delete(App.SharedIni);
        }
    }

    [Fact]
    public void DetailWindowWritesItsDefaultsWhenItsSettingsAreEmpty()
    {
        // DetailForm needs the database while it opens.
        App.NewDatabase();
        App.Open(new DetailForm());
        string ini = File.ReadAllText(App.SharedIni);
        Assert.Contains("1588915593=1588905329", ini);
        Assert.Contains("1588915615=1588905644", ini);
        Assert.Contains("1588915518=" + Application.StartupPath + "1588915929", ini);
    }

    [Fact]
    public void TerminalShowsTitlePromptAndImagesFromItsSettingsFile()
    {
        AttendanceForm terminal = App.Open(new AttendanceForm());
        Assert.Equal("MELNOLOR A.S  Personel Giriş Çıkış", App.Get<Label>(terminal, "titleLabel").Text);
        Assert.Equal("SİCİL NO", App.Get<Label>(terminal, "promptLabel").Text);
        // The images are told apart by size, which shows which files the settings point to.
        Assert.Equal(new Size(158, 185), App.Get<PictureBox>(terminal, "headerPictureBox1").Image.Size);
        Assert.Equal(new Size(190, 162), App.Get<PictureBox>(terminal, "headerPictureBox2").Image.Size);
        Assert.Equal(new Size(1265, 763), terminal.BackgroundImage.Size);
    }

    [Fact]
    public void TerminalWithNoSettingsFileWritesItsDefaultsOnceAndReadsThemBack()
    {
        // With no file, the title lacks its second part and the defaults are written. Titel= is a
        // different key from Title=, and a single match shows the defaults were written only once.
        File.Delete(App.TerminalIni);
        AttendanceForm terminal = App.Open(new AttendanceForm());
        Assert.Equal("MELNOLOR A.S  ", App.Get<Label>(terminal, "titleLabel").Text);
        string ini = File.ReadAllText(App.TerminalIni);
        Assert.Contains("Image1=" + Application.StartupPath + "\\Header.png", ini);
        Assert.Contains("UNKNOWN=" + Application.StartupPath + "\\unknown.png", ini);
        Assert.Contains("Title=\\background.png", ini);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(ini, "Titel="));
    }
}
