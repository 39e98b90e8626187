/*
 * Lets a user browse, view, add, edit and delete records held in a SQL Server table, with a list
 * grid on the left and an edit panel on the right. On load, settings are read from an INI file
 * under the startup folder, then the grid and the category list are filled. Clicking a grid row
 * stores its hidden id in selectedRecordId and copies that row's columns into the edit controls.
 * The Add and Update buttons are two-step toggles whose caption text is their state, and the grid
 * is disabled while either is pending. Every handler catches its own exceptions and sends them to
 * ErrorLogger, so failures are logged rather than shown to the user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class DetailForm : Form
{
    private IContainer components;
    private GroupBox listGroupBox;
    private GroupBox detailGroupBox;
    private Button clearButton;
    private CheckBox activeCheckBox;
    private ComboBox categoryComboBox;
    private Label categoryLabel;
    private TextBox titleTextBox;
    private Label titleLabel;
    private TextBox nameTextBox;
    private Label nameLabel;
    private TextBox codeTextBox;
    private Label codeLabel;
    private Button deleteButton;
    private Button updateButton;
    private Button addButton;
    private TextBox notesTextBox;
    private Label notesLabel;
    private TextBox referenceTextBox;
    private Label referenceLabel;
    private TextBox contactTextBox;
    private Label contactLabel;
    private TextBox addressTextBox;
    private Label addressLabel;
    private TextBox dateTextBox;
    private Label dateLabel;
    private TextBox sourceTextBox;
    private Label sourceLabel;
    private DataGridView recordsGrid;

    /// <summary>
    /// Declares the Win32 INI-file writer from kernel32; it creates the file, section or key if
    /// they are missing.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
    /// <summary>
    /// Declares the Win32 INI-file reader; it copies at most size characters into result and falls
    /// back to defaultValue when the key is absent.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);

    /// <summary>
    /// Built in LoadSettings from two INI values joined by a separator, so a file with both keys
    /// empty yields the separator alone, not an empty string.
    /// </summary>
    private string connectionSetting = string.Empty;
    private string firstPathSetting = string.Empty;
    private string secondPathSetting = string.Empty;
    private string thirdPathSetting = string.Empty;
    private string optionSetting = string.Empty;
    private string fourthPathSetting = string.Empty;
    private string fifthPathSetting = string.Empty;
    /// <summary>
    /// Id of the row last clicked in the grid; LoadRecord, UpdateRecord and the delete handler all
    /// use it as the row key.
    /// </summary>
    private string selectedRecordId = string.Empty;
    /// <summary>
    /// Lets LoadSettings write defaults and call itself at most once per form, so repeated empty
    /// reads cannot recurse forever.
    /// </summary>
    private bool defaultsWritten;

    public DetailForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reads eight keys from one section of the INI file into fields, writing a default set and
    /// re-reading once when the connection pair comes back empty.
    /// </summary>
    private void LoadSettings()
    {
        try
        {
            // Each buffer holds 256 characters, and 255 is passed as the size so the call always
            // has room for its terminating null.
            StringBuilder serverBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915593), string.Empty, serverBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            connectionSetting = serverBuffer.ToString();
            StringBuilder databaseBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915615), string.Empty, databaseBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            // Two reads are combined here: for example, server "A" and database "B" give "A" +
            // separator + "B".
            connectionSetting = connectionSetting + StringResolver.qz(1588915552) + databaseBuffer.ToString();
            StringBuilder firstPathBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915701), string.Empty, firstPathBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            firstPathSetting = firstPathBuffer.ToString();
            StringBuilder secondPathBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915651), string.Empty, secondPathBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            secondPathSetting = secondPathBuffer.ToString();
            StringBuilder thirdPathBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915665), string.Empty, thirdPathBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            thirdPathSetting = thirdPathBuffer.ToString();
            StringBuilder optionBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915679), string.Empty, optionBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            optionSetting = optionBuffer.ToString();
            StringBuilder fourthPathBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915503), string.Empty, fourthPathBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            fourthPathSetting = fourthPathBuffer.ToString();
            StringBuilder fifthPathBuffer = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915518), string.Empty, fifthPathBuffer, 255, (Application.StartupPath + StringResolver.qz(1588920115)));
            fifthPathSetting = fifthPathBuffer.ToString();
            // Both reads empty gives "" + separator + "", which equals the separator alone; either
            // that or a plain empty string counts as a missing configuration.
            if (((connectionSetting == string.Empty) || (connectionSetting == StringResolver.qz(1588915552))) && !defaultsWritten)
            {
                // Set before writing so the recursive call below skips this branch even if the
                // writes fail and the values read back empty again.
                defaultsWritten = true;
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915593), StringResolver.qz(1588905329), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915615), StringResolver.qz(1588905644), (Application.StartupPath + StringResolver.qz(1588920115)));
                // Path defaults are built from Application.StartupPath, so they follow wherever
                // the program is installed.
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915701), Application.StartupPath + StringResolver.qz(1588915902), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915651), Application.StartupPath + StringResolver.qz(1588915859), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915665), Application.StartupPath + StringResolver.qz(1588915940), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915679), StringResolver.qz(1588915961), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915503), Application.StartupPath + StringResolver.qz(1588915910), (Application.StartupPath + StringResolver.qz(1588920115)));
                WritePrivateProfileString(StringResolver.qz(1588915638), StringResolver.qz(1588915518), Application.StartupPath + StringResolver.qz(1588915929), (Application.StartupPath + StringResolver.qz(1588920115)));
                // Re-reads the file so every field holds the values just written instead of the
                // empty ones read above.
                LoadSettings();
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged with the form caption and a timestamp; the fields keep
            // whatever values they had been given before the exception.
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Order matters: settings first, then the grid, then categories. ClearFields and LoadRecord
    /// rely on the category list being bound before they set SelectedIndex or SelectedValue.
    /// </summary>
    private void DetailForm_Load(object sender, EventArgs e)
    {
        try
        {
            LoadSettings();
            LoadGrid();
            LoadCategories();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Fills the category drop-down from a single query; its value member is what InsertRecord and
    /// UpdateRecord write and what LoadRecord selects by.
    /// </summary>
    private void LoadCategories()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            SqlCommand command = new SqlCommand(StringResolver.qz(1588905697), connection);
            DataSet dataSet = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(dataSet, StringResolver.qz(1588905671));
            // DataSource is set first, and then the display and value members pick which columns
            // are shown and returned by SelectedValue.
            categoryComboBox.DataSource = dataSet.Tables[StringResolver.qz(1588905671)];
            categoryComboBox.DisplayMember = StringResolver.qz(1588916320);
            categoryComboBox.ValueMember = StringResolver.qz(1588916249);
            connection.Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Reloads the whole grid from the list table; add, update and delete all call it afterward to
    /// show the changes.
    /// </summary>
    private void LoadGrid()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            string query = (StringResolver.qz(1588916334) + AppConstants.DetailListTable) + StringResolver.qz(1588905685);
            DataTable table = new DataTable();
            SqlDataAdapter adapter = new SqlDataAdapter(query, connection);
            adapter.Fill(table);
            recordsGrid.DataSource = table;
            // Column 0 is hidden because it holds the row id that RecordsGrid_CellClick reads; the
            // query must therefore return the id first and at least three columns, or the next
            // line throws and gets logged.
            recordsGrid.Columns[0].Visible = false;
            recordsGrid.Columns[2].Width = 80;
            connection.Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Reads the id from the grid's current row, not from e.RowIndex, and then loads that record
    /// into the edit panel.
    /// </summary>
    private void RecordsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // A null cell value throws here; the exception is logged and selectedRecordId keeps
            // its earlier value.
            selectedRecordId = recordsGrid.Rows[recordsGrid.CurrentRow.Index].Cells[0].Value.ToString();
            LoadRecord(selectedRecordId);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Copies one record's columns into the edit controls; if the query returns several rows, the
    /// last row read wins.
    /// </summary>
    private void LoadRecord(string recordId)
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            string query = StringResolver.qz(1588905932) + AppConstants.DetailCodeColumn + StringResolver.qz(1588905776) + recordId + StringResolver.qz(1588905816);
            SqlCommand command = new SqlCommand(query, connection);
            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                nameTextBox.Text = reader[StringResolver.qz(1588906160)].ToString();
                titleTextBox.Text = reader[StringResolver.qz(1588906175)].ToString();
                codeTextBox.Text = reader[AppConstants.DetailCodeColumn].ToString();
                // SelectedValue is given an int so it matches the combo's value member. A
                // non-numeric value throws FormatException, which leaves the fields above already
                // updated and the ones below unchanged.
                categoryComboBox.SelectedValue = Convert.ToInt32(reader[StringResolver.qz(1588906124)].ToString());
                contactTextBox.Text = reader[StringResolver.qz(1588906137)].ToString();
                referenceTextBox.Text = reader[StringResolver.qz(1588906215)].ToString();
                sourceTextBox.Text = reader[StringResolver.qz(1588906226)].ToString();
                dateTextBox.Text = reader[StringResolver.qz(1588906239)].ToString();
                addressTextBox.Text = reader[StringResolver.qz(1588906194)].ToString();
                notesTextBox.Text = reader[StringResolver.qz(1588906206)].ToString();
                // Convert.ToBoolean accepts the database bit value and maps it straight onto the
                // check box.
                activeCheckBox.Checked = Convert.ToBoolean(reader[StringResolver.qz(1588906031)]);
            }
            connection.Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        try
        {
            ClearFields();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// The caption is the state: the first caption means idle and the second means an entry is
    /// pending, so renaming either caption breaks this comparison.
    /// </summary>
    private void AddButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (addButton.Text == StringResolver.qz(1588906043))
            {
                // Entering add mode wipes the panel, pre-fills today's date in the current
                // culture's short format, and disables the grid so a row click cannot overwrite
                // the new entry.
                ClearFields();
                addButton.Text = StringResolver.qz(1588905988);
                dateTextBox.Text = DateTime.Now.ToShortDateString();
                recordsGrid.Enabled = false;
            }
            else if (addButton.Text == StringResolver.qz(1588905988))
            {
                // A record is inserted only if its code is unused and its name is non-empty;
                // otherwise a message is shown and the form stays in add mode.
                if (IsCodeAvailable())
                {
                    if (nameTextBox.Text != string.Empty)
                    {
                        InsertRecord();
                        addButton.Text = StringResolver.qz(1588906043);
                        recordsGrid.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show(StringResolver.qz(1588906003), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show((StringResolver.qz(1588906072) + codeTextBox.Text) + StringResolver.qz(1588906403), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // The grid reloads on every path, including when validation fails.
            LoadGrid();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Returns true only when the lookup for the typed code returns no rows; one or more rows make
    /// it false.
    /// </summary>
    private bool IsCodeAvailable()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            string query = StringResolver.qz(1588906304) + codeTextBox.Text + StringResolver.qz(1588914598);
            SqlCommand command = new SqlCommand(query, connection);
            SqlDataReader reader = command.ExecuteReader();
            bool available = true;
            while (reader.Read())
            {
                available = false;
            }
            connection.Close();
            return available;
        }
        catch (Exception ex)
        {
            // The stack trace is logged along with the message.
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
            // Rethrows so that AddButton_Click never inserts after a failed check; its own catch
            // logs the exception again.
            throw;
        }
    }

    /// <summary>
    /// Builds one statement from every field in a fixed order, runs it, and then re-enables the
    /// grid.
    /// </summary>
    private void InsertRecord()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            // The check box is converted to 1 or 0. If no category is selected, SelectedValue is
            // null and ToString throws before anything runs.
            string query = StringResolver.qz(1588906677) + AppConstants.DetailInsertTable + StringResolver.qz(1588906745) + nameTextBox.Text + StringResolver.qz(1588906553) + titleTextBox.Text + StringResolver.qz(1588906553) + codeTextBox.Text + StringResolver.qz(1588906498) + categoryComboBox.SelectedValue.ToString() + StringResolver.qz(1588906508) + contactTextBox.Text + StringResolver.qz(1588906553) + referenceTextBox.Text + StringResolver.qz(1588906553) + sourceTextBox.Text + StringResolver.qz(1588906553) + dateTextBox.Text + StringResolver.qz(1588906553) + addressTextBox.Text + StringResolver.qz(1588906553) + notesTextBox.Text + StringResolver.qz(1588906498) + Convert.ToInt32(activeCheckBox.Checked) + StringResolver.qz(1588914498);
            SqlCommand command = new SqlCommand(query, connection);
            command.ExecuteNonQuery();
            connection.Close();
            MessageBox.Show(StringResolver.qz(1588906518), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            recordsGrid.Enabled = true;
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
            // Rethrows so that AddButton_Click skips restoring its caption, and the form stays in
            // add mode after a failure.
            throw;
        }
    }

    /// <summary>
    /// Resets the panel for a new entry and cancels any pending add or update by restoring both
    /// captions and re-enabling the grid.
    /// </summary>
    private void ClearFields()
    {
        try
        {
            nameTextBox.Text = string.Empty;
            titleTextBox.Text = string.Empty;
            codeTextBox.Text = string.Empty;
            // Selecting index 0 throws when the category list is empty. The catch then skips every
            // reset below this line, so the buttons can remain in their pending captions.
            categoryComboBox.SelectedIndex = 0;
            contactTextBox.Text = string.Empty;
            referenceTextBox.Text = string.Empty;
            sourceTextBox.Text = string.Empty;
            dateTextBox.Text = string.Empty;
            addressTextBox.Text = string.Empty;
            notesTextBox.Text = string.Empty;
            activeCheckBox.Checked = true;
            // Puts the cursor in the code box, the first field of a new entry.
            ActiveControl = codeTextBox;
            recordsGrid.Enabled = true;
            addButton.Text = StringResolver.qz(1588906043);
            updateButton.Text = StringResolver.qz(1588906569);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Same two-step toggle as Add: the first click only locks the grid, because the fields already
    /// hold the clicked record, and the second click saves.
    /// </summary>
    private void UpdateButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (updateButton.Text == StringResolver.qz(1588906569))
            {
                updateButton.Text = StringResolver.qz(1588909105);
                recordsGrid.Enabled = false;
            }
            else if (updateButton.Text == StringResolver.qz(1588909105))
            {
                if (nameTextBox.Text != string.Empty)
                {
                    // UpdateRecord reloads the grid itself, and the LoadGrid call below reloads it
                    // again.
                    UpdateRecord();
                    updateButton.Text = StringResolver.qz(1588906569);
                    recordsGrid.Enabled = true;
                }
                else
                {
                    MessageBox.Show(StringResolver.qz(1588906003), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            LoadGrid();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Writes every edit control back to the row whose id is selectedRecordId, then confirms and
    /// reloads the grid.
    /// </summary>
    private void UpdateRecord()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            // Field order matches InsertRecord, the active flag becomes 1 or 0, and
            // selectedRecordId is appended last as the row key.
            string query = StringResolver.qz(1588906583) + nameTextBox.Text + StringResolver.qz(1588906938) + titleTextBox.Text + StringResolver.qz(1588906896) + codeTextBox.Text + StringResolver.qz(1588906981) + categoryComboBox.SelectedValue.ToString() + StringResolver.qz(1588906996) + contactTextBox.Text + StringResolver.qz(1588906952) + referenceTextBox.Text + StringResolver.qz(1588906972) + sourceTextBox.Text + StringResolver.qz(1588906798) + dateTextBox.Text + StringResolver.qz(1588906762) + addressTextBox.Text + StringResolver.qz(1588906783) + notesTextBox.Text + StringResolver.qz(1588906869) + Convert.ToInt32(activeCheckBox.Checked) + StringResolver.qz(1588915180) + selectedRecordId + StringResolver.qz(1588914498);
            SqlCommand command = new SqlCommand(query, connection);
            command.ExecuteNonQuery();
            connection.Close();
            MessageBox.Show(StringResolver.qz(1588906823), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            recordsGrid.Enabled = true;
            LoadGrid();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
            // Rethrows so UpdateButton_Click keeps its pending caption and leaves the grid
            // disabled after a failed save.
            throw;
        }
    }

    /// <summary>
    /// Asks for confirmation, deletes the row keyed by selectedRecordId, and then reloads the grid
    /// and clears the panel; Cancel only shows a message.
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        try
        {
            DialogResult answer = MessageBox.Show(StringResolver.qz(1588907136), StringResolver.qz(1588914005), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (DialogResult.OK == answer)
            {
                using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
                connection.Open();
                string query = (StringResolver.qz(1588907015) + selectedRecordId) + StringResolver.qz(1588914498);
                SqlCommand command = new SqlCommand(query, connection);
                command.ExecuteNonQuery();
                connection.Close();
                MessageBox.Show(StringResolver.qz(1588907119), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                recordsGrid.Enabled = true;
                LoadGrid();
                // Clearing comes after the reload so the panel is reset against the refreshed
                // list.
                ClearFields();
            }
            else
            {
                MessageBox.Show(StringResolver.qz(1588907102), StringResolver.qz(1588914005), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Disposes the designer component container when disposing is true, then lets the base Form
    /// release the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the two group boxes and their controls, wires the four button clicks, the grid
    /// CellClick and the form Load, and configures the grid as read-only with single full-row
    /// selection and no user-added rows, so each click selects exactly one existing row. Layout is
    /// suspended during setup and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DetailForm));
        this.listGroupBox = new GroupBox();
        this.detailGroupBox = new GroupBox();
        this.dateTextBox = new TextBox();
        this.dateLabel = new Label();
        this.sourceTextBox = new TextBox();
        this.sourceLabel = new Label();
        this.notesTextBox = new TextBox();
        this.notesLabel = new Label();
        this.referenceTextBox = new TextBox();
        this.referenceLabel = new Label();
        this.contactTextBox = new TextBox();
        this.contactLabel = new Label();
        this.addressTextBox = new TextBox();
        this.addressLabel = new Label();
        this.deleteButton = new Button();
        this.updateButton = new Button();
        this.addButton = new Button();
        this.clearButton = new Button();
        this.activeCheckBox = new CheckBox();
        this.categoryComboBox = new ComboBox();
        this.categoryLabel = new Label();
        this.titleTextBox = new TextBox();
        this.titleLabel = new Label();
        this.nameTextBox = new TextBox();
        this.nameLabel = new Label();
        this.codeTextBox = new TextBox();
        this.codeLabel = new Label();
        this.recordsGrid = new DataGridView();
        this.listGroupBox.SuspendLayout();
        this.detailGroupBox.SuspendLayout();
        ((ISupportInitialize)this.recordsGrid).BeginInit();
        base.SuspendLayout();
        this.listGroupBox.BackColor = Color.Transparent;
        this.listGroupBox.Controls.Add(this.recordsGrid);
        this.listGroupBox.Location = new Point(14, 14);
        this.listGroupBox.Name = StringResolver.qz(1588913624);
        this.listGroupBox.Size = new Size(350, 0x1bd);
        this.listGroupBox.TabIndex = 2;
        this.listGroupBox.TabStop = false;
        this.listGroupBox.Text = StringResolver.qz(1588907405);
        this.detailGroupBox.BackColor = Color.Transparent;
        this.detailGroupBox.BackgroundImageLayout = ImageLayout.None;
        this.detailGroupBox.Controls.Add(this.dateTextBox);
        this.detailGroupBox.Controls.Add(this.dateLabel);
        this.detailGroupBox.Controls.Add(this.sourceTextBox);
        this.detailGroupBox.Controls.Add(this.sourceLabel);
        this.detailGroupBox.Controls.Add(this.notesTextBox);
        this.detailGroupBox.Controls.Add(this.notesLabel);
        this.detailGroupBox.Controls.Add(this.referenceTextBox);
        this.detailGroupBox.Controls.Add(this.referenceLabel);
        this.detailGroupBox.Controls.Add(this.contactTextBox);
        this.detailGroupBox.Controls.Add(this.contactLabel);
        this.detailGroupBox.Controls.Add(this.addressTextBox);
        this.detailGroupBox.Controls.Add(this.addressLabel);
        this.detailGroupBox.Controls.Add(this.deleteButton);
        this.detailGroupBox.Controls.Add(this.updateButton);
        this.detailGroupBox.Controls.Add(this.addButton);
        this.detailGroupBox.Controls.Add(this.clearButton);
        this.detailGroupBox.Controls.Add(this.activeCheckBox);
        this.detailGroupBox.Controls.Add(this.categoryComboBox);
        this.detailGroupBox.Controls.Add(this.categoryLabel);
        this.detailGroupBox.Controls.Add(this.titleTextBox);
        this.detailGroupBox.Controls.Add(this.titleLabel);
        this.detailGroupBox.Controls.Add(this.nameTextBox);
        this.detailGroupBox.Controls.Add(this.nameLabel);
        this.detailGroupBox.Controls.Add(this.codeTextBox);
        this.detailGroupBox.Controls.Add(this.codeLabel);
        this.detailGroupBox.Location = new Point(0x173, 14);
        this.detailGroupBox.Name = StringResolver.qz(1588904588);
        this.detailGroupBox.Size = new Size(0x27f, 0x1bd);
        this.detailGroupBox.TabIndex = 3;
        this.detailGroupBox.TabStop = false;
        this.dateTextBox.Location = new Point(0x161, 0x66);
        this.dateTextBox.Name = StringResolver.qz(1588907512);
        this.dateTextBox.Size = new Size(0xfb, 0x15);
        this.dateTextBox.TabIndex = 0x29;
        this.dateLabel.AutoSize = true;
        this.dateLabel.Location = new Point(350, 0x53);
        this.dateLabel.Name = StringResolver.qz(1588912096);
        this.dateLabel.Size = new Size(0x55, 15);
        this.dateLabel.TabIndex = 40;
        this.dateLabel.Text = StringResolver.qz(1588907470);
        this.sourceTextBox.Location = new Point(0x161, 0x25);
        this.sourceTextBox.Name = StringResolver.qz(1588907319);
        this.sourceTextBox.Size = new Size(0xfb, 0x15);
        this.sourceTextBox.TabIndex = 0x27;
        this.sourceLabel.AutoSize = true;
        this.sourceLabel.Location = new Point(350, 0x12);
        this.sourceLabel.Name = StringResolver.qz(1588916148);
        this.sourceLabel.Size = new Size(0x26, 15);
        this.sourceLabel.TabIndex = 0x26;
        this.sourceLabel.Text = StringResolver.qz(1588907273);
        this.notesTextBox.Location = new Point(0x161, 0x107);
        this.notesTextBox.Multiline = true;
        this.notesTextBox.Name = StringResolver.qz(1588912057);
        this.notesTextBox.Size = new Size(0xfb, 0x48);
        this.notesTextBox.TabIndex = 0x24;
        this.notesLabel.AutoSize = true;
        this.notesLabel.Location = new Point(350, 0xf5);
        this.notesLabel.Name = StringResolver.qz(1588916175);
        this.notesLabel.Size = new Size(0x1a, 15);
        this.notesLabel.TabIndex = 0x23;
        this.notesLabel.Text = StringResolver.qz(1588912022);
        this.referenceTextBox.Location = new Point(10, 0x169);
        this.referenceTextBox.Name = StringResolver.qz(1588907286);
        this.referenceTextBox.Size = new Size(0xfb, 0x15);
        this.referenceTextBox.TabIndex = 0x22;
        this.referenceLabel.AutoSize = true;
        this.referenceLabel.Location = new Point(7, 0x157);
        this.referenceLabel.Name = StringResolver.qz(1588915984);
        this.referenceLabel.Size = new Size(0x5f, 15);
        this.referenceLabel.TabIndex = 0x21;
        this.referenceLabel.Text = StringResolver.qz(1588907370);
        this.contactTextBox.Location = new Point(10, 297);
        this.contactTextBox.Name = StringResolver.qz(1588911990);
        this.contactTextBox.Size = new Size(0xfb, 0x15);
        this.contactTextBox.TabIndex = 0x20;
        this.contactLabel.AutoSize = true;
        this.contactLabel.Location = new Point(7, 0x116);
        this.contactLabel.Name = StringResolver.qz(1588916053);
        this.contactLabel.Size = new Size(0x30, 15);
        this.contactLabel.TabIndex = 0x1f;
        this.contactLabel.Text = StringResolver.qz(1588911949);
        this.addressTextBox.Location = new Point(0x161, 0xa6);
        this.addressTextBox.Multiline = true;
        this.addressTextBox.Name = StringResolver.qz(1588911897);
        this.addressTextBox.Size = new Size(0xfb, 0x3d);
        this.addressTextBox.TabIndex = 30;
        this.addressLabel.AutoSize = true;
        this.addressLabel.Location = new Point(350, 0x94);
        this.addressLabel.Name = StringResolver.qz(1588908191);
        this.addressLabel.Size = new Size(0x26, 15);
        this.addressLabel.TabIndex = 0x1d;
        this.addressLabel.Text = StringResolver.qz(1588911978);
        this.deleteButton.Location = new Point(0x1c9, 0x18e);
        this.deleteButton.Name = StringResolver.qz(1588907331);
        this.deleteButton.Size = new Size(0x4f, 0x1b);
        this.deleteButton.TabIndex = 0x1c;
        this.deleteButton.Text = StringResolver.qz(1588907348);
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        this.updateButton.Location = new Point(0x173, 0x18e);
        this.updateButton.Name = StringResolver.qz(1588909274);
        this.updateButton.Size = new Size(0x4f, 0x1b);
        this.updateButton.TabIndex = 0x1b;
        this.updateButton.Text = StringResolver.qz(1588906569);
        this.updateButton.UseVisualStyleBackColor = true;
        this.updateButton.Click += new EventHandler(this.UpdateButton_Click);
        this.addButton.Location = new Point(0x11d, 0x18e);
        this.addButton.Name = StringResolver.qz(1588907689);
        this.addButton.Size = new Size(0x4f, 0x1b);
        this.addButton.TabIndex = 0x1a;
        this.addButton.Text = StringResolver.qz(1588906043);
        this.addButton.UseVisualStyleBackColor = true;
        this.addButton.Click += new EventHandler(this.AddButton_Click);
        this.clearButton.Location = new Point(0x220, 0x18e);
        this.clearButton.Name = StringResolver.qz(1588907704);
        this.clearButton.Size = new Size(0x4f, 0x1b);
        this.clearButton.TabIndex = 0x19;
        this.clearButton.Text = StringResolver.qz(1588907661);
        this.clearButton.UseVisualStyleBackColor = true;
        this.clearButton.Click += new EventHandler(this.ClearButton_Click);
        this.activeCheckBox.AutoSize = true;
        this.activeCheckBox.Checked = true;
        this.activeCheckBox.CheckState = CheckState.Checked;
        this.activeCheckBox.Location = new Point(358, 0x169);
        this.activeCheckBox.Name = StringResolver.qz(1588907672);
        this.activeCheckBox.Size = new Size(0x60, 0x13);
        this.activeCheckBox.TabIndex = 0x18;
        this.activeCheckBox.Text = StringResolver.qz(1588907756);
        this.activeCheckBox.UseVisualStyleBackColor = true;
        this.categoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.categoryComboBox.FormattingEnabled = true;
        this.categoryComboBox.Location = new Point(10, 0xe7);
        this.categoryComboBox.Name = StringResolver.qz(1588907713);
        this.categoryComboBox.Size = new Size(0xfb, 0x17);
        this.categoryComboBox.TabIndex = 0x16;
        this.categoryLabel.AutoSize = true;
        this.categoryLabel.Location = new Point(7, 212);
        this.categoryLabel.Name = StringResolver.qz(1588913845);
        this.categoryLabel.Size = new Size(0x61, 15);
        this.categoryLabel.TabIndex = 0x15;
        this.categoryLabel.Text = StringResolver.qz(1588907730);
        this.titleTextBox.Location = new Point(10, 0xa6);
        this.titleTextBox.Name = StringResolver.qz(1588907577);
        this.titleTextBox.Size = new Size(0xfb, 0x15);
        this.titleTextBox.TabIndex = 20;
        this.titleLabel.AutoSize = true;
        this.titleLabel.Location = new Point(7, 0x94);
        this.titleLabel.Name = StringResolver.qz(1588913917);
        this.titleLabel.Size = new Size(0x60, 15);
        this.titleLabel.TabIndex = 0x13;
        this.titleLabel.Text = StringResolver.qz(1588907533);
        this.nameTextBox.Location = new Point(10, 0x66);
        this.nameTextBox.Name = StringResolver.qz(1588907632);
        this.nameTextBox.Size = new Size(0xfb, 0x15);
        this.nameTextBox.TabIndex = 0x12;
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(7, 0x53);
        this.nameLabel.Name = StringResolver.qz(1588919703);
        this.nameLabel.Size = new Size(0x4c, 15);
        this.nameLabel.TabIndex = 0x11;
        this.nameLabel.Text = StringResolver.qz(1588907587);
        this.codeTextBox.Location = new Point(10, 0x25);
        this.codeTextBox.Name = StringResolver.qz(1588907936);
        this.codeTextBox.Size = new Size(0xfb, 0x15);
        this.codeTextBox.TabIndex = 0x10;
        this.codeLabel.AutoSize = true;
        this.codeLabel.Location = new Point(7, 0x12);
        this.codeLabel.Name = StringResolver.qz(1588919635);
        this.codeLabel.Size = new Size(0x8b, 15);
        this.codeLabel.TabIndex = 15;
        this.codeLabel.Text = StringResolver.qz(1588907952);
        this.recordsGrid.AllowUserToAddRows = false;
        this.recordsGrid.AllowUserToResizeColumns = false;
        this.recordsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.recordsGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        this.recordsGrid.BackgroundColor = Color.White;
        this.recordsGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(StringResolver.qz(1588919353), 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.Padding = new Padding(0, 5, 0, 5);
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.recordsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        this.recordsGrid.ColumnHeadersHeight = 0x23;
        this.recordsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font(StringResolver.qz(1588919353), 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.Padding = new Padding(0, 5, 0, 5);
        cellStyle.SelectionBackColor = Color.SteelBlue;
        cellStyle.SelectionForeColor = Color.White;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.recordsGrid.DefaultCellStyle = cellStyle;
        this.recordsGrid.Dock = DockStyle.Fill;
        this.recordsGrid.Location = new Point(3, 0x11);
        this.recordsGrid.MultiSelect = false;
        this.recordsGrid.Name = StringResolver.qz(1588907918);
        this.recordsGrid.ReadOnly = true;
        this.recordsGrid.RowHeadersVisible = false;
        this.recordsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.recordsGrid.Size = new Size(0x158, 0x1a9);
        this.recordsGrid.TabIndex = 0x2a;
        this.recordsGrid.CellClick += new DataGridViewCellEventHandler(this.RecordsGrid_CellClick);
        base.AutoScaleDimensions = new SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.WhiteSmoke;
        this.BackgroundImageLayout = ImageLayout.Stretch;
        base.ClientSize = new Size(0x3fe, 0x1e2);
        base.Controls.Add(this.detailGroupBox);
        base.Controls.Add(this.listGroupBox);
        base.DoubleBuffered = true;
        this.Font = new Font(StringResolver.qz(1588919353), 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject(StringResolver.qz(1588920203));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.Name = StringResolver.qz(1588908012);
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResolver.qz(1588908030);
        base.TopMost = true;
        base.Load += new EventHandler(this.DetailForm_Load);
        this.listGroupBox.ResumeLayout(false);
        this.detailGroupBox.ResumeLayout(false);
        this.detailGroupBox.PerformLayout();
        ((ISupportInitialize)this.recordsGrid).EndInit();
        base.ResumeLayout(false);
    }
}
