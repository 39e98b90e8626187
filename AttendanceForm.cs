/*
 * Runs a full-screen attendance kiosk: an employee types a registry number and presses Enter, and
 * the form records an entry or an exit for that number in a database table named after the current
 * date. Settings come from an INI file read through kernel32, and defaults are written to that
 * file when the title keys are empty. CheckEmployee finds the employee, ProcessAttendance picks a
 * time source and applies the InControl/OutControl rules, and RecordAttendance inserts or updates
 * the day's row. A one-second timer refreshes the clock, blinks the exit label, and clears the
 * screen about three ticks after each result, using the shared resetPending and resetTicks fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;

    public sealed class AttendanceForm : Form {
        /// <summary>
        /// Filled only when TimeType is "1". It holds the network time, or the local fallback, that
        /// set currentDate and currentTime.
        /// </summary>
        DateTime networkTime;
        /// <summary>
        /// Set to 1 after any result message. clockTimer_Tick counts it down and then clears the
        /// input, message and status image.
        /// </summary>
        int resetPending = 0;
        /// <summary>
        /// Counts timer ticks while resetPending is 1, and resets to 0 when the screen is cleared
        /// on the third tick.
        /// </summary>
        int resetTicks = 0;
        private IContainer components;
        private Label exitLabel;
        private Label titleLabel;
        private Label promptLabel;
        private TextBox registryNoTextBox;
        private Label messageLabel;
        private Timer clockTimer;
        private PictureBox headerPictureBox1;
        private PictureBox headerPictureBox2;
        private Panel inputPanel;
        private PictureBox backgroundPictureBox;
        private PictureBox statusPictureBox;
        private Label websiteLabel;
        private Label clockLabel;
        /// <summary>
        /// These values are loaded from the INI file by LoadSettings. An empty path means the
        /// matching image is not loaded at startup.
        /// </summary>
        string titleText = string.Empty;
        string image1Path = string.Empty;
        string image2Path = string.Empty;
        string backgroundPath = string.Empty;
        string promptText = string.Empty;
        string successImagePath = string.Empty;
        string exitImagePath = string.Empty;
        string unknownImagePath = string.Empty;
        /// <summary>
        /// These are set by CheckEmployee for the current lookup and shown in the result message by
        /// RecordAttendance.
        /// </summary>
        string employeeName = string.Empty;
        string employeeNo = string.Empty;
        /// <summary>
        /// These are set by ProcessAttendance before any query. currentDate names the day's table,
        /// and currentTime is the value stored in and compared against FirstIN/LastOUT.
        /// </summary>
        string currentDate = string.Empty;
        string currentTime = string.Empty;
        /// <summary>
        /// The exit label toggles between "|" and "-" for the first 10 timer ticks, then stays "-".
        /// </summary>
        int blinkCount = 10;
        /// <summary>
        /// Ensures the defaults are written at most once per form, so the recursive LoadSettings
        /// call cannot loop if the file still reads back empty.
        /// </summary>
        bool defaultsWritten = false;
        /// <summary>
        /// Windows INI API, used here to write default settings into the shared INI file.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);
        /// <summary>
        /// Windows INI API that copies a key's value into the buffer, or the given default (empty
        /// here) when the key or file is missing.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);

        public AttendanceForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Ends the whole application, since the form has no border or close box.
        /// </summary>
        private void exitLabel_Click(object sender, EventArgs e) {
            try {
                 Application.Exit();
            } catch (Exception ex) {
                ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Loads settings before centring, because LoadSettings sets the images and title text that
        /// the layout shows.
        /// </summary>
        private void AttendanceForm_Load(object sender, EventArgs e) {
            try {
                LoadSettings();
                // Integer division centres the panel, for example (1265/2) - (345/2) = 632 - 172 =
                // 460.
                inputPanel.Left = this.Width/2-inputPanel.Width/2;

                 // The title label spans the full form width so that its centred text is centred
                 // on screen.
                 titleLabel.Left= 0;
                 titleLabel.Width = this.Width ;
            } catch (Exception ex) {
                ErrorLogger.WriteErrorLog(ex.Message, this.Text, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Reads each PdksSolar key from the INI file beside the startup folder, writes defaults if
        /// the title is empty, then applies text and images to the controls. Any exception is
        /// logged, and controls after the failing step keep their previous values.
        /// </summary>
        private void LoadSettings() {
            try {
                StringBuilder titleBuffer = new StringBuilder(256);
                // The size of 255 stays within the 256-character buffer, so longer values are cut
                // off.
                GetPrivateProfileString("PdksSolar", "Titel", string.Empty, titleBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                this.titleText = titleBuffer.ToString();
                StringBuilder explanationBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "Explanation", string.Empty, explanationBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                // The two keys are joined with two spaces, so when both are empty the result is
                // exactly "  ", which the check below treats as empty.
                this.titleText = titleText+ "  " + explanationBuffer.ToString();

                StringBuilder image1Buffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "Image1", string.Empty, image1Buffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                this.image1Path = image1Buffer.ToString();
                StringBuilder image2Buffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "Image2", string.Empty, image2Buffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                image2Path = image2Buffer.ToString();
                StringBuilder backgroundBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "Background", string.Empty, backgroundBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                backgroundPath = backgroundBuffer.ToString();
                StringBuilder promptBuffer = new StringBuilder(256);
                // The "Title" key feeds the prompt label above the input box, not the large title
                // label.
                GetPrivateProfileString("PdksSolar", "Title", string.Empty, promptBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                promptText = promptBuffer.ToString();
                StringBuilder successBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "Success", string.Empty, successBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                successImagePath = successBuffer.ToString();
                StringBuilder exitImageBuffer = new StringBuilder(256);
                // The "BKG" key is the image shown after a successful exit in RecordAttendance.
                GetPrivateProfileString("PdksSolar", "BKG", string.Empty, exitImageBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                exitImagePath = exitImageBuffer.ToString();
                StringBuilder unknownBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "UNKNOWN", string.Empty, unknownBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                this.unknownImagePath = unknownBuffer.ToString();
                // Fills every key with a default path under the startup folder, then reads them
                // back with the recursive call.
                if ((this.titleText == string.Empty || this.titleText  == "  ") && !defaultsWritten) 
                {
                    defaultsWritten = true;
                    WritePrivateProfileString("PdksSolar", "Titel", "MELNOLOR A.S", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Explanation", "", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Image1", Application.StartupPath + "\\Header.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Image2", Application.StartupPath + "\\Header2.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Background", Application.StartupPath + "\\background.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Title", "\\background.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "Success", Application.StartupPath + "\\success.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "BKG", Application.StartupPath + "\\bkg.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    WritePrivateProfileString("PdksSolar", "UNKNOWN", Application.StartupPath + "\\unknown.png", Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                    // Re-reads the values just written. The defaultsWritten flag stops a second
                    // write if the file still reads back empty.
                    LoadSettings();
                }

                titleLabel.Text = titleText;
                // Image.FromFile throws when the file is missing. The catch then logs the error
                // and skips the remaining assignments below.
                if (image1Path!=string.Empty)
               headerPictureBox1.Image =Image.FromFile(image1Path);

                if (image2Path != string.Empty)
                    headerPictureBox2.Image = Image.FromFile(image2Path);

                promptLabel.Text = promptText;
                if (backgroundPath != string.Empty)
                    backgroundPictureBox.Image = Image.FromFile(backgroundPath);

                // The same background file is also used as the form's own background image,
                // replacing the one set from resources.
                if (backgroundPath != string.Empty) {
                    backgroundPictureBox.Image = Image.FromFile(backgroundPath);
			this.BackgroundImage = backgroundPictureBox.Image;
		}

            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }

        private void registryNoTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            // The lookup runs only on confirmation with Enter, not per keystroke.
            if (e.KeyChar == (char)Keys.Enter) {
                // The current text box contents are passed at the moment Enter is pressed.
                CheckEmployee(registryNoTextBox.Text);
            }
        }

        /// <summary>
        /// Looks up the registry number in Personel. When a row is found it hands off to
        /// ProcessAttendance; otherwise it shows the wrong-number message with the unknown image.
        /// </summary>
        private void CheckEmployee(string registryNo) {
            try {
                // Clears the previous lookup so that a failed search cannot show an earlier
                // employee's name.
                employeeName = string.Empty;
                employeeNo = string.Empty;
                using SqlConnection baglanti = new SqlConnection(AppDatabase.GetConnectionString());
                baglanti.Open();
                SqlDataReader dr;
                // TOP 1 makes the loop below run at most once, so ProcessAttendance is called at
                // most once per Enter.
                string query = "Select top 1 SicilNo,Name,SurName,UserType from Personel where SicilNo = @SicilNo";
                SqlCommand command = new SqlCommand(query, baglanti);
                command.Parameters.AddWithValue("@SicilNo", registryNoTextBox.Text);
                dr = command.ExecuteReader();
                int found = 0;
                while (dr.Read()) {
                    employeeName = dr["Name"].ToString();
                    employeeNo = dr["SicilNo"].ToString();
                    found = 1;
                    // ProcessAttendance opens its own connections, so running it while this reader
                    // is still open does not reuse this connection.
                    ProcessAttendance();
                }
                baglanti.Close();
                // A missing image path here makes Image.FromFile throw after the message is set,
                // and the catch logs it.
                if (found == 0)
                {
                    resetPending = 1;
                    messageLabel.Text = "HATALI SİCİL NO";
                    statusPictureBox.Image = Image.FromFile(unknownImagePath);
                }
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }
        /// <summary>
        /// Reads the time from the daytime service on port 13 and shifts it by 2 plus the TimeUse
        /// hours. On any failure it logs the error and returns the local time.
        /// </summary>
        private DateTime GetNetworkTime() {
            try {
                string response;
                StringBuilder timeUseBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "TimeUse", string.Empty, timeUseBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");


                // The connection is made in the constructor, so an unreachable server throws here
                // and the catch returns local time.
                TcpClient client = new TcpClient("time.nist.gov", 13);
                client.SendTimeout = 60;
                using (StreamReader streamReader = new StreamReader(client.GetStream())) {
                    response = streamReader.ReadToEnd();
                    // Takes 18 characters starting at index 7 of the response and prefixes "20" so
                    // that Convert.ToDateTime gets a four-digit year.
                    response = "20" + response.Substring(7, 18);
                    DateTime dateTime = Convert.ToDateTime(response);
                    // For example, TimeUse "1" adds 3 hours. An empty or non-numeric TimeUse makes
                    // Convert.ToInt32 throw, which falls back to local time.
                    dateTime = dateTime.AddHours(2 + Convert.ToInt32(timeUseBuffer.ToString()));
                    return dateTime;
                }
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message + Environment.NewLine + hata.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
                // Converting through the default string format drops fractions of a second from
                // the returned time.
                return Convert.ToDateTime(DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Sets currentDate and currentTime from the configured source, then uses the InControl and
        /// OutControl keys to decide whether RecordAttendance runs or a refusal message is shown.
        /// </summary>
        private void ProcessAttendance() {
            try {
                StringBuilder timeTypeBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "TimeType", string.Empty, timeTypeBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                // Only the exact value "1" selects network time; any other value, including empty,
                // uses the local clock.
                if(timeTypeBuffer.ToString()=="1") {
                    networkTime = GetNetworkTime();
                    // ToShortDateString follows the current culture, so the table name and stored
                    // times depend on the machine's regional settings.
                    currentDate = networkTime.ToShortDateString();
                    currentTime = networkTime.ToShortTimeString();
                }
                else {
                    currentDate = DateTime.Now.ToShortDateString();
                    currentTime = DateTime.Now.ToShortTimeString();
                }

                StringBuilder inControlBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "InControl", string.Empty, inControlBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                StringBuilder outControlBuffer = new StringBuilder(256);
                GetPrivateProfileString("PdksSolar", "OutControl", string.Empty, outControlBuffer, 255, Application.StartupPath + "\\..\\Docs\\girisCikisV2.ini");
                // Both keys are compared to the exact string "True". Any other value, including
                // "true" or empty, counts as off.
                if (inControlBuffer.ToString()== "True")
                {
                    // With both controls on, a swipe is recorded without the same-minute or
                    // completed-visit checks.
                    if (outControlBuffer.ToString() == "True")
                    {
                        RecordAttendance(registryNoTextBox.Text);
                    }
                    else
                    {
                        // With only InControl on, a second swipe in the same minute as the latest
                        // stored time is refused.
                        if (HasRecordAtCurrentTime()==false)
                        {
                            RecordAttendance(registryNoTextBox.Text);
                        }else
                        {
                            resetPending = 1;
                            messageLabel.Text = "ÇALIŞMA SAATLERİNE UYGUN DEĞİLDİR..!";
                            statusPictureBox.Image = Image.FromFile(unknownImagePath);
                        }
                    }
                }
                else
                {
                    // With InControl off, an open visit found by HasCompletedVisit blocks
                    // recording; otherwise the same-minute check still applies.
                    if (HasCompletedVisit()==false)
                    {
                        if (HasRecordAtCurrentTime() == false)
                        {
                            RecordAttendance(registryNoTextBox.Text);
                        }
                        else
                        {
                            resetPending = 1;
                            messageLabel.Text = "ÇALIŞMA SAATLERİNE UYGUN DEĞİLDİR..!";
                            statusPictureBox.Image = Image.FromFile(unknownImagePath);
                        }
                    }
                    else
                    {
                        resetPending = 1;
                        messageLabel.Text = "GİRİŞ İÇİN İZİNİNİZ BULUNMAKTADIR.";
                        statusPictureBox.Image = Image.FromFile(unknownImagePath);
                    }
                }
               
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }



        /// <summary>
        /// True when the employee's latest row in today's table has FirstIN or LastOUT
        /// equal to the current minute. For example, an entry stored at "08:15" blocks another
        /// swipe until the clock shows "08:16".
        /// </summary>
        private bool HasRecordAtCurrentTime()
        {
            using SqlConnection baglanti = new SqlConnection(AppDatabase.GetConnectionString());
            // It has no try block, so database errors propagate to ProcessAttendance's catch and
            // no message is shown. Brackets in the date are doubled so the value stays inside the
            // bracketed table name.
            baglanti.Open();
            string query = @"Select SicilNo, FirstIN, LastOUT from [" + currentDate.Replace("]", "]]") + @"] where (FirstIN <> '' or LastOUT <> '') 
            and (@SicilNo = SicilNo) order by sId desc";
            SqlCommand command = new SqlCommand(query, baglanti);
            command.Parameters.AddWithValue("@SicilNo", registryNoTextBox.Text);
            SqlDataReader dr = command.ExecuteReader();
            string firstIn = string.Empty;
            string lastOut = string.Empty;
            while (dr.Read())
            {
                firstIn = dr["FirstIN"].ToString();
                lastOut = dr["LastOUT"].ToString();
                // Only the first row is read, which is the latest sId because of the descending
                // order.
                break;
            }
            baglanti.Close();
            if((firstIn == currentTime) || (lastOut == currentTime))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selects today's rows for the number where exactly one of FirstIN and LastOUT is empty.
        /// For example, FirstIN "08:00" with LastOUT "" gives true, while FirstIN "" with LastOUT
        /// "17:00" gives false. Rows holding the entry placeholder have both columns filled and are
        /// excluded, and on any error it returns false.
        /// </summary>
        private bool HasCompletedVisit()
        {
            try
            {   using SqlConnection baglanti = new SqlConnection(AppDatabase.GetConnectionString());
                baglanti.Open();
                string query = @"Select sId, SicilNo, FirstIN, LastOUT from  ["
                    + currentDate.Replace("]", "]]") + @"] where (FirstIN <> '' or LastOUT <> '') and (@SicilNo = SicilNo) and (FirstIN = '' or LastOUT = '')"; 
                SqlCommand command = new SqlCommand(query, baglanti);
                command.Parameters.AddWithValue("@SicilNo", registryNoTextBox.Text);
                SqlDataReader dr = command.ExecuteReader();
                string firstIn = string.Empty, lastOut = string.Empty;
                bool completed = false;
                // The query has no ORDER BY, so the row read here is whichever the server returns
                // first.
                while (dr.Read())
                {
                    firstIn = dr["FirstIN"].ToString();
                    lastOut = dr["LastOUT"].ToString();
                    break;
                }
                baglanti.Close();
                if (firstIn != string.Empty && lastOut != "Giriş Yapıldı !!!")
                {
                    completed = true;
                }
                return completed;
            }
            catch (Exception hata)
            {
                ErrorLogger.WriteErrorLog(hata.Message + Environment.NewLine + hata.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
                return false;
            }
        }

        /// <summary>
        /// An entry is chosen when no row exists, or when the latest row's LastOUT is anything other
        /// than the entry placeholder, so a closed visit starts a new row. An exit is chosen when
        /// the placeholder is present. If neither rule matches, nothing is written and no message
        /// is shown.
        /// </summary>
        private void RecordAttendance(string registryNo) {
            try {
                using SqlConnection baglanti = new SqlConnection(AppDatabase.GetConnectionString());
                baglanti.Open();
                // The descending sId order puts the employee's latest row for today first, and
                // only that row is read.
                string query = @"Select sId, SicilNo, FirstIN, LastOUT from [" + currentDate.Replace("]", "]]") + @"] where (@SicilNo = SicilNo) order by sId desc";
                SqlCommand command = new SqlCommand(query, baglanti);
                command.Parameters.AddWithValue("@SicilNo", registryNoTextBox.Text);
                SqlDataReader dr = command.ExecuteReader();
                string action = string.Empty, firstIn = string.Empty, lastOut = string.Empty;
                while (dr.Read()) {
                    firstIn = dr["FirstIN"].ToString();
                    lastOut = dr["LastOUT"].ToString();
                    break;
                }
                baglanti.Close();
                baglanti.Dispose();
                command.Dispose();

                // For example, no rows gives entry, and FirstIN "08:00" with LastOUT "17:00" also
                // gives entry. FirstIN "08:00" with the placeholder gives exit, and FirstIN ""
                // with LastOUT "17:00" matches neither rule.
                if ((firstIn != string.Empty && lastOut != "Giriş Yapıldı !!!") || (firstIn == string.Empty && lastOut == string.Empty)) {
                    action = "giris";
                } else if (firstIn != string.Empty && lastOut == "Giriş Yapıldı !!!") {
                    action = "cikis";
                }

                if (action == "giris") {
                    // The connection and command objects disposed above are reused here, with the
                    // connection string set again before Open.
                    baglanti.ConnectionString = AppDatabase.GetConnectionString();
                    baglanti.Open();
                    // A new row stores the placeholder text in LastOUT, which marks the visit as
                    // open until an exit replaces it.
                    string insertQuery = @"Insert into [" + currentDate.Replace("]", "]]") + @"] ([SicilNo],[FirstIN],[LastOUT]) 
Values (@SicilNo,@FirstIN,'Giriş Yapıldı !!!')";
                    command.CommandText = insertQuery; command.Connection = baglanti;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@SicilNo", registryNo);
                    command.Parameters.AddWithValue("@FirstIN", currentTime);
                    command.ExecuteNonQuery();
                    baglanti.Close();
                    resetPending = 1;
                    // The previous image is disposed before loading a new one, because
                    // Image.FromFile keeps its source file open until the image is disposed.
                    statusPictureBox.Image?.Dispose();
                    statusPictureBox.Image = null;
                    statusPictureBox.Image = Image.FromFile(successImagePath);
                    this.messageLabel.Text = employeeName + " " + employeeNo + " '' " + currentDate + " " + currentTime;
                }
                else if (action== "cikis")
                {
                    baglanti.ConnectionString = AppDatabase.GetConnectionString();
                    baglanti.Open();
                    // This updates every row for the number in today's table that still holds the
                    // placeholder, not only the latest row.
                    string updateQuery = @"Update [" + currentDate.Replace("]", "]]") + @"] set [LastOUT] = @LastOUT where [SicilNo] = @SicilNo and [LastOUT] = 'Giriş Yapıldı !!!'";
                    command.CommandText = updateQuery; command.Connection = baglanti;
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@LastOUT", currentTime);
                    command.Parameters.AddWithValue("@SicilNo", registryNo);
                    command.ExecuteNonQuery();
                    baglanti.Close();
                    resetPending = 1;
                    statusPictureBox.Image?.Dispose();
                    statusPictureBox.Image = null;
                    statusPictureBox.Image = Image.FromFile(exitImagePath);
                    this.messageLabel.Text = employeeName + " " + employeeNo + " -- " + currentDate + " " + currentTime;
                }
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Runs once per second, because the timer interval is 1000 ms.
        /// </summary>
        private void clockTimer_Tick(object sender,EventArgs e) {
            try
            {
                clockLabel.Text = DateTime.Now.ToLongDateString() + "   " + DateTime.Now.ToLongTimeString();
                // It alternates the exit label for the first 10 ticks; after that it fixes the
                // label at "-".
                if (blinkCount != 0)
                {
                    blinkCount--;
                    if (this.exitLabel.Text == "-")
                    {
                        this.exitLabel.Text = "|";
                    }
                    else
                    {
                        if (this.exitLabel.Text == "|")
                        {
                            this.exitLabel.Text = "-";
                        }
                    }
                }
                else
                {
                    this.exitLabel.Text = "-";
                }
                // A result stays on screen for three ticks after resetPending is set, about three
                // seconds, and then the input and status image are cleared.
                if (this.resetPending == 1)
                {
                    this.resetTicks++;
                    if (this.resetTicks == 3)
                    {
                        this.resetPending = 0;
                        this.resetTicks = 0;
                        registryNoTextBox.Text = string.Empty; messageLabel.Text = string.Empty;
                        this.registryNoTextBox.ReadOnly = false;
                        // The status image is disposed so that its file is released before the
                        // next result loads an image.
                        this.statusPictureBox.Image?.Dispose();
                        this.statusPictureBox.Image = null;
                    }
                }
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Opens the fixed web address through the shell's default handler, and logs any failure.
        /// </summary>
        private void websiteLabel_Click(object sender, EventArgs e) {
            try {
                Process.Start("http://www.melnolor.example");
            } catch (Exception hata) {
                ErrorLogger.WriteErrorLog(hata.Message, this.Text, DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Disposes designer components, including the clock timer created inside the components
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The timer starts enabled at 1000 ms as soon as it is
        /// created here, and the Load handler that calls LoadSettings is attached last.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AttendanceForm));
            exitLabel = new Label();
            titleLabel = new Label();
            promptLabel = new Label();
            registryNoTextBox = new TextBox();
            messageLabel = new Label();
            clockTimer = new Timer(this.components);
            headerPictureBox1 = new PictureBox();
            headerPictureBox2 = new PictureBox();
            inputPanel = new Panel();
            clockLabel = new Label();
            backgroundPictureBox = new PictureBox();
            statusPictureBox = new PictureBox();
            websiteLabel = new Label();
            ((ISupportInitialize)(this.headerPictureBox1)).BeginInit();
            ((ISupportInitialize)(this.headerPictureBox2)).BeginInit();
            this.inputPanel.SuspendLayout();
            ((ISupportInitialize)(this.backgroundPictureBox)).BeginInit();
            ((ISupportInitialize)(this.statusPictureBox)).BeginInit();
            base.SuspendLayout();
            this.exitLabel.AutoSize = true;
            this.exitLabel.BackColor = Color.Transparent;
            this.exitLabel.Cursor = Cursors.Hand;
            this.exitLabel.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.exitLabel.ForeColor = Color.Maroon;
            this.exitLabel.Location = new Point(2, 6);
            this.exitLabel.Name = "Label1";
            this.exitLabel.Size = new Size(18, 18);
            this.exitLabel.TabIndex = 0;
            this.exitLabel.Text = "|";
            this.exitLabel.Click += new EventHandler(this.exitLabel_Click);
            this.titleLabel.Anchor = AnchorStyles.None;
            this.titleLabel.BackColor = Color.Transparent;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 25f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.titleLabel.ForeColor = Color.OliveDrab;
            this.titleLabel.Location = new Point(14, 188);
            this.titleLabel.Name = "Label2";
            this.titleLabel.Size = new Size(1245, 138);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "GÜNAYDIN....";
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.promptLabel.BackColor = Color.Transparent;
            this.promptLabel.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.promptLabel.ForeColor = Color.DarkSlateGray;
            this.promptLabel.Location = new Point(71, 30);
            this.promptLabel.Name = "Label3";
            this.promptLabel.Size = new Size(211, 36);
            this.promptLabel.TabIndex = 2;
            this.promptLabel.Text = "GÜNAYDIN....";
            this.promptLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.registryNoTextBox.BackColor = Color.White;
            this.registryNoTextBox.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.registryNoTextBox.ForeColor = Color.DarkSlateGray;
            this.registryNoTextBox.Location = new Point(71, 69);
            this.registryNoTextBox.Name = "TextBox1";
            this.registryNoTextBox.Size = new Size(210, 38);
            this.registryNoTextBox.TabIndex = 3;
            this.registryNoTextBox.KeyPress += new KeyPressEventHandler(this.registryNoTextBox_KeyPress);
            this.messageLabel.Anchor = AnchorStyles.Left;
            this.messageLabel.BackColor = Color.Transparent;
            this.messageLabel.Font = new Font("Microsoft Sans Serif", 20f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.messageLabel.ForeColor = Color.SaddleBrown;
            this.messageLabel.Location = new Point(198, 717);
            this.messageLabel.Name = "Label4";
            this.messageLabel.Size = new Size(1031, 36);
            this.messageLabel.TabIndex = 4;
            this.clockTimer.Enabled = true;
            this.clockTimer.Interval = 1000;
            this.clockTimer.Tick += new EventHandler(this.clockTimer_Tick);
            this.headerPictureBox1.BackColor = Color.Transparent;
            this.headerPictureBox1.Location = new Point(22, 28);
            this.headerPictureBox1.Name = "PictureBox1";
            this.headerPictureBox1.Size = new Size(158, 185);
            this.headerPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.headerPictureBox1.TabIndex = 5;
            this.headerPictureBox1.TabStop = false;
            this.headerPictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.headerPictureBox2.BackColor = Color.Transparent;
            this.headerPictureBox2.Location = new Point(1029, 28);
            this.headerPictureBox2.Name = "PictureBox2";
            this.headerPictureBox2.Size = new Size(190, 162);
            this.headerPictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.headerPictureBox2.TabIndex = 6;
            this.headerPictureBox2.TabStop = false;
            this.inputPanel.Anchor = AnchorStyles.None;
            this.inputPanel.BackColor = Color.Transparent;
            this.inputPanel.Controls.Add(this.clockLabel);
            this.inputPanel.Controls.Add(this.promptLabel);
            this.inputPanel.Controls.Add(this.registryNoTextBox);
            this.inputPanel.Location = new Point(478, 346);
            this.inputPanel.Name = "Panel1";
            this.inputPanel.Size = new Size(345, 151);
            this.inputPanel.TabIndex = 7;
            this.clockLabel.BackColor = Color.Transparent;
            this.clockLabel.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.clockLabel.ForeColor = Color.DimGray;
            this.clockLabel.Location = new Point(3, 121);
            this.clockLabel.Name = "LabelZaman";
            this.clockLabel.Size = new Size(338, 27);
            this.clockLabel.TabIndex = 4;
            this.clockLabel.Text = "GÜNAYDIN....";
            this.clockLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.backgroundPictureBox.Location = new Point(14, 257);
            this.backgroundPictureBox.Name = "PictureBox3";
            this.backgroundPictureBox.Size = new Size(14, 12);
            this.backgroundPictureBox.TabIndex = 8;
            this.backgroundPictureBox.TabStop = false;
            this.backgroundPictureBox.Visible = false;
            this.statusPictureBox.Anchor = AnchorStyles.Left;
            this.statusPictureBox.BackColor = Color.Transparent;
            this.statusPictureBox.Location = new Point(14, 605);
            this.statusPictureBox.Name = "PictureBox4";
            this.statusPictureBox.Size = new Size(130, 130);
            this.statusPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.statusPictureBox.TabIndex = 9;
            this.statusPictureBox.TabStop = false;
            this.websiteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.websiteLabel.AutoSize = true;
            this.websiteLabel.BackColor = Color.Transparent;
            this.websiteLabel.Cursor = Cursors.Hand;
            this.websiteLabel.ForeColor = Color.Gray;
            this.websiteLabel.Location = new Point(1098, 737);
            this.websiteLabel.Name = "Label7";
            this.websiteLabel.Size = new Size(103, 15);
            this.websiteLabel.TabIndex = 10;
            this.websiteLabel.Text = "www.melnolor.example";
            this.websiteLabel.Click += new EventHandler(this.websiteLabel_Click);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(1265, 763);
            base.Controls.Add(this.websiteLabel);
            base.Controls.Add(this.statusPictureBox);
            base.Controls.Add(this.backgroundPictureBox);
            base.Controls.Add(this.inputPanel);
            base.Controls.Add(this.headerPictureBox2);
            base.Controls.Add(this.headerPictureBox1);
            base.Controls.Add(this.messageLabel);
            base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.exitLabel);
            base.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "Panel_Sirket";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Panel_Sirket";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.AttendanceForm_Load);
            ((ISupportInitialize)(this.headerPictureBox1)).EndInit();
            ((ISupportInitialize)(this.headerPictureBox2)).EndInit();
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            ((ISupportInitialize)(this.backgroundPictureBox)).EndInit();
            ((ISupportInitialize)(this.statusPictureBox)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
