/*
 * Saves the settings from the system configuration window to the database when OK is clicked. Each
 * setting is written in its own step, opening a fresh StarsDB for each write. A failure in one
 * step does not stop the others: errors are either swallowed or, for grid rows, reported per row.
 * Levels from the grid are upserted into CLASS_TYPE_MATERIAL, each linked to the Moodle course
 * whose full name matches. Invoice due days and enrol-window days are written only when their
 * checkboxes are ticked and the entered value passes its check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class SystemConfigurationWindow : Form
    {
        /// <summary>
        /// Runs four independent saves in order. The local makeChange is reused only by the
        /// enrol-days step.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            bool makeChange;
            int result;

            // Save the change course session filter config option
            try
            {
                using (StarsDB db = new StarsDB(true))
                {
                    // bool.ToString() stores "True" or "False". Any error here is swallowed so the
                    // remaining saves still run.
                    using (SqlCommand sql = db.NewCommand("UPDATE dbo.APP_CONFIG SET CONFIG_VALUE='" + checkBox17.Checked.ToString() + "' WHERE CONFIG_NAME = 'CHANGE_COURSE_SESSION_FILTER'"))
                    {
                        sql.ExecuteScalar();
                    }
                }
            }
            catch { }

            // First, save the courses. It has to be done here as some of these levels may not be a course from moodle, therefore we cannot enrol that level.
            try
            {
                // A row with an empty cell in columns 0 to 3 throws on ToString; the user is told
                // and the remaining rows are still saved. The grid's empty new row is skipped.
                foreach (DataGridViewRow row in LevelsData.Rows)
                {
                    if (row.IsNewRow) continue;
                    try
                    {
                    string id = row.Cells[0].Value.ToString();
                    string ctid = row.Cells[1].Value.ToString();
                    string name = row.Cells[2].Value.ToString();
                    string courseName = row.Cells[3].Value.ToString();
                    // mcid stays empty when no entry in ClassesInMoodle has a full name equal to
                    // the level's course name. When several match, the first one wins.
                    string mcid = "";
                    try
                    {
                        foreach (var x in ClassesInMoodle)
                        {
                            if (x.fullname == courseName)
                            {
                                mcid = x.id;
                                break;
                            }
                        }
                    }
                    catch { }

                    using (StarsDB db = new StarsDB(true))
                    {
                        // Updates the row for this class type ID, or inserts one if none exists.
                        // The key comes from grid column 1, while column 0 is read but not used in
                        // the statement.
                        string sql = "SET IDENTITY_INSERT CLASS_TYPE_MATERIAL ON " +
                              "IF EXISTS(SELECT * FROM CLASS_TYPE_MATERIAL WHERE CLASS_TYPE_ID = @ID) " +
                              "BEGIN " +
                              "UPDATE CLASS_TYPE_MATERIAL SET MATERIAL_NAME = @MNAME, MOODLE_COURSE_ID = @MCID WHERE CLASS_TYPE_ID = @ID " +
                              "END " +
                              "ELSE " +
                              "BEGIN " +
                              "INSERT INTO CLASS_TYPE_MATERIAL(CLASS_TYPE_ID, MATERIAL_NAME, MOODLE_COURSE_ID) VALUES(@ID, @MNAME, @MCID) " +
                              "END";

                        // This command is never executed. It only holds the parameters, which are
                        // copied onto a command created from db below.
                        SqlCommand sqlcmd = new SqlCommand(sql);
                        sqlcmd.CommandTimeout = 0;
                        sqlcmd.Parameters.Add("@ID", SqlDbType.Int);
                        sqlcmd.Parameters["@ID"].Value = ctid;
                        sqlcmd.Parameters.Add("@MNAME", SqlDbType.VarChar);
                        sqlcmd.Parameters["@MNAME"].Value = courseName;
                        try
                        {
                            sqlcmd.Parameters.Add("@MCID", SqlDbType.VarChar);
                            sqlcmd.Parameters["@MCID"].Value = mcid;
                        }
                        catch { }
                        using (SqlCommand sqlcmd2 = db.NewCommand(sqlcmd.CommandText))
                        {
                            foreach (SqlParameter param in sqlcmd.Parameters)
                            {
                                // Every value is re-added as a string, so the Int and VarChar
                                // types declared above do not carry over. A non-numeric class type
                                // ID then fails on the server and lands in the per-row catch.
                                sqlcmd2.Parameters.AddWithValue(param.ParameterName, param.Value.ToString());
                            }
                            sqlcmd2.ExecuteScalar();
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        // Reports the failure for this row and moves on to the next one.
                        MessageBox.Show("A level could not be saved: " + ex.Message);
                    }
                }
            }
            catch { }

            // Then save the due days
            makeChange = false; result = 0;
            // The value must parse as an integer and be at least 1. For example, "30" is stored,
            // while "0" or "abc" leave the setting unchanged.
            if (checkBox16.Checked && int.TryParse(textBox1.Text, out result))
            {
                if (result >= 1)
                {
                    using (StarsDB db = new StarsDB(true))
                    {
                        using (SqlCommand sql = db.NewCommand("UPDATE dbo.APP_CONFIG SET CONFIG_VALUE=" + result.ToString() + " WHERE CONFIG_NAME = 'INVOICE_DUE_DAYS'"))
                        {
                            sql.ExecuteScalar();
                        }
                    }
                }
            }

            // Then save the window to enrol days
            if (checkBox15.Checked)
            {
                // This default is replaced in both branches below before it can be written.
                string value = "45";
                try
                {
                    // SelectedItem is null when the text does not match a list item, so ToString
                    // throws and the typed text is used instead. A selected item is accepted
                    // without a numeric check.
                    value = comboBox3.SelectedItem.ToString();
                    makeChange = true;
                }
                catch
                {
                    value = comboBox3.Text;
                    try
                    {
                        value = comboBox3.Text;
                        // Typed text must parse to a positive integer. For example, "60" is saved,
                        // while "0" or "abc" set makeChange to false and nothing is written.
                        if (int.Parse(value) > 0)
                            makeChange = true;
                    }
                    catch
                    {
                        makeChange = false;
                    }
                }

                if (makeChange)
                {
                    using (StarsDB db = new StarsDB(true))
                    {
                        using (SqlCommand sql = db.NewCommand("UPDATE dbo.APP_CONFIG SET CONFIG_VALUE=@VALUE WHERE CONFIG_NAME = 'EnrolGroupDays'"))
                        {
                            sql.Parameters.AddWithValue("@VALUE", value);
                            sql.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
