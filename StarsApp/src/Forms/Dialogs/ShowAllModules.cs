/*
 * Lists the active course modules (IS_INACTIVE = 0) in a read-only grid and lets the user pick
 * one. The query result is loaded once in the constructor, and the Add button copies the selected
 * row's ID into ModuleID before closing with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SelnoVel.Stars.Forms.Dialogs
{
  /// <summary>
  /// This dialog shows the active modules to pick one from
  /// </summary>
  public partial class ShowAllModules : Form
  {
    /// <summary>
    /// Holds a picked value only after the dialog has closed with DialogResult.OK; otherwise it
    /// keeps its default of 0.
    /// </summary>
    public int ModuleID { get; set; }

    DataTable Modules;
    public ShowAllModules()
    {
      InitializeComponent();
      dataGridView1.RowHeadersVisible = false;
      Modules = new DataTable();

      using (StarsDB db = new StarsDB(true))
      {
        using (SqlCommand cmd = db.NewCommand(
          @"SELECT 
  cm.COURSE_MODULE_ID AS 'ID',
  cm.CODE AS 'CODE',
  cm.NAME AS 'NAME',
  cm.HOURS AS 'HOURS' 
  FROM COURSE_MODULES cm WHERE cm.IS_INACTIVE = 0"))
        {
          SqlDataAdapter da = new SqlDataAdapter(cmd);
          da.Fill(Modules);
        }
      }
      dataGridView1.DataSource = Modules;
      // The ID stays in the table but is hidden; button1_Click reads it as cell 0, so ID must
      // remain the first column of the SELECT.
      dataGridView1.Columns["ID"].Visible = false;
    }

    private void button1_Click(object sender, EventArgs e)
    {
      try
      {
        ModuleID = int.Parse(dataGridView1.SelectedRows[0].Cells[0].Value.ToString());
      }
      catch
      {
        // With no selected row, SelectedRows[0] throws, and the dialog then closes without OK.
        DialogResult = System.Windows.Forms.DialogResult.None;
        this.Close();
        return;
      }
      DialogResult = System.Windows.Forms.DialogResult.OK;
    }
  }
}
