using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// The start menu closes itself after it opens the dashboard or the terminal, so the program's
    /// lifetime is not tied to it: those two end the program themselves (Application.Exit).
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        MainMenuForm mainMenuForm = new MainMenuForm();
        mainMenuForm.FormClosed += new FormClosedEventHandler(MainMenuForm_FormClosed);
        mainMenuForm.Show();
        Application.Run();
    }

    /// <summary>
    /// Closed with nothing chosen, the start menu ends the program.
    /// </summary>
    private static void MainMenuForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form != sender)
            {
                return;
            }
        }
        Application.ExitThread();
    }
}
