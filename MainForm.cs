/*
 * Shows a dashboard grid of production lots read from SQL Server, filtered by start date, lot
 * number text and optionally one firm, and opens the program's other forms from its menus. The
 * Apply button, each filter control's change event and the load sequence all go through
 * applyButton_Click. That method calls LoadLots, which rebuilds the grid, the result count and the
 * no-records banner. A one-second timer also reloads whenever the static NeedsRefresh flag is set.
 * LoadFirms must fill the firm combo before any firm-restricted load, because that branch reads
 * the combo's SelectedValue. The grid can be copied cell by cell into a new, visible Excel
 * workbook through COM interop, and each handler logs its own exceptions through ErrorLogger
 * instead of showing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

/// <summary>
/// Its own Load and FormClosed handlers are subscribed in InitializeComponent, so all event wiring
/// is finished once the constructor returns.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// Owns the context menu and the refresh timer created with it, so Dispose releases both.
    /// </summary>
    private IContainer components;
    private MenuStrip mainMenuStrip;
    private ContextMenuStrip gridContextMenu;
    private ToolStripMenuItem viewContextMenuItem;
    private DateTimePicker startDatePicker;
    private SplitContainer splitContainer;
    private ComboBox firmComboBox;
    private Label firmLabel;
    private Button applyButton;
    private ToolStripMenuItem buttonMenuItem;
    private ToolStripMenuItem fileMenuItem;
    private ToolStripMenuItem exportToExcelMenuItem;
    /// <summary>
    /// Starts checked in the designer, so the form's first loads use the all-firms query and the
    /// firm combo starts disabled.
    /// </summary>
    private CheckBox allFirmsCheckBox;
    private ToolStripMenuItem taskMenuItem;
    private ToolStripMenuItem welderControlMenuItem;
    private ToolStripMenuItem helpMenuItem;
    private ToolStripMenuItem importRulesetsMenuItem;
    private ToolStripMenuItem processMenuItem;
    private ToolStripMenuItem resultsMenuItem;
    private ToolStripMenuItem activitiesMenuItem;
    private ToolStripMenuItem windWeldDispatchMenuItem;
    private DataGridView lotsGridView;
    private Label noRecordsLabel;
    private Label resultCountLabel;
    /// <summary>
    /// Enabled from construction with a 1000 ms interval. Each tick only polls NeedsRefresh and
    /// does nothing when the flag is false.
    /// </summary>
    private Timer refreshTimer;
    private ToolStripMenuItem queriesMenuItem;
    private ToolStripMenuItem productionReportMenuItem;
    private ToolStripMenuItem productionLossesMenuItem;
    private TextBox lotNoTextBox;
    private Label lotNoLabel;
    private ToolStripMenuItem welderActivityMenuItem;
    private ToolStripSeparator contextMenuSeparator;
    private ToolStripMenuItem exportToExcelContextMenuItem;
    private ToolStripMenuItem analyzeViewMenuItem;
    private ToolStripMenuItem analyzeExportMenuItem;
    private ToolStripMenuItem othersMenuItem;
    private ToolStripMenuItem helpFileMenuItem;
    /// <summary>
    /// Win32 entry points for writing and reading keys in an INI-style profile file named by path.
    /// GetPrivateProfileString copies at most size characters into the builder.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);
    /// <summary>
    /// This is a static request flag polled by refreshTimer. Any code can set it to true to make
    /// the dashboard reload its lots within about a second.
    /// </summary>
    public static bool NeedsRefresh;

    public MainForm()
    {
        // Builds every control and hooks every event, including Load, so no database query runs
        // until the form is shown.
        this.InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        try
        {
            // The firm list must be bound before SelectedIndex is set below. Setting index 0 on an
            // empty combo box throws, and the catch then skips the initial lot load.
            this.LoadFirms();
            // Setting Value raises ValueChanged, which reloads lots before the firm index is set.
            // If that load uses the firm branch with nothing selected, SelectedValue is null and
            // the load is logged and skipped.
            this.startDatePicker.Value = DateTime.Now;
            // Setting the index also raises SelectedIndexChanged, which already reloads the lots.
            // The explicit call after it loads them again.
            this.firmComboBox.SelectedIndex = 0;
            this.applyButton_Click(null, null);
        }
        catch (Exception ex)
        {
            // A failure here is only logged. The grid stays empty until a filter change or Apply
            // triggers another load.
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Fills the firm combo from one query whose text is AppConstants.FirmListQuery followed by a
    /// resolved suffix. The result must contain FirmCode and FIRMNAME columns, because those names
    /// are bound as the value and display members. On failure the combo stays unbound and the error
    /// is only logged.
    /// </summary>
    private void LoadFirms()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            string selectCommand = AppConstants.FirmListQuery + StringResolver.qz(1588916228);
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommand, connection);
            DataTable dataTable = new DataTable();
            adapter.Fill(dataTable);
            this.firmComboBox.ValueMember = "FirmCode";
            this.firmComboBox.DisplayMember = "FIRMNAME";
            // DataSource is assigned after ValueMember and DisplayMember, so the combo binds with
            // both members already known.
            this.firmComboBox.DataSource = dataTable;
            connection.Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Opens a new modeless DetailForm on each click. Nothing from the selected grid row is passed
    /// to it.
    /// </summary>
    private void viewContextMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            DetailForm detailForm = new DetailForm();
            detailForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// This menu item opens DetailForm, the same as the View context item. Export goes through the
    /// context menu and Analyze View items instead.
    /// </summary>
    private void exportToExcelMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            DetailForm detailForm = new DetailForm();
            detailForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void allFirmsCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            // Both branches reload, so toggling the box immediately re-queries with or without the
            // firm restriction.
            if (this.allFirmsCheckBox.Checked)
            {
                // Disabling the combo only blocks user changes. LoadLots decides between the
                // queries by reading the check box, not the combo's Enabled state.
                this.firmComboBox.Enabled = false;
                this.applyButton_Click(null, null);
            }
            else
            {
                this.firmComboBox.Enabled = true;
                this.applyButton_Click(null, null);
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Every filter handler, the load sequence and the button itself reload through this method.
    /// Callers pass null for sender and args because neither is read.
    /// </summary>
    private void applyButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.LoadLots();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Rebuilds the grid from one parameterized query. Rows from the cost table joined to tblShare
    /// are grouped by lot (Segment3) and limited to the configured segment, positive quantities,
    /// non-resource descriptions and rows added on or after the picker date; the firm branch also
    /// limits them to that firm's batches. Lots come back newest EndDate first. For example, with
    /// the box checked, the date set to today and an empty lot text, only lots with rows added
    /// today appear. On an error before the grid is rebound, the previous contents stay and the
    /// error is logged.
    /// </summary>
    private void LoadLots()
    {
        try
        {
            using SqlConnection connection = new SqlConnection(AppDatabase.GetConnectionString());
            connection.Open();
            string selectCommand = string.Empty;
            string firmCode = null;
            if (this.allFirmsCheckBox.Checked)
            {
                // Both query variants must declare the same parameters, because @segment,
                // @startDate and @lotNo are always added below. Only the firm branch uses
                // @firmCode.
                selectCommand = "select * from (SELECT a.Segment3 as ProdLotNo, case when sum(balance)=0 then 'Completed' else 'WIP' end as State, cast(min(dateadded) as date) as StartDate , max(cast(dateadded as date))as EndDate  FROM tblFifoCost a INNER JOIN tblShare b ON [DRCODE] = a.Subinv WHERE Segment1 = @segment and \tcast( dateadded as date) >=cast(@startDate as date) and Quantity>0 and Description not like '%RESOURCE%' group by Segment3)a where a.ProdLotNo like '%' + @lotNo + '%' order by EndDate desc";
            }
            else
            {
                // SelectedValue is read only in this branch. With the data source bound, it is the
                // FirmCode column, and the bound table comes from the load query.
                firmCode = this.firmComboBox.SelectedValue.ToString();
                // A lot is listed as 'Completed' only when its balances sum to exactly zero; any
                // other sum, including a negative one, shows as 'WIP'. StartDate and EndDate are
                // the first and last dateadded days on or after @startDate, so rows older than the
                // picker never widen the range.
                selectCommand = "select * from (SELECT a.Segment3 as ProdLotNo, case when sum(balance)=0 then 'Completed' else 'WIP' end as State, cast(min(dateadded) as date) as StartDate , max(cast(dateadded as date))as EndDate  FROM tblFifoCost a INNER JOIN tblShare b ON [DRCODE] = a.Subinv WHERE Segment1 = @segment and \tcast( dateadded as date) >=cast(@startDate as date) and Segment3 in (select BatchN from tblInventory where Firmcode=@firmCode) and Quantity>0 and Description not like '%RESOURCE%' group by Segment3)a where a.ProdLotNo like '%' + @lotNo + '%' order by EndDate desc";
            }
            DataTable table = new DataTable();
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommand, connection);
            // The null-coalescing keeps the parameter from carrying a CLR null, which AddWithValue
            // would not send as a value.
            adapter.SelectCommand.Parameters.AddWithValue("@segment", AppConstants.LotSegment ?? string.Empty);
            // Only the date part is passed, and the query casts both sides to date, so the time of
            // day on the picker never excludes rows from the chosen day.
            adapter.SelectCommand.Parameters.AddWithValue("@startDate", this.startDatePicker.Value.Date);
            // @firmCode is only added when the firm branch ran. The all-firms text never
            // references it.
            if (firmCode != null)
            {
                adapter.SelectCommand.Parameters.AddWithValue("@firmCode", firmCode);
            }
            // The filter is wrapped as '%' + @lotNo + '%', so an empty text box matches every lot.
            // Any % or _ the user types acts as a wildcard, not as a literal character.
            adapter.SelectCommand.Parameters.AddWithValue("@lotNo", this.lotNoTextBox.Text ?? string.Empty);
            adapter.Fill(table);
            this.lotsGridView.DataSource = table;
            connection.Close();
            // The grid does not allow adding rows, so no new-row placeholder is present and
            // Rows.Count is exactly the number of returned lots.
            this.resultCountLabel.Text = "Showing " + this.lotsGridView.Rows.Count.ToString() + " result(s).";
            // The banner over the grid shows only when the filter returned no lots, and the next
            // non-empty load hides it again.
            if (this.lotsGridView.Rows.Count == 0)
            {
                this.noRecordsLabel.Visible = true;
            }
            else
            {
                this.noRecordsLabel.Visible = false;
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void welderControlMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // Each click opens another independent RecordsForm instance.
            RecordsForm recordsForm = new RecordsForm();
            recordsForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void importRulesetsMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The flag chooses which form the Import Rulesets item opens: SettingsForm when
            // it is true, MainMenuForm otherwise.
            if (AppConstants.IsAdmin)
            {
                SettingsForm adminSettingsForm = new SettingsForm();
                adminSettingsForm.Show();
            }
            else
            {
                MainMenuForm mainMenuForm = new MainMenuForm();
                mainMenuForm.Show();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void firmComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Changing the firm reloads even while the all-firms box is checked. In that case the
            // new selection does not change the query.
            this.applyButton_Click(null, null);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            // Closing this form ends the whole application, including any other forms still open.
            Application.Exit();
        }
        catch (Exception ex)
        {
            // From here on the handlers log the stack trace along with the message.
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void resultsMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            ListForm listForm = new ListForm();
            listForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void windWeldDispatchMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            LookupForm lookupForm = new LookupForm();
            // The value 1 is given to jr before Show, so the form has it when it loads.
            lookupForm.jr = 1;
            lookupForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void productionLossesMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // Opened modeless, so the dashboard stays usable and its timer keeps polling.
            ListingForm listingForm = new ListingForm();
            listingForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void welderActivityMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            AttendanceForm attendanceForm = new AttendanceForm();
            attendanceForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void refreshTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            // The flag is cleared before reloading, so a request raised during the reload is kept
            // for the next tick instead of being lost. The timer ticks every 1000 ms.
            if (NeedsRefresh)
            {
                NeedsRefresh = false;
                // Calls LoadLots directly rather than through applyButton_Click. LoadLots logs its
                // own errors either way.
                this.LoadLots();
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void productionReportMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // This is the same SettingsForm that the Import Rulesets item opens when
            // AppConstants.IsAdmin is true.
            SettingsForm settingsForm = new SettingsForm();
            settingsForm.Show();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void lotNoTextBox_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Reloads on every keystroke, so typing a five-character lot number runs five queries.
            this.applyButton_Click(null, null);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void startDatePicker_ValueChanged(object sender, EventArgs e)
    {
        try
        {
            // Also fires once during MainForm_Load when the value is set to now, which gives the
            // form its first load.
            this.applyButton_Click(null, null);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
        }
    }

    private void exportToExcelContextMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // Exports whatever the grid currently shows, so the filters in effect decide which
            // rows are written.
            this.ExportGridToExcel();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void analyzeExportMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.ExportGridToExcel();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Starts a new Excel instance through COM and adds a workbook. It writes the grid's header
    /// texts to row 1 and each cell's text below, with one COM call per cell. For a grid of 4
    /// columns and 10 lots, that is 4 header writes plus 40 data writes, filling A1:D11.
    /// </summary>
    private void ExportGridToExcel()
    {
        try
        {
            // Excel is made visible right away, so the user sees the workbook fill in and keeps it
            // open afterwards. Nothing here saves or closes it.
            Excel.Application application = new Excel.ApplicationClass {
                Visible = true
            };
            Excel.Workbook workbook = application.Workbooks.Add(Missing.Value);
            Excel.Worksheet worksheet = (Excel.Worksheet) workbook.Sheets[1];
            // Excel cells are 1-based. Headers go on row 1 and data starts on row 2, so grid cell
            // [c, r] lands at Excel row r + 2, column c + 1. For example, grid [0, 0] goes to A2.
            int firstColumn = 1;
            int row = 1;
            int columnIndex = 0;
            int rowIndex = 0;
            // Column order in the sheet follows the grid's Columns collection, which is also the
            // order used for the data cells below.
            while (columnIndex < this.lotsGridView.Columns.Count)
            {
                Excel.Range cell = (Excel.Range) worksheet.Cells[row, firstColumn + columnIndex];
                cell.Value2 = this.lotsGridView.Columns[columnIndex].HeaderText;
                columnIndex++;
            }
            row++;
            while (rowIndex < this.lotsGridView.Rows.Count)
            {
                // Reset for each row, so every row walks all columns from the first.
                columnIndex = 0;
                while (columnIndex < this.lotsGridView.Columns.Count)
                {
                    try
                    {
                        Excel.Range range = (Excel.Range) worksheet.Cells[row + rowIndex, firstColumn + columnIndex];
                        // A null cell value throws at ToString, and the empty catch below skips
                        // just that cell, leaving it blank.
                        range.Value2 = (this.lotsGridView[columnIndex, rowIndex].Value.ToString() == null) ? string.Empty : this.lotsGridView[columnIndex, rowIndex].Value.ToString();
                    }
                    catch
                    {
                    }
                    columnIndex++;
                }
                rowIndex++;
            }
        }
        catch (Exception ex)
        {
            // A failure, such as Excel failing to start, is only logged. Anything written before
            // the failure stays in the visible workbook.
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void helpFileMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The help file is expected beside the executable, and Process.Start opens it with the
            // program associated with .chm files.
            Process.Start(Application.StartupPath + @"\pdks.chm");
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Disposing components disposes the refresh timer and grid context menu that were created with
    /// it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and menus and subscribes every handler, including Load and
    /// FormClosed. The settings that shape behavior are these: the all-firms box starts checked and
    /// the firm combo disabled; the timer is enabled at 1000 ms; and the grid is read-only, adds no
    /// user rows, and selects one full row at a time. The grid and the menu strip share the context
    /// menu with View and Export To Excel.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager manager = new ComponentResourceManager(typeof(MainForm));
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        this.gridContextMenu = new ContextMenuStrip(this.components);
        this.viewContextMenuItem = new ToolStripMenuItem();
        this.contextMenuSeparator = new ToolStripSeparator();
        this.exportToExcelContextMenuItem = new ToolStripMenuItem();
        this.mainMenuStrip = new MenuStrip();
        this.fileMenuItem = new ToolStripMenuItem();
        this.exportToExcelMenuItem = new ToolStripMenuItem();
        this.taskMenuItem = new ToolStripMenuItem();
        this.welderControlMenuItem = new ToolStripMenuItem();
        this.processMenuItem = new ToolStripMenuItem();
        this.resultsMenuItem = new ToolStripMenuItem();
        this.queriesMenuItem = new ToolStripMenuItem();
        this.productionLossesMenuItem = new ToolStripMenuItem();
        this.productionReportMenuItem = new ToolStripMenuItem();
        this.welderActivityMenuItem = new ToolStripMenuItem();
        this.activitiesMenuItem = new ToolStripMenuItem();
        this.windWeldDispatchMenuItem = new ToolStripMenuItem();
        this.analyzeViewMenuItem = new ToolStripMenuItem();
        this.analyzeExportMenuItem = new ToolStripMenuItem();
        this.helpMenuItem = new ToolStripMenuItem();
        this.importRulesetsMenuItem = new ToolStripMenuItem();
        this.startDatePicker = new DateTimePicker();
        this.splitContainer = new SplitContainer();
        this.noRecordsLabel = new Label();
        this.lotsGridView = new DataGridView();
        this.lotNoTextBox = new TextBox();
        this.lotNoLabel = new Label();
        this.resultCountLabel = new Label();
        this.allFirmsCheckBox = new CheckBox();
        this.applyButton = new Button();
        this.firmLabel = new Label();
        this.firmComboBox = new ComboBox();
        this.buttonMenuItem = new ToolStripMenuItem();
        this.refreshTimer = new Timer(this.components);
        this.othersMenuItem = new ToolStripMenuItem();
        this.helpFileMenuItem = new ToolStripMenuItem();
        this.gridContextMenu.SuspendLayout();
        this.mainMenuStrip.SuspendLayout();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        ((ISupportInitialize) this.lotsGridView).BeginInit();
        base.SuspendLayout();
        this.gridContextMenu.Items.AddRange(new ToolStripItem[] { this.viewContextMenuItem, this.contextMenuSeparator, this.exportToExcelContextMenuItem });
        this.gridContextMenu.Name = "contextMenuStrip1";
        this.gridContextMenu.Size = new Size(0xb1, 0x36);
        this.viewContextMenuItem.Image = (Image) manager.GetObject("mp.Image");
        this.viewContextMenuItem.Name = "toolStripMenuItem3";
        this.viewContextMenuItem.Size = new Size(0xb0, 0x16);
        this.viewContextMenuItem.Text = "View";
        this.viewContextMenuItem.Click += new EventHandler(this.viewContextMenuItem_Click);
        this.contextMenuSeparator.Name = "toolStripSeparator3";
        this.contextMenuSeparator.Size = new Size(0xad, 6);
        this.exportToExcelContextMenuItem.Image = (Image) manager.GetObject("ns.Image");
        this.exportToExcelContextMenuItem.Name = "toolStripMenuItem6";
        this.exportToExcelContextMenuItem.Size = new Size(0xb0, 0x16);
        this.exportToExcelContextMenuItem.Text = "Export To Excel";
        this.exportToExcelContextMenuItem.Click += new EventHandler(this.exportToExcelContextMenuItem_Click);
        this.mainMenuStrip.BackColor = Color.WhiteSmoke;
        this.mainMenuStrip.BackgroundImageLayout = ImageLayout.Stretch;
        this.mainMenuStrip.ContextMenuStrip = this.gridContextMenu;
        this.mainMenuStrip.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        this.mainMenuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.taskMenuItem, this.processMenuItem, this.queriesMenuItem, this.activitiesMenuItem, this.analyzeViewMenuItem, this.othersMenuItem, this.helpMenuItem });
        this.mainMenuStrip.Location = new Point(0, 0);
        this.mainMenuStrip.Name = "menuStrip1";
        this.mainMenuStrip.Padding = new Padding(7, 2, 0, 2);
        this.mainMenuStrip.Size = new Size(0x4d5, 0x18);
        this.mainMenuStrip.TabIndex = 1;
        this.mainMenuStrip.Text = "menuStrip1";
        this.fileMenuItem.BackColor = Color.Transparent;
        this.fileMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.exportToExcelMenuItem });
        this.fileMenuItem.Name = "fileToolStripMenuItem";
        this.fileMenuItem.Size = new Size(0x4d, 20);
        this.fileMenuItem.Text = "View";
        this.exportToExcelMenuItem.BackColor = Color.WhiteSmoke;
        this.exportToExcelMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.exportToExcelMenuItem.Image = (Image) manager.GetObject("mx.Image");
        this.exportToExcelMenuItem.Name = "exportToExcelToolStripMenuItem";
        this.exportToExcelMenuItem.Size = new Size(160, 0x16);
        this.exportToExcelMenuItem.Text = "Export To Excel";
        this.exportToExcelMenuItem.Click += new EventHandler(this.exportToExcelMenuItem_Click);
        this.taskMenuItem.BackColor = Color.Transparent;
        this.taskMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.welderControlMenuItem });
        this.taskMenuItem.Name = "goToolStripMenuItem";
        this.taskMenuItem.Size = new Size(0x43, 20);
        this.taskMenuItem.Text = "Task";
        this.welderControlMenuItem.BackColor = Color.WhiteSmoke;
        this.welderControlMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.welderControlMenuItem.Image = (Image) manager.GetObject("na.Image");
        this.welderControlMenuItem.Name = "atölyeÜretkenliğiToolStripMenuItem";
        this.welderControlMenuItem.Size = new Size(150, 0x16);
        this.welderControlMenuItem.Text = "Welder Control";
        this.welderControlMenuItem.Click += new EventHandler(this.welderControlMenuItem_Click);
        this.processMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.resultsMenuItem });
        this.processMenuItem.Name = "toolStripMenuItem1";
        this.processMenuItem.Size = new Size(0x65, 20);
        this.processMenuItem.Text = "Process";
        this.resultsMenuItem.BackColor = Color.WhiteSmoke;
        this.resultsMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.resultsMenuItem.Image = (Image) manager.GetObject("ne.Image");
        this.resultsMenuItem.Name = "outputSelectionToolStripMenuItem";
        this.resultsMenuItem.Size = new Size(0xa4, 0x16);
        this.resultsMenuItem.Text = "Results";
        this.resultsMenuItem.Click += new EventHandler(this.resultsMenuItem_Click);
        this.queriesMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.productionLossesMenuItem, this.productionReportMenuItem, this.welderActivityMenuItem });
        this.queriesMenuItem.Name = "toolStripMenuItem5";
        this.queriesMenuItem.Size = new Size(0x73, 20);
        this.queriesMenuItem.Text = "Queries";
        this.productionLossesMenuItem.BackColor = Color.WhiteSmoke;
        this.productionLossesMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.productionLossesMenuItem.Image = (Image) manager.GetObject("nn.Image");
        this.productionLossesMenuItem.Name = "alt_ürünBeklemeSüresiRaporuToolStripMenuItem";
        this.productionLossesMenuItem.Size = new Size(0xd1, 0x16);
        this.productionLossesMenuItem.Text = "Production Losses Report";
        this.productionLossesMenuItem.Click += new EventHandler(this.productionLossesMenuItem_Click);
        this.productionReportMenuItem.BackColor = Color.WhiteSmoke;
        this.productionReportMenuItem.Image = (Image) manager.GetObject("nm.Image");
        this.productionReportMenuItem.Name = "ürünSevkiyatHareketDökümüToolStripMenuItem";
        this.productionReportMenuItem.Size = new Size(0xd1, 0x16);
        this.productionReportMenuItem.Text = "Woldar Production Report";
        this.productionReportMenuItem.Click += new EventHandler(this.productionReportMenuItem_Click);
        this.welderActivityMenuItem.BackColor = Color.WhiteSmoke;
        this.welderActivityMenuItem.Image = (Image) manager.GetObject("nq.Image");
        this.welderActivityMenuItem.Name = "kapatmaBekleyenÜrünlerToolStripMenuItem";
        this.welderActivityMenuItem.Size = new Size(0xd1, 0x16);
        this.welderActivityMenuItem.Text = "Welder Time And Activity Report";
        this.welderActivityMenuItem.Click += new EventHandler(this.welderActivityMenuItem_Click);
        this.activitiesMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.windWeldDispatchMenuItem });
        this.activitiesMenuItem.Name = "toolStripMenuItem4";
        this.activitiesMenuItem.Size = new Size(0x6b, 20);
        this.activitiesMenuItem.Text = "Activities";
        this.windWeldDispatchMenuItem.BackColor = Color.WhiteSmoke;
        this.windWeldDispatchMenuItem.Image = (Image) manager.GetObject("ng.Image");
        this.windWeldDispatchMenuItem.Name = "makine_TezgahPerformansRaporuv.02ToolStripMenuItem";
        this.windWeldDispatchMenuItem.Size = new Size(0xa4, 0x16);
        this.windWeldDispatchMenuItem.Text = "Wind&Weld&Dispatch";
        this.windWeldDispatchMenuItem.Click += new EventHandler(this.windWeldDispatchMenuItem_Click);
        this.analyzeViewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.analyzeExportMenuItem });
        this.analyzeViewMenuItem.Name = "toolStripMenuItem8";
        this.analyzeViewMenuItem.Size = new Size(90, 20);
        this.analyzeViewMenuItem.Text = "Analyze View";
        this.analyzeExportMenuItem.Image = (Image) manager.GetObject("nu.Image");
        this.analyzeExportMenuItem.Name = "exportToExcelToolStripMenuItem1";
        this.analyzeExportMenuItem.Size = new Size(0xb0, 0x16);
        this.analyzeExportMenuItem.Text = "Export To Excel";
        this.analyzeExportMenuItem.Click += new EventHandler(this.analyzeExportMenuItem_Click);
        this.helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.importRulesetsMenuItem });
        this.helpMenuItem.Name = "toolStripMenuItem2";
        this.helpMenuItem.Size = new Size(0x33, 20);
        this.helpMenuItem.Text = "Help";
        this.importRulesetsMenuItem.BackColor = Color.WhiteSmoke;
        this.importRulesetsMenuItem.BackgroundImageLayout = ImageLayout.Stretch;
        this.importRulesetsMenuItem.Image = (Image) manager.GetObject("nc.Image");
        this.importRulesetsMenuItem.Name = "ımportSettingToolStripMenuItem1";
        this.importRulesetsMenuItem.Size = new Size(0x99, 0x16);
        this.importRulesetsMenuItem.Text = "Import Rulesets";
        this.importRulesetsMenuItem.Click += new EventHandler(this.importRulesetsMenuItem_Click);
        this.startDatePicker.Anchor = AnchorStyles.Right;
        this.startDatePicker.Location = new Point(0x255, 0x18);
        this.startDatePicker.Name = "dateTimePicker1";
        this.startDatePicker.Size = new Size(0xd1, 0x15);
        this.startDatePicker.TabIndex = 2;
        this.startDatePicker.ValueChanged += new EventHandler(this.startDatePicker_ValueChanged);
        this.splitContainer.Dock = DockStyle.Fill;
        this.splitContainer.IsSplitterFixed = true;
        this.splitContainer.Location = new Point(0, 0x18);
        this.splitContainer.Name = "splitContainer1";
        this.splitContainer.Orientation = Orientation.Horizontal;
        this.splitContainer.Panel1.Controls.Add(this.noRecordsLabel);
        this.splitContainer.Panel1.Controls.Add(this.lotsGridView);
        this.splitContainer.Panel2.BackColor = Color.WhiteSmoke;
        this.splitContainer.Panel2.Controls.Add(this.lotNoTextBox);
        this.splitContainer.Panel2.Controls.Add(this.lotNoLabel);
        this.splitContainer.Panel2.Controls.Add(this.resultCountLabel);
        this.splitContainer.Panel2.Controls.Add(this.allFirmsCheckBox);
        this.splitContainer.Panel2.Controls.Add(this.applyButton);
        this.splitContainer.Panel2.Controls.Add(this.startDatePicker);
        this.splitContainer.Panel2.Controls.Add(this.firmLabel);
        this.splitContainer.Panel2.Controls.Add(this.firmComboBox);
        this.splitContainer.Size = new Size(0x4d5, 0x2ea);
        this.splitContainer.SplitterDistance = 0x2a4;
        this.splitContainer.SplitterWidth = 5;
        this.splitContainer.TabIndex = 3;
        this.noRecordsLabel.Anchor = AnchorStyles.None;
        this.noRecordsLabel.BackColor = Color.PeachPuff;
        this.noRecordsLabel.BorderStyle = BorderStyle.FixedSingle;
        this.noRecordsLabel.Font = new Font("Verdana", 24f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        this.noRecordsLabel.Location = new Point(0x178, 0xfb);
        this.noRecordsLabel.Name = "label5";
        this.noRecordsLabel.Size = new Size(0x24d, 0x5e);
        this.noRecordsLabel.TabIndex = 0x2a;
        this.noRecordsLabel.Text = "No Records";
        this.noRecordsLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.noRecordsLabel.Visible = false;
        this.lotsGridView.AllowUserToAddRows = false;
        this.lotsGridView.AllowUserToResizeColumns = false;
        this.lotsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.lotsGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        this.lotsGridView.BackgroundColor = Color.White;
        this.lotsGridView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.Padding = new Padding(0, 5, 0, 5);
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.lotsGridView.ColumnHeadersDefaultCellStyle = headerStyle;
        this.lotsGridView.ColumnHeadersHeight = 0x23;
        this.lotsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.lotsGridView.ContextMenuStrip = this.gridContextMenu;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.Padding = new Padding(0, 5, 0, 5);
        cellStyle.SelectionBackColor = Color.SteelBlue;
        cellStyle.SelectionForeColor = Color.White;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.lotsGridView.DefaultCellStyle = cellStyle;
        this.lotsGridView.Dock = DockStyle.Fill;
        this.lotsGridView.Location = new Point(0, 0);
        this.lotsGridView.MultiSelect = false;
        this.lotsGridView.Name = "dataGridView1";
        this.lotsGridView.ReadOnly = true;
        this.lotsGridView.RowHeadersVisible = false;
        this.lotsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.lotsGridView.Size = new Size(0x4d5, 0x2a4);
        this.lotsGridView.TabIndex = 0x29;
        this.lotNoTextBox.Anchor = AnchorStyles.Right;
        this.lotNoTextBox.Location = new Point(0x1ac, 0x17);
        this.lotNoTextBox.Name = "textBox1";
        this.lotNoTextBox.Size = new Size(100, 0x15);
        this.lotNoTextBox.TabIndex = 0x2d;
        this.lotNoTextBox.TextChanged += new EventHandler(this.lotNoTextBox_TextChanged);
        this.lotNoLabel.Anchor = AnchorStyles.Right;
        this.lotNoLabel.AutoSize = true;
        this.lotNoLabel.Location = new Point(0x159, 0x19);
        this.lotNoLabel.Name = "label1";
        this.lotNoLabel.Size = new Size(0x4d, 15);
        this.lotNoLabel.TabIndex = 0x2c;
        this.lotNoLabel.Text = "Prod Lot No";
        this.resultCountLabel.AutoSize = true;
        this.resultCountLabel.Location = new Point(3, 0x1a);
        this.resultCountLabel.Name = "label6";
        this.resultCountLabel.Size = new Size(13, 15);
        this.resultCountLabel.TabIndex = 0x2b;
        this.resultCountLabel.Text = "-";
        this.allFirmsCheckBox.Anchor = AnchorStyles.Right;
        this.allFirmsCheckBox.AutoSize = true;
        this.allFirmsCheckBox.BackColor = Color.Transparent;
        this.allFirmsCheckBox.Checked = true;
        this.allFirmsCheckBox.CheckState = CheckState.Checked;
        this.allFirmsCheckBox.Location = new Point(0x33e, 0x19);
        this.allFirmsCheckBox.Name = "checkBox1";
        this.allFirmsCheckBox.Size = new Size(0x61, 0x13);
        this.allFirmsCheckBox.TabIndex = 7;
        this.allFirmsCheckBox.Text = "All My Firm";
        this.allFirmsCheckBox.UseVisualStyleBackColor = false;
        this.allFirmsCheckBox.CheckedChanged += new EventHandler(this.allFirmsCheckBox_CheckedChanged);
        this.applyButton.Anchor = AnchorStyles.Right;
        this.applyButton.BackColor = Color.WhiteSmoke;
        this.applyButton.FlatStyle = FlatStyle.Flat;
        this.applyButton.Image = (Image) manager.GetObject("mu.Image");
        this.applyButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.applyButton.Location = new Point(0x44a, 0x12);
        this.applyButton.Name = "button1";
        this.applyButton.Size = new Size(0x7d, 0x20);
        this.applyButton.TabIndex = 6;
        this.applyButton.Text = "Apply";
        this.applyButton.TextAlign = ContentAlignment.MiddleRight;
        this.applyButton.UseVisualStyleBackColor = false;
        this.applyButton.Click += new EventHandler(this.applyButton_Click);
        this.firmLabel.Anchor = AnchorStyles.Right;
        this.firmLabel.AutoSize = true;
        this.firmLabel.BackColor = Color.Transparent;
        this.firmLabel.Location = new Point(0x22c, 0x1a);
        this.firmLabel.Name = "label2";
        this.firmLabel.Size = new Size(0x23, 15);
        this.firmLabel.TabIndex = 3;
        this.firmLabel.Text = "Firma:";
        this.firmComboBox.Anchor = AnchorStyles.Right;
        this.firmComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.firmComboBox.Enabled = false;
        this.firmComboBox.FormattingEnabled = true;
        this.firmComboBox.Location = new Point(0x3a5, 0x17);
        this.firmComboBox.Name = "comboBox5";
        this.firmComboBox.Size = new Size(140, 0x17);
        this.firmComboBox.TabIndex = 4;
        this.firmComboBox.SelectedIndexChanged += new EventHandler(this.firmComboBox_SelectedIndexChanged);
        this.buttonMenuItem.BackColor = Color.White;
        this.buttonMenuItem.Image = (Image) manager.GetObject("mv.Image");
        this.buttonMenuItem.Name = "buttonToolStripMenuItem";
        this.buttonMenuItem.Size = new Size(0x85, 20);
        this.buttonMenuItem.Text = "Button";
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 0x3e8;
        this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
        this.othersMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpFileMenuItem });
        this.othersMenuItem.Name = "toolStripMenuItem9";
        this.othersMenuItem.Size = new Size(0x4f, 20);
        this.othersMenuItem.Text = "Others";
        this.helpFileMenuItem.Image = (Image) manager.GetObject("nw.Image");
        this.helpFileMenuItem.Name = "helpToolStripMenuItem1";
        this.helpFileMenuItem.Size = new Size(0x9d, 0x16);
        this.helpFileMenuItem.Text = "Help";
        this.helpFileMenuItem.Click += new EventHandler(this.helpFileMenuItem_Click);
        base.AutoScaleDimensions = new SizeF(7f, 15f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x4d5, 0x302);
        base.Controls.Add(this.splitContainer);
        base.Controls.Add(this.mainMenuStrip);
        this.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xa2);
        base.Icon = (Icon) manager.GetObject("$this.Icon");
        base.MainMenuStrip = this.mainMenuStrip;
        base.Name = "WorkCenterDashboard";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Dashboard";
        base.WindowState = FormWindowState.Maximized;
        base.Load += new EventHandler(this.MainForm_Load);
        base.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
        this.gridContextMenu.ResumeLayout(false);
        this.mainMenuStrip.ResumeLayout(false);
        this.mainMenuStrip.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.Panel2.PerformLayout();
        this.splitContainer.ResumeLayout(false);
        ((ISupportInitialize) this.lotsGridView).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
