/*
 * Lets the user view and edit nine string settings through the Win32 profile-string calls. The
 * Load event calls LoadSettings, which fills the boxes key by key and, when the first key needs
 * seeding, writes every default once and calls itself to show them; defaultsWritten is the only
 * state carried between those two passes. The save button runs SaveSettings, which writes the
 * boxes back and confirms with a message box. Every path logs exceptions through ErrorLogger
 * instead of showing them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Settings window for nine values kept in one INI section beside the executable. The field order
/// in the load, default-write and save blocks must stay matched key for key, or a value is shown in
/// or saved to the wrong box.
/// </summary>
public sealed class SettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Set before any default is written and never cleared, so defaults are written at most once
    /// per form instance, even if the first key still reads empty or as the placeholder afterwards.
    /// </summary>
    private bool defaultsWritten;
    private GroupBox gbGoogleApps;
    private TextBox txGoDevSecret;
    private Label lGoDevSecret;
    private TextBox txGoDevID;
    private Label lGoDevID;
    private TextBox txGoAppsSecret;
    private Label lGoAppsSecret;
    private TextBox txGoAppsID;
    private Label lGoAppsID;
    /// <summary>
    /// Its key is the only one LoadSettings tests when deciding whether to seed defaults; the other
    /// eight are never tested.
    /// </summary>
    private TextBox txGoProjectId;
    private Label lGoProjectId;
    private TextBox txGoSecret;
    private Label lGoSecret;
    private TextBox txGoOption1;
    private Label lGoOption1;
    private TextBox txGoOption2;
    private Label lGoOption2;
    /// <summary>
    /// Its Click runs SaveSettings, the only path in this form that writes the box contents back to
    /// the file.
    /// </summary>
    private Button btSimpan;
    private TextBox txGoSheetName;
    private Label lGoSheetName;
    /// <summary>
    /// The native return is a BOOL and is never checked, so a failed write leaves no trace here and
    /// the form still reports success.
    /// </summary>
    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
    /// <summary>
    /// Returns the count of characters copied, which is ignored; a missing file or key yields the
    /// empty default instead of an error.
    /// </summary>
    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    /// <summary>
    /// InitializeComponent attaches the Load handler, so settings are read when the form is first
    /// shown, not at construction.
    /// </summary>
    public SettingsForm()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Exceptions are logged rather than shown, so a failed load leaves the boxes blank without
    /// telling the user.
    /// </summary>
    private void SettingsForm_Load(object sender, EventArgs e)
    {
        try
        {
            // LoadSettings catches its own exceptions, so this catch only sees one thrown while
            // that method is logging.
            LoadSettings();
        }
        catch (Exception ex)
        {
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Reads all nine keys into their boxes, then seeds defaults when the first key is empty or
    /// holds a particular placeholder value, and reads once more.
    /// </summary>
    private void LoadSettings()
    {
        // An exception at any step ends the pass there: boxes after the failing key keep their old
        // text and, if it came during seeding, later defaults are not written while
        // defaultsWritten stays true.
        try
        {
            // The buffer holds 256 characters but only 255 are offered, which keeps room for the
            // terminator; longer INI values are cut off at that length.
            StringBuilder returnValue = new StringBuilder(256);
            // Every read shares the resolved section and the INI path under
            // Application.StartupPath; only the key and target box differ between the nine pairs.
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915593), String.Empty, returnValue, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            // The box shows exactly what was read, up to the 255-character limit, with no trimming
            // or validation by this code.
            txGoProjectId.Text = (returnValue.ToString());
            // Each key gets its own buffer because returnValue must still hold the first key's
            // text when the seeding check runs after all nine reads.
            StringBuilder returnValue2 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915615), String.Empty, returnValue2, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoAppsID.Text = (returnValue2.ToString());
            StringBuilder returnValue3 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915701), String.Empty, returnValue3, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoAppsSecret.Text = (returnValue3.ToString());
            StringBuilder returnValue4 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915651), String.Empty, returnValue4, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoDevID.Text = (returnValue4.ToString());
            StringBuilder returnValue5 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915665), String.Empty, returnValue5, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoDevSecret.Text = (returnValue5.ToString());
            StringBuilder returnValue6 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915679), String.Empty, returnValue6, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            // The sixth key fills txGoOption2 and the seventh txGoOption1; the default and save
            // blocks use the same crossing, so keep it when editing either box.
            txGoOption2.Text = (returnValue6.ToString());
            StringBuilder returnValue7 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915503), String.Empty, returnValue7, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoOption1.Text = (returnValue7.ToString());
            StringBuilder returnValue8 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915518), String.Empty, returnValue8, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoSecret.Text = (returnValue8.ToString());
            StringBuilder returnValue9 = new StringBuilder(256);
            GetPrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915473), String.Empty, returnValue9, 255, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            txGoSheetName.Text = (returnValue9.ToString());
            // Only the first key decides whether defaults are written. If it has a real value,
            // every other empty key stays empty and is not reseeded.
            if ((returnValue.ToString() == String.Empty || returnValue.ToString() == StringResolver.Resolve(1588915552)) && !defaultsWritten)
            {
                // Example: with no INI file all nine reads return empty, this block writes nine
                // defaults and calls LoadSettings, which fills the boxes from them and, seeing
                // defaultsWritten, returns without writing again.
                defaultsWritten = true;
                // WritePrivateProfileString creates the file and section when absent, so this
                // first write also creates a fresh INI file in the startup folder.
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915593), StringResolver.Resolve(1588915560), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915615), StringResolver.Resolve(1588915521), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                // Several defaults are prefixed with the startup folder, so they are absolute
                // paths tied to where the program ran on first load and go stale if the folder
                // moves.
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915701), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915902), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915651), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915859), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915665), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915940), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                // This default, like the first two, has no startup-folder prefix, so it is stored
                // exactly as resolved.
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915679), StringResolver.Resolve(1588915961), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915503), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915910), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915518), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915929), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915473), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588915752), System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
                // The second pass reads the defaults back and sees defaultsWritten, so it cannot
                // recurse further even when the write failed.
                LoadSettings();
            }
        }
        catch (Exception ex)
        {
            // Only the message is logged here, unlike the other handlers, so no stack trace is
            // kept for failures in this method.
            ErrorLogger.WriteErrorLog(ex.Message, this.Text, System.DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Writes every box back as it stands, empty ones included. An empty first value makes the next
    /// load overwrite all nine keys with defaults.
    /// </summary>
    private void SaveSettings(object sender, EventArgs e)
    {
        try
        {
            // Writes are independent: an exception partway leaves earlier keys saved, later keys
            // unchanged and the confirmation unshown.
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915593), txGoProjectId.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915615), txGoAppsID.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915701), txGoAppsSecret.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915651), txGoDevID.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915665), txGoDevSecret.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915679), txGoOption2.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915503), txGoOption1.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915518), txGoSecret.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            // A value longer than 255 characters is stored whole here but comes back cut short the
            // next time LoadSettings reads it.
            WritePrivateProfileString(StringResolver.Resolve(1588915638), StringResolver.Resolve(1588915473), txGoSheetName.Text, System.Windows.Forms.Application.StartupPath + StringResolver.Resolve(1588920115));
            // The confirmation is shown after the writes whatever their result, since the write
            // return values are never checked.
            MessageBox.Show(StringResolver.Resolve(1588915771), StringResolver.Resolve(1588912356), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            // The user gets no message on this path, so a missing confirmation is the only visible
            // sign that saving stopped.
            ErrorLogger.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), this.Text, System.DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Disposes components only when disposing is true, then lets the base form release the group
    /// box, boxes and button.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Text boxes sit at x 21 in 45-pixel steps from y 54 for txGoProjectId to y 414 for
    /// txGoSheetName, each label 18 pixels above its box. TabIndex follows that top-to-bottom order
    /// except that btSimpan at 16 precedes txGoSheetName at 18, so Tab reaches the button first.
    /// ShowInTaskbar false and TopMost true keep the window on top without a taskbar entry.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
        this.gbGoogleApps = new System.Windows.Forms.GroupBox();
        this.txGoSheetName = new System.Windows.Forms.TextBox();
        this.lGoSheetName = new System.Windows.Forms.Label();
        this.btSimpan = new System.Windows.Forms.Button();
        this.txGoSecret = new System.Windows.Forms.TextBox();
        this.lGoSecret = new System.Windows.Forms.Label();
        this.txGoOption1 = new System.Windows.Forms.TextBox();
        this.lGoOption1 = new System.Windows.Forms.Label();
        this.txGoOption2 = new System.Windows.Forms.TextBox();
        this.lGoOption2 = new System.Windows.Forms.Label();
        this.txGoDevSecret = new System.Windows.Forms.TextBox();
        this.lGoDevSecret = new System.Windows.Forms.Label();
        this.txGoDevID = new System.Windows.Forms.TextBox();
        this.lGoDevID = new System.Windows.Forms.Label();
        this.txGoAppsSecret = new System.Windows.Forms.TextBox();
        this.lGoAppsSecret = new System.Windows.Forms.Label();
        this.txGoAppsID = new System.Windows.Forms.TextBox();
        this.lGoAppsID = new System.Windows.Forms.Label();
        this.txGoProjectId = new System.Windows.Forms.TextBox();
        this.lGoProjectId = new System.Windows.Forms.Label();
        this.gbGoogleApps.SuspendLayout();
        this.SuspendLayout();
        this.gbGoogleApps.Controls.Add(this.txGoSheetName);
        this.gbGoogleApps.Controls.Add(this.lGoSheetName);
        this.gbGoogleApps.Controls.Add(this.btSimpan);
        this.gbGoogleApps.Controls.Add(this.txGoSecret);
        this.gbGoogleApps.Controls.Add(this.lGoSecret);
        this.gbGoogleApps.Controls.Add(this.txGoOption1);
        this.gbGoogleApps.Controls.Add(this.lGoOption1);
        this.gbGoogleApps.Controls.Add(this.txGoOption2);
        this.gbGoogleApps.Controls.Add(this.lGoOption2);
        this.gbGoogleApps.Controls.Add(this.txGoDevSecret);
        this.gbGoogleApps.Controls.Add(this.lGoDevSecret);
        this.gbGoogleApps.Controls.Add(this.txGoDevID);
        this.gbGoogleApps.Controls.Add(this.lGoDevID);
        this.gbGoogleApps.Controls.Add(this.txGoAppsSecret);
        this.gbGoogleApps.Controls.Add(this.lGoAppsSecret);
        this.gbGoogleApps.Controls.Add(this.txGoAppsID);
        this.gbGoogleApps.Controls.Add(this.lGoAppsID);
        this.gbGoogleApps.Controls.Add(this.txGoProjectId);
        this.gbGoogleApps.Controls.Add(this.lGoProjectId);
        this.gbGoogleApps.Location = new System.Drawing.Point(14, 14);
        this.gbGoogleApps.Name = StringResolver.Resolve(1588913624);
        this.gbGoogleApps.Size = new System.Drawing.Size(901, 482);
        this.gbGoogleApps.TabIndex = 0;
        this.gbGoogleApps.TabStop = false;
        this.gbGoogleApps.Text = StringResolver.Resolve(1588915790);
        this.txGoSheetName.Location = new System.Drawing.Point(21, 414);
        this.txGoSheetName.Name = StringResolver.Resolve(1588916131);
        this.txGoSheetName.Size = new System.Drawing.Size(872, 21);
        this.txGoSheetName.TabIndex = 18;
        this.lGoSheetName.AutoSize = true;
        this.lGoSheetName.Location = new System.Drawing.Point(17, 396);
        this.lGoSheetName.Name = StringResolver.Resolve(1588916148);
        this.lGoSheetName.Size = new System.Drawing.Size(77, 15);
        this.lGoSheetName.TabIndex = 17;
        this.lGoSheetName.Text = StringResolver.Resolve(1588916099);
        this.btSimpan.Location = new System.Drawing.Point(806, 444);
        this.btSimpan.Name = StringResolver.Resolve(1588916116);
        this.btSimpan.Size = new System.Drawing.Size(87, 27);
        this.btSimpan.TabIndex = 16;
        this.btSimpan.Text = StringResolver.Resolve(1588916201);
        this.btSimpan.UseVisualStyleBackColor = true;
        this.btSimpan.Click += new System.EventHandler(this.SaveSettings);
        this.txGoSecret.Location = new System.Drawing.Point(21, 369);
        this.txGoSecret.Name = StringResolver.Resolve(1588916212);
        this.txGoSecret.Size = new System.Drawing.Size(872, 21);
        this.txGoSecret.TabIndex = 15;
        this.lGoSecret.AutoSize = true;
        this.lGoSecret.Location = new System.Drawing.Point(17, 351);
        this.lGoSecret.Name = StringResolver.Resolve(1588916175);
        this.lGoSecret.Size = new System.Drawing.Size(72, 15);
        this.lGoSecret.TabIndex = 14;
        this.lGoSecret.Text = StringResolver.Resolve(1588916186);
        this.txGoOption1.Location = new System.Drawing.Point(21, 324);
        this.txGoOption1.Name = StringResolver.Resolve(1588916027);
        this.txGoOption1.Size = new System.Drawing.Size(872, 21);
        this.txGoOption1.TabIndex = 13;
        this.lGoOption1.AutoSize = true;
        this.lGoOption1.Location = new System.Drawing.Point(17, 306);
        this.lGoOption1.Name = StringResolver.Resolve(1588915984);
        this.lGoOption1.Size = new System.Drawing.Size(71, 15);
        this.lGoOption1.TabIndex = 12;
        this.lGoOption1.Text = StringResolver.Resolve(1588915999);
        this.txGoOption2.Location = new System.Drawing.Point(21, 279);
        this.txGoOption2.Name = StringResolver.Resolve(1588916092);
        this.txGoOption2.Size = new System.Drawing.Size(872, 21);
        this.txGoOption2.TabIndex = 11;
        this.lGoOption2.AutoSize = true;
        this.lGoOption2.Location = new System.Drawing.Point(17, 261);
        this.lGoOption2.Name = StringResolver.Resolve(1588916053);
        this.lGoOption2.Size = new System.Drawing.Size(92, 15);
        this.lGoOption2.TabIndex = 10;
        this.lGoOption2.Text = StringResolver.Resolve(1588908192);
        this.txGoDevSecret.Location = new System.Drawing.Point(21, 234);
        this.txGoDevSecret.Name = StringResolver.Resolve(1588908167);
        this.txGoDevSecret.Size = new System.Drawing.Size(872, 21);
        this.txGoDevSecret.TabIndex = 9;
        this.lGoDevSecret.AutoSize = true;
        this.lGoDevSecret.Location = new System.Drawing.Point(17, 216);
        this.lGoDevSecret.Name = StringResolver.Resolve(1588908191);
        this.lGoDevSecret.Size = new System.Drawing.Size(97, 15);
        this.lGoDevSecret.TabIndex = 8;
        this.lGoDevSecret.Text = StringResolver.Resolve(1588908266);
        this.txGoDevID.Location = new System.Drawing.Point(21, 189);
        this.txGoDevID.Name = StringResolver.Resolve(1588908224);
        this.txGoDevID.Size = new System.Drawing.Size(872, 21);
        this.txGoDevID.TabIndex = 7;
        this.lGoDevID.AutoSize = true;
        this.lGoDevID.Location = new System.Drawing.Point(17, 171);
        this.lGoDevID.Name = StringResolver.Resolve(1588913845);
        this.lGoDevID.Size = new System.Drawing.Size(60, 15);
        this.lGoDevID.TabIndex = 6;
        this.lGoDevID.Text = StringResolver.Resolve(1588908247);
        this.txGoAppsSecret.Location = new System.Drawing.Point(21, 144);
        this.txGoAppsSecret.Name = StringResolver.Resolve(1588908076);
        this.txGoAppsSecret.Size = new System.Drawing.Size(872, 21);
        this.txGoAppsSecret.TabIndex = 5;
        this.lGoAppsSecret.AutoSize = true;
        this.lGoAppsSecret.Location = new System.Drawing.Point(17, 126);
        this.lGoAppsSecret.Name = StringResolver.Resolve(1588913917);
        this.lGoAppsSecret.Size = new System.Drawing.Size(56, 15);
        this.lGoAppsSecret.TabIndex = 4;
        this.lGoAppsSecret.Text = StringResolver.Resolve(1588908035);
        this.txGoAppsID.Location = new System.Drawing.Point(21, 99);
        this.txGoAppsID.Name = StringResolver.Resolve(1588908048);
        this.txGoAppsID.Size = new System.Drawing.Size(872, 21);
        this.txGoAppsID.TabIndex = 3;
        this.lGoAppsID.AutoSize = true;
        this.lGoAppsID.Location = new System.Drawing.Point(17, 81);
        this.lGoAppsID.Name = StringResolver.Resolve(1588919703);
        this.lGoAppsID.Size = new System.Drawing.Size(129, 15);
        this.lGoAppsID.TabIndex = 2;
        this.lGoAppsID.Text = StringResolver.Resolve(1588908136);
        this.txGoProjectId.Location = new System.Drawing.Point(21, 54);
        this.txGoProjectId.Name = StringResolver.Resolve(1588908125);
        this.txGoProjectId.Size = new System.Drawing.Size(872, 21);
        this.txGoProjectId.TabIndex = 1;
        this.lGoProjectId.AutoSize = true;
        this.lGoProjectId.Location = new System.Drawing.Point(17, 36);
        this.lGoProjectId.Name = StringResolver.Resolve(1588919635);
        this.lGoProjectId.Size = new System.Drawing.Size(129, 15);
        this.lGoProjectId.TabIndex = 0;
        this.lGoProjectId.Text = StringResolver.Resolve(1588908469);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ClientSize = new System.Drawing.Size(929, 511);
        this.Controls.Add(this.gbGoogleApps);
        this.Font = new System.Drawing.Font(StringResolver.Resolve(1588919353), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(StringResolver.Resolve(1588920203))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.Resolve(1588908518);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResolver.Resolve(1588908485);
        this.TopMost = true;
        base.Load += new System.EventHandler(this.SettingsForm_Load);
        this.gbGoogleApps.ResumeLayout(false);
        this.gbGoogleApps.PerformLayout();
        this.ResumeLayout(false);
    }
}
