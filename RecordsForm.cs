/*
 * Maintains a list of database records from one Windows Forms screen: a grid filtered by the top
 * text box, plus save, two-step update and delete buttons. Loading the form and every change to
 * the filter text call ShowData, which rebuilds the grid from a fresh query. Clicking a row stores
 * its hidden key in Kd_Supl and fetches its name into the lower text box, and the update and
 * delete handlers act on that key. Each action opens its own connection, and the handlers catch
 * their exceptions and log them through ErrorLogger rather than showing them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

public sealed class RecordsForm : Form
{
	/// <summary>
	/// Key of the row last clicked in the grid, taken from its hidden first column. Empty means
	/// nothing is selected. Delete and Update refuse to run while it is empty, and it is cleared
	/// after each save and delete.
	/// </summary>
	private string Kd_Supl = "";
	
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox supplierGroupBox;
	private System.Windows.Forms.Button btnSave;
	private System.Windows.Forms.Button btnDel;
	private System.Windows.Forms.TextBox Txtsupplier;
	private System.Windows.Forms.Label Label2;
	private System.Windows.Forms.Button btnUpd;
	/// <summary>
	/// Holds the name fetched for the clicked row; it is enabled only between the two update
	/// clicks, when its text becomes the new name that UpdateRecord writes.
	/// </summary>
	private System.Windows.Forms.TextBox selectedNameTextBox;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.DataGridView supplierGridView;
	
	public RecordsForm ()
	{
		InitializeComponent();
	}
	/// <summary>
	/// Fills the grid once when the form opens; ShowData also logs its own failures.
	/// </summary>
	private void RecordsForm_Load (object sender, EventArgs e)
	{
		try
		{
			ShowData();	
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Reloads the grid from a query on AppConstants.ListTable built around the filter text, fills
	/// a table named "NAMA" and binds the DataSet's first table. Any failure, such as an
	/// unreachable server, is logged and not rethrown, so callers carry on.
	/// </summary>
	private void ShowData()
	{
		try
		{
			SqlConnection cn = new SqlConnection (AppDatabase.GetConnectionString());
			// The filter text goes through EscapeSql before it is spliced between the two resolved
			// fragments, so an empty box contributes an empty string.
			string sql = " Select * from "+AppConstants.ListTable+StringResolver.Resolve(1588914385)+EscapeSql(Txtsupplier.Text)+StringResolver.Resolve(1588914234);
			SqlDataAdapter da1 = new SqlDataAdapter (sql, cn);
			DataSet ds1 = new DataSet ();
			
			// Fill opens the still-closed connection itself and closes it again when done, so no
			// Open call is needed here.
			da1.Fill ( ds1,"NAMA");
			supplierGridView.DataSource = ds1.Tables[0];
			// Column 0 holds the key that supplierGridView_CellClick reads, so it is hidden but
			// must remain the first column the query returns.
			supplierGridView.Columns[0].Visible = false;
			supplierGridView.Columns[1].HeaderText = "  "+"Detail Supplier 管理配置";
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Runs one statement built from a resolved prefix, the escaped filter text and a closing "')
	/// ", then resets the filter and the selection. Only an exactly empty box is refused; a box
	/// holding a single space passes the check and is sent as " ".
	/// </summary>
	private void btnSave_Click (object sender, EventArgs e)
	{
		try
		{
			if (Txtsupplier.Text != String.Empty)
			{
				using SqlConnection cn = new SqlConnection (AppDatabase.GetConnectionString());
				cn.Open();
				string sql = StringResolver.Resolve(1588914296)+EscapeSql(Txtsupplier.Text)+"') ";
				SqlCommand cmd = new SqlCommand (sql, cn);
				cmd.ExecuteNonQuery();
				cn.Close();				
				MessageBox.Show ( 
    "Your record has been saved successfully\n\n" +
    "資料保存成功。",
    "Update Records",
    MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk
);
				
				// Clearing the box raises TextChanged, which already reloads the grid with an
				// empty filter; the ShowData call below reloads it once more.
				Txtsupplier.Text = String.Empty;
				ShowData();
				Kd_Supl = "";
				
			}
			else
			{
				MessageBox.Show ( 
    "Please fill Description\n\n" +
    "請輸入供應商名稱",
    "Data Error",
    MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk
);
				this.ActiveControl = Txtsupplier;
			}
			
		}
		catch (Exception ex)
		{
			
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Looks up the row whose key equals Kd_Supl and copies its AppConstants.NameColumn value into
	/// selectedNameTextBox. If several rows match, the last one read wins; if none match, the box
	/// keeps its previous text. Errors are logged, not rethrown.
	/// </summary>
	private void Record_getData()
	{
		try
		{
			using SqlConnection cn1 = new SqlConnection (AppDatabase.GetConnectionString());
			cn1.Open();
			
			string sql1 = StringResolver.Resolve(1588914446)+AppConstants.NameColumn+StringResolver.Resolve(1588914531)+EscapeSql(Kd_Supl)+"'";
			SqlCommand cmd1 = new SqlCommand (sql1, cn1);
			SqlDataReader dr1;
			dr1 = cmd1.ExecuteReader();
			while (dr1.Read())
			{
				selectedNameTextBox.Text = dr1[AppConstants.NameColumn].ToString();
				
			}
			cn1.Close();
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Returns 1 when AppConstants.LookupTable has a row whose Des_Supl equals ctrl and whose key
	/// equals the current selection, otherwise 0. It has no handler of its own, so connection or
	/// query errors reach btnUpdate_Click, which logs them. For example, with key "S01" selected
	/// and ctrl equal to the name already stored there for "S01", the result is 1 and the update is
	/// refused.
	/// </summary>
	public int RecordExists (string ctrl)
	{
		int ada = 0;			
		using SqlConnection cn1 = new SqlConnection (AppDatabase.GetConnectionString());
		cn1.Open();
		string sql1 =  " Select * from "+AppConstants.LookupTable+" where Des_Supl='"+EscapeSql(ctrl)+"' and Kd_Supl='"+EscapeSql(Kd_Supl)+"'";
		SqlCommand cmd1 = new SqlCommand (sql1, cn1);
		SqlDataReader dr1;
		dr1 = cmd1.ExecuteReader();
		// The loop only flags that at least one row came back; every row is still read to the end.
		while (dr1.Read())
		{
			ada = 1;
		}
	    cn1.Close();
		return ada;
	}
		
	/// <summary>
	/// A two-state button whose state is its own caption. In the first state, with a row selected,
	/// it locks the grid, Save and Delete and unlocks the name box. In the second state it writes
	/// the new name only when RecordExists finds no matching row, then reloads and unlocks
	/// everything. With no row selected, the first branch is skipped.
	/// </summary>
	private void btnUpdate_Click (object sender, EventArgs e)
	{
		try
		{
			if (btnUpd.Text == "Update Selected" && Kd_Supl != String.Empty)
			{
				btnUpd.Text = StringResolver.Resolve(1588914854);
				// Locking the grid keeps Kd_Supl fixed between the two clicks, so the key that is
				// checked and updated is the one whose name was loaded.
				supplierGridView.Enabled = false;
				btnSave.Enabled = false;
				btnDel.Enabled = false;
				selectedNameTextBox.Enabled = true;
			}
			else if (btnUpd.Text == StringResolver.Resolve(1588914854))
			{
				// UpdateRecord logs its errors and rethrows them, so a failed update skips the
				// success message and the unlock below and the form stays in edit mode.
				if (RecordExists(selectedNameTextBox.Text) == 0)
				{
					UpdateRecord();
					ShowData();
					MessageBox.Show ( 
  "Your record has been updated successfully\n\n" +
  "資料修改成功。",
  "Update Records",
  MessageBoxButtons.OK,
  MessageBoxIcon.Asterisk
);
					// Restoring the exact caption "Update Selected" returns the button to its
					// first state; it must match the literal tested above and the one set in
					// InitializeComponent.
					btnUpd.Text = "Update Selected";
					supplierGridView.Enabled = true;
					btnSave.Enabled = true;
					btnDel.Enabled = true;
					selectedNameTextBox.Enabled = false;
				}
				else
				{
					// On a duplicate the form stays locked in the second state, so the user can
					// edit the name and click again.
					MessageBox.Show ( 
    StringResolver.Resolve(1588914886) + selectedNameTextBox.Text + StringResolver.Resolve(1588914739),
    "Data Error",
    MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk
);
					this.ActiveControl = Txtsupplier;
				}
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Writes the escaped name box text into Des_Supl of AppConstants.UpdateTable.
	/// </summary>
	private void UpdateRecord()
	{
		try
		{
			using SqlConnection cn = new SqlConnection (AppDatabase.GetConnectionString());
			cn.Open();
			string sql;
			// Only rows with the selected key are changed.
			sql = "update "+AppConstants.UpdateTable+" set Des_Supl = '"+EscapeSql(selectedNameTextBox.Text)+"' where  Kd_Supl= '"+EscapeSql(Kd_Supl)+"'";
			SqlCommand cmd = new SqlCommand (sql, cn);
			cmd.ExecuteNonQuery();
			cn.Close();
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
			throw;
		}
	}
	/// <summary>
	/// Runs AppConstants.DeleteStatement restricted to the selected key, then reloads the grid and
	/// clears the key. A failed command is logged, and the success message and reload are skipped.
	/// </summary>
	private void btnDelete_Click(object sender, EventArgs e)
	{
		try
		{
			// This guard makes the empty key mean "no selection" for delete, as the first
			// Update click does.
			if (Kd_Supl != String.Empty)
			{
				using SqlConnection cn1 = new SqlConnection (AppDatabase.GetConnectionString());
				cn1.Open();
				// The statement text must end where a WHERE clause can follow, since the key
				// condition is appended directly after it.
				string sql1 = AppConstants.DeleteStatement+" WHERE  "+
				              "Kd_Supl='"+EscapeSql(Kd_Supl)+"'";
				SqlCommand cm = new SqlCommand (sql1, cn1);
				cm.ExecuteNonQuery();
				cn1.Close();
				MessageBox.Show ( 
    "Your record has been deleted successfully\n\n" +
    "資料刪除成功。",
    "Update Records",
    MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk
);
				
				ShowData();
				Kd_Supl = "";
			}
			else
			{
				MessageBox.Show ( 
    "Please select an item to delete\n\n" +
    "請選擇要刪除的資料",
    "Data Error",
    MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk
);
			}
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	
	
	/// <summary>
	/// Stores the clicked row's hidden key and loads its name. Header clicks arrive with RowIndex
	/// -1 and Rows[-1] throws, so such a click is only logged and the previous key stays; a key
	/// cell whose Value is null throws the same way.
	/// </summary>
	private void supplierGridView_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		try
		{
			
			Kd_Supl = supplierGridView.Rows[e.RowIndex].Cells[0].Value.ToString();
			Record_getData();
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	/// <summary>
	/// Every keystroke reruns the grid query, so the list is filtered as the user types.
	/// </summary>
	private void Txtsupplier_TextChanged(object sender, EventArgs e)
	{
		try
		{
			ShowData();
		}
		catch (Exception ex)
		{
			ErrorLogger.WriteErrorLog ( ex.Message, this.Text, System.DateTime.Now.ToString() );
		}
	}
	
	/// <summary>
	/// Doubles each single quote so the value stays inside a quoted SQL literal: O'Neil becomes
	/// O''Neil. A null value becomes an empty string.
	/// </summary>
	private static string EscapeSql (string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}
	
	protected override void Dispose (bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose (disposing);
	}
	
	//------------- AUTO GENERATED CODE --------------
	
	private void InitializeComponent ()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordsForm));
		this.supplierGroupBox = new System.Windows.Forms.GroupBox();
		this.selectedNameTextBox = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.btnSave = new System.Windows.Forms.Button();
		this.btnUpd = new System.Windows.Forms.Button();
		this.btnDel = new System.Windows.Forms.Button();
		this.Txtsupplier = new System.Windows.Forms.TextBox();
		this.Label2 = new System.Windows.Forms.Label();
		this.supplierGridView = new System.Windows.Forms.DataGridView();
		this.supplierGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.supplierGridView)).BeginInit();
		this.SuspendLayout();
		
		// 
		// f1
		// 
		this.supplierGroupBox.BackColor = System.Drawing.Color.Transparent;
		this.supplierGroupBox.Controls.Add(this.supplierGridView);
		this.supplierGroupBox.Controls.Add(this.btnUpd);
		this.supplierGroupBox.Controls.Add(this.selectedNameTextBox);
		this.supplierGroupBox.Controls.Add(this.label4);
		this.supplierGroupBox.Controls.Add(this.btnDel);
		this.supplierGroupBox.Controls.Add(this.btnSave);
		this.supplierGroupBox.Controls.Add(this.Txtsupplier);
		this.supplierGroupBox.Controls.Add(this.Label2);
		this.supplierGroupBox.Location = new System.Drawing.Point(14, 14);
		this.supplierGroupBox.Name = "f1";
		this.supplierGroupBox.Size = new System.Drawing.Size(334, 412);
		this.supplierGroupBox.TabIndex = 3;
		this.supplierGroupBox.TabStop = false;
		this.supplierGroupBox.Text = "供應商 (Supplier)";
		
		// 
		// txkd
		// 
		this.selectedNameTextBox.Enabled = false;
		this.selectedNameTextBox.Location = new System.Drawing.Point(51, 309);
		this.selectedNameTextBox.Name = "txkd";
		this.selectedNameTextBox.Size = new System.Drawing.Size(275, 21);
		this.selectedNameTextBox.TabIndex = 39;
		
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(7, 313);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(43, 15);
		this.label4.TabIndex = 38;
		this.label4.Text = "Kode :";
		
		// 
		// btnSave
		// 
		this.btnSave.BackColor = System.Drawing.Color.Transparent;
		this.btnSave.Location = new System.Drawing.Point(239, 23);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(87, 27);
		this.btnSave.TabIndex = 2;
		this.btnSave.Text = "Save New";
		this.btnSave.UseVisualStyleBackColor = false;
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		
		// 
		// btnUpd
		// 
		this.btnUpd.BackColor = System.Drawing.Color.Transparent;
		this.btnUpd.Location = new System.Drawing.Point(10, 342);
		this.btnUpd.Name = "btnUpd";
		this.btnUpd.Size = new System.Drawing.Size(316, 27);
		this.btnUpd.TabIndex = 41;
		// btnUpdate_Click compares against this exact caption to detect the first state, so
		// changing the text here alone stops updates from starting.
		this.btnUpd.Text = "Update Selected";
		this.btnUpd.UseVisualStyleBackColor = false;
		this.btnUpd.Click += new System.EventHandler(this.btnUpdate_Click);
		
		// 
		// btnDel
		// 
		this.btnDel.BackColor = System.Drawing.Color.Transparent;
		this.btnDel.Location = new System.Drawing.Point(10, 375);
		this.btnDel.Name = "btnDel";
		this.btnDel.Size = new System.Drawing.Size(316, 27);
		this.btnDel.TabIndex = 37;
		this.btnDel.Text = "Delete";
		this.btnDel.UseVisualStyleBackColor = false;
		this.btnDel.Click += new System.EventHandler(this.btnDelete_Click);
		
		// 
		// Txtsupplier
		// 
		this.Txtsupplier.Location = new System.Drawing.Point(90, 25);
		this.Txtsupplier.Name = "Txtsupplier";
		this.Txtsupplier.Size = new System.Drawing.Size(142, 21);
		this.Txtsupplier.TabIndex = 1;
		// Wiring TextChanged here is what makes every edit of the filter reload the grid,
		// including the clearing done after a save.
		this.Txtsupplier.TextChanged += new System.EventHandler(this.Txtsupplier_TextChanged);
		
		// 
		// Label2
		// 
		this.Label2.AutoSize = true;
		this.Label2.Location = new System.Drawing.Point(7, 29);
		this.Label2.Name = "Label2";
		this.Label2.Size = new System.Drawing.Size(70, 15);
		this.Label2.TabIndex = 0;
		this.Label2.Text = "供應商(eng):";
		
		// 
		// dg1
		// 
		this.supplierGridView.AllowUserToAddRows = false;
		this.supplierGridView.AllowUserToResizeColumns = false;
		this.supplierGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.supplierGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this.supplierGridView.BackgroundColor = System.Drawing.Color.White;
		this.supplierGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.supplierGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.supplierGridView.ColumnHeadersHeight = 35;
		this.supplierGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
		dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
		dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.supplierGridView.DefaultCellStyle = dataGridViewCellStyle2;
		this.supplierGridView.Location = new System.Drawing.Point(10, 57);
		this.supplierGridView.MultiSelect = false;
		this.supplierGridView.Name = "dg1";
		this.supplierGridView.ReadOnly = true;
		this.supplierGridView.RowHeadersVisible = false;
		this.supplierGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.supplierGridView.Size = new System.Drawing.Size(323, 246);
		this.supplierGridView.TabIndex = 43;
		// This handler is the only place Kd_Supl is set from grid data.
		this.supplierGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.supplierGridView_CellClick);
		// 
		// RecordsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
		this.ClientSize = new System.Drawing.Size(360, 440);
		this.Controls.Add(this.supplierGroupBox);
		this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Supplier";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Supplier 管理配置";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.RecordsForm_Load);
		this.supplierGroupBox.ResumeLayout(false);
		this.supplierGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.supplierGridView)).EndInit();
		this.ResumeLayout(false);
	}
}
