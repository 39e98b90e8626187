using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Start menu opening the two work screens. Also records an application-name key in the shared INI
/// file on load.
/// </summary>
public sealed class MainMenuForm : Form
{
    private IContainer components;
    private GroupBox gbMenu;
    private PictureBox pbAdmin;
    private Label lAdmin;
    private PictureBox pbView;
    private Label lView;
    private Label lCopyRight;
    private GroupBox gbTerminal;
    private Label lInformationTerminal;
    private PictureBox pbTerminal;
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
    /// <summary>
    /// Per the Win32 API it copies at most size minus one characters and falls back to def when
    /// file, section or key is missing.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    public MainMenuForm()
    {
        InitializeComponent();
    }
    /// <summary>
    /// The new form is shown before this one closes. This only works if the application's lifetime
    /// does not end with this form; otherwise closing it would end the program.
    /// </summary>
    private void PbAdmin_Click(object sender, EventArgs e)
    {
        try
        {
            MainForm next_form = new MainForm();
            next_form.Show();
            Close();
        }
        catch (Exception ex)
        {
            // If the constructor or Show throws, Close is skipped and this menu stays open, with
            // the error only logged.
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Same steps as PbAdmin_Click, so the label and its picture open the same form; change both
    /// together.
    /// </summary>
    private void LAdmin_Click(object sender, EventArgs e)
    {
        try
        {
            MainForm next_form = new MainForm();
            next_form.Show();
            Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Opens AttendanceForm in the same show-then-close order as the admin handlers.
    /// </summary>
    private void PbView_Click(object obj, EventArgs e)
    {
        try
        {
            AttendanceForm next_form = new AttendanceForm();
            next_form.Show();
            Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    private void LView_Click(object sender, EventArgs e)
    {
        try
        {
            AttendanceForm next_form = new AttendanceForm();
            next_form.Show();
            Close();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    private void MainMenuForm_Load(object obj, EventArgs e)
    {
        try
        {
            // The title becomes resolved prefix, product name, resolved suffix; with no
            // AssemblyProductAttribute the middle part is empty.
            this.Text = StringResolver.Resolve(1588904054) + GetProductName() + StringResolver.Resolve(1588904006);
            // Replace swaps every occurrence of the resolved marker for the product name and
            // leaves the text unchanged when it is absent.
            lCopyRight.Text = lCopyRight.Text.Replace(StringResolver.Resolve(1588919755), GetProductName());
            // Runs after the title is rewritten, so errors it logs carry the new title; an
            // exception above skips it.
            this.RegisterApplicationName();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Writes the key only when it is absent or empty, so a value edited by hand in the INI file is
    /// kept.
    /// </summary>
    private void RegisterApplicationName()
    {
        try
        {
            // Capacity 255 and size 255 cap the read at 254 characters plus the terminator.
            StringBuilder returnValue = new StringBuilder(255);
            // The empty default makes a missing file, section or key look the same as a key stored
            // empty.
            GetPrivateProfileString(StringResolver.Resolve(1588904371), StringResolver.Resolve(1588904321), String.Empty, returnValue, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            if (returnValue.ToString() == String.Empty)
            {
                WritePrivateProfileString(StringResolver.Resolve(1588904371), StringResolver.Resolve(1588904321), this.ApplicationName(), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Derives the name from the executable's file name by removing two resolved substrings; every
    /// occurrence is removed, not only a suffix.
    /// </summary>
    private string ApplicationName()
    {
        try
        {
            // FileInfo.Name keeps the extension, so the removals below act on the full file name
            // of the running executable.
            FileInfo fileInfo = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            // The second Replace runs on the output of the first, so text that only forms once the
            // first string is removed is also removed.
            return fileInfo.Name.Replace(StringResolver.Resolve(1588910774), String.Empty).Replace(StringResolver.Resolve(1588910723), String.Empty);
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
            // On failure a fixed fallback name is returned, so the INI key still receives a value.
            return StringResolver.Resolve(1588912037);
        }
    }
    /// <summary>
    /// Returns Product from the first AssemblyProductAttribute, or an empty string; nothing is
    /// cached, so the Load handler reads the attribute twice.
    /// </summary>
    public string GetProductName()
    {
        object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
        if (customAttributes.Length == 0)
        {
            return String.Empty;
        }
        return ((AssemblyProductAttribute)customAttributes[0]).Product;
    }
    /// <summary>
    /// Hands a resolved string to the shell. Failures, such as no registered handler for it, are
    /// only logged.
    /// </summary>
    private void LInformationTerminal_Click(object sender, EventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(StringResolver.Resolve(1588904347));
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Disposes components only on explicit disposal, then lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuForm));
        this.gbTerminal = new System.Windows.Forms.GroupBox();
        this.lInformationTerminal = new System.Windows.Forms.Label();
        this.pbTerminal = new System.Windows.Forms.PictureBox();
        this.lCopyRight = new System.Windows.Forms.Label();
        this.lView = new System.Windows.Forms.Label();
        this.lAdmin = new System.Windows.Forms.Label();
        this.pbView = new System.Windows.Forms.PictureBox();
        this.pbAdmin = new System.Windows.Forms.PictureBox();
        this.gbMenu = new System.Windows.Forms.GroupBox();
        this.gbTerminal.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTerminal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbAdmin)).BeginInit();
        this.gbMenu.SuspendLayout();
        this.SuspendLayout();
        this.gbTerminal.BackColor = System.Drawing.Color.Transparent;
        this.gbTerminal.Controls.Add(this.lInformationTerminal);
        this.gbTerminal.Controls.Add(this.pbTerminal);
        this.gbTerminal.Controls.Add(this.lCopyRight);
        this.gbTerminal.Location = new System.Drawing.Point(12, 12);
        this.gbTerminal.Name = StringResolver.Resolve(1588913624);
        this.gbTerminal.Size = new System.Drawing.Size(520, 156);
        this.gbTerminal.TabIndex = 0;
        this.gbTerminal.TabStop = false;
        this.lInformationTerminal.AutoSize = true;
        this.lInformationTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lInformationTerminal.Font = new System.Drawing.Font(StringResolver.Resolve(1588919353), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
        this.lInformationTerminal.ForeColor = System.Drawing.Color.SaddleBrown;
        this.lInformationTerminal.Location = new System.Drawing.Point(468, 129);
        this.lInformationTerminal.Name = StringResolver.Resolve(1588919635);
        this.lInformationTerminal.Size = new System.Drawing.Size(46, 15);
        this.lInformationTerminal.TabIndex = 6;
        this.lInformationTerminal.Text = StringResolver.Resolve(1588904440);
        this.lInformationTerminal.Click += new System.EventHandler(this.LInformationTerminal_Click);
        this.pbTerminal.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(StringResolver.Resolve(1588914337))));
        this.pbTerminal.Location = new System.Drawing.Point(15, 19);
        this.pbTerminal.Name = StringResolver.Resolve(1588914361);
        this.pbTerminal.Size = new System.Drawing.Size(128, 128);
        this.pbTerminal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbTerminal.TabIndex = 5;
        this.pbTerminal.TabStop = false;
        this.lCopyRight.Font = new System.Drawing.Font(StringResolver.Resolve(1588919353), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
        this.lCopyRight.ForeColor = System.Drawing.Color.DarkSlateGray;
        this.lCopyRight.Location = new System.Drawing.Point(154, 16);
        this.lCopyRight.Name = StringResolver.Resolve(1588919799);
        this.lCopyRight.Size = new System.Drawing.Size(357, 128);
        this.lCopyRight.TabIndex = 4;
        this.lCopyRight.Text = componentResourceManager.GetString(StringResolver.Resolve(1588904401));
        this.lCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lView.AutoSize = true;
        this.lView.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lView.ForeColor = System.Drawing.Color.DarkSlateGray;
        this.lView.Location = new System.Drawing.Point(313, 158);
        this.lView.Name = StringResolver.Resolve(1588904232);
        this.lView.Size = new System.Drawing.Size(114, 13);
        this.lView.TabIndex = 3;
        this.lView.Text = StringResolver.Resolve(1588903943);
        this.lView.Click += new System.EventHandler(this.LView_Click);
        this.lAdmin.AutoSize = true;
        this.lAdmin.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lAdmin.ForeColor = System.Drawing.Color.DarkSlateGray;
        this.lAdmin.Location = new System.Drawing.Point(126, 158);
        this.lAdmin.Name = StringResolver.Resolve(1588904253);
        this.lAdmin.Size = new System.Drawing.Size(102, 13);
        this.lAdmin.TabIndex = 2;
        this.lAdmin.Text = StringResolver.Resolve(1588909900);
        this.lAdmin.Click += new System.EventHandler(this.LAdmin_Click);
        this.pbView.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbView.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(StringResolver.Resolve(1588904212))));
        this.pbView.Location = new System.Drawing.Point(304, 19);
        this.pbView.Name = StringResolver.Resolve(1588904306);
        this.pbView.Size = new System.Drawing.Size(128, 128);
        this.pbView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbView.TabIndex = 1;
        this.pbView.TabStop = false;
        this.pbView.Click += new System.EventHandler(this.PbView_Click);
        this.pbAdmin.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbAdmin.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(StringResolver.Resolve(1588904266))));
        this.pbAdmin.Location = new System.Drawing.Point(116, 19);
        this.pbAdmin.Name = StringResolver.Resolve(1588904622);
        this.pbAdmin.Size = new System.Drawing.Size(128, 128);
        this.pbAdmin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbAdmin.TabIndex = 0;
        this.pbAdmin.TabStop = false;
        this.pbAdmin.Click += new System.EventHandler(this.PbAdmin_Click);
        this.gbMenu.BackColor = System.Drawing.Color.Transparent;
        this.gbMenu.Controls.Add(this.pbView);
        this.gbMenu.Controls.Add(this.lAdmin);
        this.gbMenu.Controls.Add(this.pbAdmin);
        this.gbMenu.Controls.Add(this.lView);
        this.gbMenu.Location = new System.Drawing.Point(12, 174);
        this.gbMenu.Name = StringResolver.Resolve(1588904588);
        this.gbMenu.Size = new System.Drawing.Size(520, 188);
        this.gbMenu.TabIndex = 4;
        this.gbMenu.TabStop = false;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.WhiteSmoke;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(550, 374);
        this.Controls.Add(this.gbMenu);
        this.Controls.Add(this.gbTerminal);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(StringResolver.Resolve(1588920203))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.Resolve(1588904604);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResolver.Resolve(1588904686);
        this.TopMost = true;
        base.Load += new System.EventHandler(this.MainMenuForm_Load);
        this.gbTerminal.ResumeLayout(false);
        this.gbTerminal.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTerminal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbAdmin)).EndInit();
        this.gbMenu.ResumeLayout(false);
        this.gbMenu.PerformLayout();
        this.ResumeLayout(false);
    }
}
