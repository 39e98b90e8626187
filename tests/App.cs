/*
 * Lets the tests work a WinForms program from outside. Reflection reaches its private handlers and
 * fields, and forms are shown and pumped with Application.DoEvents on the test thread. Windows
 * Forms timers on that same thread can act while a modal box or the program's own message loop is
 * running: RunProgram uses one to step through Program.Main, and MessagesShownBy uses one to close
 * the program's message boxes. The database helpers rebuild and read the SQLite file the program
 * itself uses. Every test shares these forms, files and that database, so parallel test runs are
 * switched off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's own forms the way a user does, through their private handlers and
/// fields, and reads what they leave in the settings files and the database.
/// </summary>
internal static class App
{
    /// <summary>
    /// Get finds only fields declared on the form's own class, because private fields of a base
    /// class are not returned for a derived type. Call adds Public, so it finds public methods too.
    /// </summary>
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static readonly string SharedIni = Application.StartupPath + "1588920115";
    public static readonly string TerminalIni = Path.Combine(Application.StartupPath, "../Docs/girisCikisV2.ini");
    public static readonly string Database = Path.Combine(Application.StartupPath, "WorkCenter.db");
    public static readonly string ErrorLog = Path.Combine(Application.StartupPath, "logError.log");

    /// <summary>
    /// Methods are found by name alone. An overloaded name throws AmbiguousMatchException, and a
    /// missing one gives a NullReferenceException. An exception inside the method comes out wrapped
    /// in TargetInvocationException.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Private | BindingFlags.Public).Invoke(target, args);
    }

    public static void Click(object target, string handler)
    {
        // The sender is null, so this only fits handlers that ignore it.
        Call(target, handler, null, EventArgs.Empty);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Private).GetValue(target);
    }

    public static T Open<T>(T form) where T : Form
    {
        // Show raises Load, and DoEvents lets queued messages run before the form is handed back.
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static T Find<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().LastOrDefault();
    }

    public static void CloseAll()
    {
        // The list is copied first because disposing a form takes it out of OpenForms while the
        // loop is walking it.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
    }

    public static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        // Sleeping alone would pump no messages, so timers on this thread would never tick.
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Runs the action, closing each message box it shows; gives their texts.
    /// </summary>
    public static List<string> MessagesShownBy(Action action)
    {
        List<string> texts = new List<string>();
        // The tick runs on this thread. While the action waits in a modal box, that box's own
        // message loop runs the tick, which records the text and closes the box. A box shown after
        // the action returns is not seen, because the timer is disposed by then.
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Boxes are matched by the type name MessageBoxForm and read through its private
                // msgbox_text field.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    /// <summary>
    /// Runs Program.Main, taking one step a tick inside its message loop. True when the program
    /// ended by itself after the last step.
    /// </summary>
    public static bool RunProgram(params Action[] steps)
    {
        int next = 0;
        // This stays true when Main returns before the harness ends it. A tick reached with no
        // steps left sets it to false.
        bool ended = true;
        Exception failure = null;
        using (Timer timer = new Timer())
        {
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // One tick after the last step (or a failed one) the program is ended from here.
                if (next == steps.Length || failure != null)
                {
                    timer.Stop();
                    ended = false;
                    Application.ExitThread();
                    return;
                }
                try
                {
                    // A failing step is kept and rethrown on the test thread after Main returns.
                    // With three steps, ticks one to three run them and tick four exits, about 1.2
                    // seconds in.
                    steps[next++]();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            };
            timer.Start();
            // Main's message loop is what makes the timer tick. Main is private and static, so it
            // is found with NonPublic.
            typeof(MainMenuForm).Assembly.GetType("Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
        if (failure != null)
        {
            throw failure;
        }
        return ended;
    }

    /// <summary>
    /// A new database, made from the schema by the program's own connection when it opens.
    /// </summary>
    public static void NewDatabase()
    {
        File.Delete(Database);
        Assembly program = typeof(MainForm).Assembly;
        object connectionString = program.GetType("AppDatabase").GetMethod("GetConnectionString").Invoke(null, null);
        // The connection type is taken from the program's own assembly, and the schema is built
        // when it opens.
        object connection = Activator.CreateInstance(program.GetType("System.Data.SqlClient.SqlConnection"), connectionString);
        Call(connection, "Open");
        Call(connection, "Close");
    }

    public static void Sql(string sql, params object[] values)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + Database))
        using (SqliteCommand command = new SqliteCommand(sql, connection))
        {
            connection.Open();
            for (int i = 0; i < values.Length; i++)
            {
                // Values bind to @p0, @p1 and so on, in the order given.
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            command.ExecuteNonQuery();
        }
    }

    public static List<object[]> Rows(string sql)
    {
        // Each row is an object array in the query's column order. Every call opens a new
        // connection, so it sees everything the program or Sql has written.
        List<object[]> rows = new List<object[]>();
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + Database))
        using (SqliteCommand command = new SqliteCommand(sql, connection))
        {
            connection.Open();
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
        }
        return rows;
    }
}
