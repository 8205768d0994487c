/*
 * Keeps the class-session parts of the tour group window in line with configuration and handles
 * removing students from class sessions. Configured labels become grid column headers and
 * drop-down menu texts. A flag per session in courseSessions decides whether each session's grid
 * column and its assign/unassign menu items are shown. Two builders create the "Assign Class" and
 * "Unassign Class" drop-downs, each with eight items whose Tag holds the session number 1 to 8.
 * Both builders must run before SetClassColumns or the text setters, since those touch the items
 * they create. Unassigning asks for confirmation when the selected students hold different
 * classes, then clears each row and calls a stored query per student.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Business;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters;
using SelnoVel.Stars.Data;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Applies the ten configured student custom-field labels to three separate column sets, so
        /// the same field keeps the same header wherever it is shown.
        /// </summary>
        private void SetCustomColumnHeaders()
        {
            // Columns CUSTOM_1 to CUSTOM_10 take Field1 to Field10 in order; an empty label gives
            // an empty header.
            CUSTOM_1Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field1;
            CUSTOM_2Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field2;
            CUSTOM_3Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field3;
            CUSTOM_4Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field4;
            CUSTOM_5Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field5;
            CUSTOM_6Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field6;
            CUSTOM_7Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field7;
            CUSTOM_8Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field8;
            CUSTOM_9Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field9;
            CUSTOM_10Column.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field10;

            // The Accom columns repeat the same ten labels in the same order.
            CUSTOM_1AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field1;
            CUSTOM_2AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field2;
            CUSTOM_3AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field3;
            CUSTOM_4AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field4;
            CUSTOM_5AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field5;
            CUSTOM_6AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field6;
            CUSTOM_7AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field7;
            CUSTOM_8AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field8;
            CUSTOM_9AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field9;
            CUSTOM_10AccomColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field10;

            // The Class columns, shown in ClassesDataGridView, get the same labels as well.
            CUSTOM_1ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field1;
            CUSTOM_2ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field2;
            CUSTOM_3ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field3;
            CUSTOM_4ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field4;
            CUSTOM_5ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field5;
            CUSTOM_6ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field6;
            CUSTOM_7ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field7;
            CUSTOM_8ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field8;
            CUSTOM_9ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field9;
            CUSTOM_10ClassColumn.HeaderText = Globals.Configuration.CustomFields.TourGroupStudent.Field10;
        }

        /// <summary>
        /// Sets every session flag to the same value, for example false to hide all sessions; grid
        /// columns and menu items change only when SetClassColumns runs afterwards.
        /// </summary>
        private void SetAllCourseSessions(bool value)
        {
            // Walks the whole array, so it works for any length, though SetClassColumns reads
            // indexes 0 to 7 and needs at least eight entries.
            for (int c = 0; c < courseSessions.Length; c++)
                courseSessions[c] = value;
        }

        /// <summary>
        /// Brings ClassesDataGridView and both session menus in line with the configured class
        /// names and the courseSessions flags; index 0 belongs to session 1, index 7 to session 8.
        /// </summary>
        private void SetClassColumns()
        {
            // Layout is held back while up to eight columns are added or removed, and is redone
            // once at the end.
            ClassesDataGridView.SuspendLayout();
            // set column titles
            CLASS_NAME_1Column.HeaderText = Globals.Configuration.ClassSessions.Class1;
            CLASS_NAME_2Column.HeaderText = Globals.Configuration.ClassSessions.Class2;
            CLASS_NAME_3Column.HeaderText = Globals.Configuration.ClassSessions.Class3;
            CLASS_NAME_4Column.HeaderText = Globals.Configuration.ClassSessions.Class4;
            CLASS_NAME_5Column.HeaderText = Globals.Configuration.ClassSessions.Class5;
            CLASS_NAME_6Column.HeaderText = Globals.Configuration.ClassSessions.Class6;
            CLASS_NAME_7Column.HeaderText = Globals.Configuration.ClassSessions.Class7;
            CLASS_NAME_8Column.HeaderText = Globals.Configuration.ClassSessions.Class8;

            // Menu texts use the same configured names as the column headers, so a menu item and
            // its column show the same label.
            unassignSession1ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class1;
            unassignSession2ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class2;
            unassignSession3ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class3;
            unassignSession4ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class4;
            unassignSession5ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class5;
            unassignSession6ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class6;
            unassignSession7ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class7;
            unassignSession8ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class8;

            // An unassign item appears only for sessions whose flag is true, so the user cannot
            // pick a session that has no column in the grid.
            unassignSession1ToolStripMenuItem.Visible = courseSessions[0];
            unassignSession2ToolStripMenuItem.Visible = courseSessions[1];
            unassignSession3ToolStripMenuItem.Visible = courseSessions[2];
            unassignSession4ToolStripMenuItem.Visible = courseSessions[3];
            unassignSession5ToolStripMenuItem.Visible = courseSessions[4];
            unassignSession6ToolStripMenuItem.Visible = courseSessions[5];
            unassignSession7ToolStripMenuItem.Visible = courseSessions[6];
            unassignSession8ToolStripMenuItem.Visible = courseSessions[7];

            // Assign items follow the same flags, so the assign menu and the unassign menu always
            // list the same sessions.
            assignSession1ToolStripMenuItem.Visible = courseSessions[0];
            assignSession2ToolStripMenuItem.Visible = courseSessions[1];
            assignSession3ToolStripMenuItem.Visible = courseSessions[2];
            assignSession4ToolStripMenuItem.Visible = courseSessions[3];
            assignSession5ToolStripMenuItem.Visible = courseSessions[4];
            assignSession6ToolStripMenuItem.Visible = courseSessions[5];
            assignSession7ToolStripMenuItem.Visible = courseSessions[6];
            assignSession8ToolStripMenuItem.Visible = courseSessions[7];

            // The XOR is true only when the grid and the flag disagree, and only then is the
            // column toggled. Present with flag false gives true^false, so the column is removed;
            // absent with flag true gives false^true, so it is added; matching states do nothing,
            // so calling this twice changes nothing the second time.
            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_1Column) ^ courseSessions[0])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_1Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_1Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_1Column);

            // Add appends a column to the end of the collection, so a column that was removed and
            // then added again goes after the columns already there.
            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_2Column) ^ courseSessions[1])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_2Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_2Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_2Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_3Column) ^ courseSessions[2])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_3Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_3Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_3Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_4Column) ^ courseSessions[3])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_4Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_4Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_4Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_5Column) ^ courseSessions[4])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_5Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_5Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_5Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_6Column) ^ courseSessions[5])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_6Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_6Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_6Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_7Column) ^ courseSessions[6])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_7Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_7Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_7Column);

            if (ClassesDataGridView.Columns.Contains(CLASS_NAME_8Column) ^ courseSessions[7])
                if (ClassesDataGridView.Columns.Contains(CLASS_NAME_8Column))
                    ClassesDataGridView.Columns.Remove(CLASS_NAME_8Column);
                else
                    ClassesDataGridView.Columns.Add(CLASS_NAME_8Column);
            // Passing true makes the grid lay itself out again at once with its final set of
            // columns.
            ClassesDataGridView.ResumeLayout(true);
        }

        /// <summary>
        /// Any change to the session configuration refreshes headers, visibility and both menu
        /// texts, whichever property changed.
        /// </summary>
        private void ClassSessions_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetClassColumns();
            SetUnassignTexts();
            SetAssignTexts();
        }

        /// <summary>
        /// Copies the eight configured names onto the unassign items in order; it needs
        /// InitializeUnassignClassButton to have run first.
        /// </summary>
        private void SetUnassignTexts()
        {
            unassignSession1ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class1;
            unassignSession2ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class2;
            unassignSession3ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class3;
            unassignSession4ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class4;
            unassignSession5ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class5;
            unassignSession6ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class6;
            unassignSession7ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class7;
            unassignSession8ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class8;
        }

        /// <summary>
        /// Same as SetUnassignTexts but for the assign items, which InitializeAssignClassButton
        /// must have created first.
        /// </summary>
        private void SetAssignTexts()
        {
            assignSession1ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class1;
            assignSession2ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class2;
            assignSession3ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class3;
            assignSession4ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class4;
            assignSession5ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class5;
            assignSession6ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class6;
            assignSession7ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class7;
            assignSession8ToolStripMenuItem.Text = Globals.Configuration.ClassSessions.Class8;
        }

        /// <summary>
        /// Builds the "Assign Class" drop-down in code, with eight items that share one click
        /// handler and differ only in their Tag.
        /// </summary>
        private void InitializeAssignClassButton()
        {
            this.assignDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.assignSession1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignSession8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The drop-down is hosted on its own strip, toolStrip4, with its grip hidden.
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStrip4.Items.Add(this.assignDropDownButton);
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // The strip's Name is set to a display-style string rather than to an identifier.
            this.toolStrip4.Name = "Assign Class";
            //
            // assignDropDownButton
            //
            this.assignDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
                this.assignSession1ToolStripMenuItem,
                this.assignSession2ToolStripMenuItem,
                this.assignSession3ToolStripMenuItem,
                this.assignSession4ToolStripMenuItem,
                this.assignSession5ToolStripMenuItem,
                this.assignSession6ToolStripMenuItem,
                this.assignSession7ToolStripMenuItem,
                this.assignSession8ToolStripMenuItem});
            this.assignDropDownButton.Name = "assignDropDownButton";
            this.assignDropDownButton.Size = new System.Drawing.Size(57, 22);
            this.assignDropDownButton.Text = "Assign Class";
            //
            // assignSession1ToolStripMenuItem
            //
            this.assignSession1ToolStripMenuItem.Name = "assignSession1ToolStripMenuItem";
            this.assignSession1ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            // All eight items use one handler, which reads the session number from Tag.
            this.assignSession1ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            // Tag is a boxed int equal to the session number; the click handler relies on that
            // type when it checks and reads it.
            this.assignSession1ToolStripMenuItem.Tag = 1;
            //
            // assignSession2ToolStripMenuItem
            //
            this.assignSession2ToolStripMenuItem.Name = "assignSession2ToolStripMenuItem";
            this.assignSession2ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession2ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession2ToolStripMenuItem.Tag = 2;
            //
            // assignSession3ToolStripMenuItem
            //
            this.assignSession3ToolStripMenuItem.Name = "assignSession3ToolStripMenuItem";
            this.assignSession3ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession3ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession3ToolStripMenuItem.Tag = 3;
            //
            // assignSession4ToolStripMenuItem
            //
            this.assignSession4ToolStripMenuItem.Name = "assignSession4ToolStripMenuItem";
            this.assignSession4ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession4ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession4ToolStripMenuItem.Tag = 4;
            //
            // assignSession5ToolStripMenuItem
            //
            this.assignSession5ToolStripMenuItem.Name = "assignSession5ToolStripMenuItem";
            this.assignSession5ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession5ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession5ToolStripMenuItem.Tag = 5;
            //
            // assignSession6ToolStripMenuItem
            //
            this.assignSession6ToolStripMenuItem.Name = "assignSession6ToolStripMenuItem";
            this.assignSession6ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession6ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession6ToolStripMenuItem.Tag = 6;
            //
            // assignSession7ToolStripMenuItem
            //
            this.assignSession7ToolStripMenuItem.Name = "assignSession7ToolStripMenuItem";
            this.assignSession7ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession7ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession7ToolStripMenuItem.Tag = 7;
            //
            // assignSession8ToolStripMenuItem
            //
            this.assignSession8ToolStripMenuItem.Name = "assignSession8ToolStripMenuItem";
            this.assignSession8ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.assignSession8ToolStripMenuItem.Click += new System.EventHandler(this.assignSessionToolStripMenuItem_Click);
            this.assignSession8ToolStripMenuItem.Tag = 8;

            // Texts are set last because SetAssignTexts writes to the items created above.
            SetAssignTexts();
        }

        /// <summary>
        /// Passes the clicked item's session number to DoAssignClass.
        /// </summary>
        private void assignSessionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var item = sender as ToolStripItem;
            // A sender that is not a ToolStripItem, or whose Tag is not an int, is ignored without
            // any error.
            if (item == null || !(item.Tag is int))
                return;
            // The number passed is 1 to 8, as set in InitializeAssignClassButton.
            DoAssignClass((int)item.Tag);
        }

        /// <summary>
        /// Mirrors InitializeAssignClassButton for the "Unassign Class" drop-down, hosted on
        /// toolStrip3.
        /// </summary>
        private void InitializeUnassignClassButton()
        {
            this.unassignDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.unassignSession1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unassignSession8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // This ToolStrip constructor takes the items to host, so the button is placed on the
            // strip here rather than by a later Items.Add.
            this.toolStrip3 = new System.Windows.Forms.ToolStrip(this.unassignDropDownButton);
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            //
            // unassignDropDownButton
            //
            this.unassignDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
                this.unassignSession1ToolStripMenuItem,
                this.unassignSession2ToolStripMenuItem,
                this.unassignSession3ToolStripMenuItem,
                this.unassignSession4ToolStripMenuItem,
                this.unassignSession5ToolStripMenuItem,
                this.unassignSession6ToolStripMenuItem,
                this.unassignSession7ToolStripMenuItem,
                this.unassignSession8ToolStripMenuItem});
            this.unassignDropDownButton.Name = "unassignDropDownButton";
            this.unassignDropDownButton.Size = new System.Drawing.Size(57, 22);
            this.unassignDropDownButton.Text = "Unassign Class";
            //
            // unassignSession1ToolStripMenuItem
            //
            this.unassignSession1ToolStripMenuItem.Name = "unassignSession1ToolStripMenuItem";
            this.unassignSession1ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            // All eight unassign items share unassignSessionToolStripMenuItem_Click, which reads
            // the session number from Tag.
            this.unassignSession1ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession1ToolStripMenuItem.Tag = 1;
            //
            // unassignSession2ToolStripMenuItem
            //
            this.unassignSession2ToolStripMenuItem.Name = "unassignSession2ToolStripMenuItem";
            this.unassignSession2ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession2ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession2ToolStripMenuItem.Tag = 2;
            //
            // unassignSession3ToolStripMenuItem
            //
            this.unassignSession3ToolStripMenuItem.Name = "unassignSession3ToolStripMenuItem";
            this.unassignSession3ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession3ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession3ToolStripMenuItem.Tag = 3;
            //
            // unassignSession4ToolStripMenuItem
            //
            this.unassignSession4ToolStripMenuItem.Name = "unassignSession4ToolStripMenuItem";
            this.unassignSession4ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession4ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession4ToolStripMenuItem.Tag = 4;
            //
            // unassignSession5ToolStripMenuItem
            //
            this.unassignSession5ToolStripMenuItem.Name = "unassignSession5ToolStripMenuItem";
            this.unassignSession5ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession5ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession5ToolStripMenuItem.Tag = 5;
            //
            // unassignSession6ToolStripMenuItem
            //
            this.unassignSession6ToolStripMenuItem.Name = "unassignSession6ToolStripMenuItem";
            this.unassignSession6ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession6ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession6ToolStripMenuItem.Tag = 6;
            //
            // unassignSession7ToolStripMenuItem
            //
            this.unassignSession7ToolStripMenuItem.Name = "unassignSession7ToolStripMenuItem";
            this.unassignSession7ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession7ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession7ToolStripMenuItem.Tag = 7;
            //
            // unassignSession8ToolStripMenuItem
            //
            this.unassignSession8ToolStripMenuItem.Name = "unassignSession8ToolStripMenuItem";
            this.unassignSession8ToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.unassignSession8ToolStripMenuItem.Click += new System.EventHandler(this.unassignSessionToolStripMenuItem_Click);
            this.unassignSession8ToolStripMenuItem.Tag = 8;
            // Called after all eight items exist, since it sets their Text.
            SetUnassignTexts();
        }

        /// <summary>
        /// Removes the selected students from the chosen session, in two passes: first it checks
        /// whether they hold the same class in that session, then it clears each one in the dataset
        /// and in the database.
        /// </summary>
        private void unassignSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sender is cast directly and Tag unboxed as int, so this handler expects only the
            // items built in InitializeUnassignClassButton, whose Tags are 1 to 8.
            var item = (ToolStripDropDownItem)sender;
            int session = (int)item.Tag;
            // else_class keeps the first non-null class id found for the session among the
            // selected rows; different_classes turns true once a later row holds a different one.
            int? else_class = null;
            bool different_classes = false;

            // Example for session 2 with selected rows holding classes 5, null and 7: else_class
            // becomes 5, the null row is skipped, and 7 against 5 sets different_classes, which
            // ends the loop. Rows holding 5 and 5 never set it, and neither do rows that are all
            // null.
            foreach (DataGridViewRow r in ClassesDataGridView.SelectedRows) {
                // Each grid row is bound to a DataRowView, and its Row is the typed student row
                // whose session fields are read.
                var row = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)r.DataBoundItem).Row;

                switch (session) {
                    case 1:
                        // Students with no class in this session are skipped, so they never cause
                        // the prompt.
                        if (!row.IsSESSION_1_CLASSNull()) {
                            // The comparison is reassigned on each non-null row, but the loop
                            // stops as soon as it is true, so a true result is never overwritten.
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_1_CLASS);
                            else
                                else_class = row.SESSION_1_CLASS;
                        }
                        break;
                    case 2:
                        if (!row.IsSESSION_2_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_2_CLASS);
                            else
                                else_class = row.SESSION_2_CLASS;
                        }
                        break;
                    case 3:
                        if (!row.IsSESSION_3_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_3_CLASS);
                            else
                                else_class = row.SESSION_3_CLASS;
                        }
                        break;
                    case 4:
                        if (!row.IsSESSION_4_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_4_CLASS);
                            else
                                else_class = row.SESSION_4_CLASS;
                        }
                        break;
                    case 5:
                        if (!row.IsSESSION_5_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_5_CLASS);
                            else
                                else_class = row.SESSION_5_CLASS;
                        }
                        break;
                    case 6:
                        if (!row.IsSESSION_6_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_6_CLASS);
                            else
                                else_class = row.SESSION_6_CLASS;
                        }
                        break;
                    case 7:
                        if (!row.IsSESSION_7_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_7_CLASS);
                            else
                                else_class = row.SESSION_7_CLASS;
                        }
                        break;
                    case 8:
                        if (!row.IsSESSION_8_CLASSNull()) {
                            if (else_class.HasValue)
                                different_classes = (else_class != row.SESSION_8_CLASS);
                            else
                                else_class = row.SESSION_8_CLASS;
                        }
                        break;
                }

                // One mismatch is enough to need confirmation, so the remaining rows are not
                // checked.
                if (different_classes)
                    break;
            }

            // The prompt appears only when at least two selected students hold different classes
            // in this session; otherwise unassigning goes ahead without asking.
            if (different_classes) {
                // The session name comes from the ClassSessions indexer by session number, and the
                // second button, No, is the default.
                DialogResult dr = System.Windows.Forms.MessageBox.Show(this, "You have selected students assigned to different classes. Are you sure you want to unassign them from the " + Globals.Configuration.ClassSessions[session] + " session?", "Unassign Class", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                // Any answer other than Yes, including closing the box, leaves every row
                // unchanged.
                if (dr != System.Windows.Forms.DialogResult.Yes) return;
            }

            // The selection is copied into a list first, so the loop that edits the bound rows
            // does not walk the grid's live SelectedRows collection.
            var selectedStudentRows = ClassesDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(g => (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)g.DataBoundItem).Row).ToList();
            foreach (var row in selectedStudentRows) {

                // Clears both the class name and the class id for the chosen session in the
                // dataset row; the other sessions are left as they are.
                switch (session) {
                    case 1:
                        row.SetCLASS_NAME_1Null();
                        row.SetSESSION_1_CLASSNull();
                        break;
                    case 2:
                        row.SetCLASS_NAME_2Null();
                        row.SetSESSION_2_CLASSNull();
                        break;
                    case 3:
                        row.SetCLASS_NAME_3Null();
                        row.SetSESSION_3_CLASSNull();
                        break;
                    case 4:
                        row.SetCLASS_NAME_4Null();
                        row.SetSESSION_4_CLASSNull();
                        break;
                    case 5:
                        row.SetCLASS_NAME_5Null();
                        row.SetSESSION_5_CLASSNull();
                        break;
                    case 6:
                        row.SetCLASS_NAME_6Null();
                        row.SetSESSION_6_CLASSNull();
                        break;
                    case 7:
                        row.SetCLASS_NAME_7Null();
                        row.SetSESSION_7_CLASSNull();
                        break;
                    case 8:
                        row.SetCLASS_NAME_8Null();
                        row.SetSESSION_8_CLASSNull();
                        break;
                }

                // The stored query gets the session number and the student's id; the no-timeout
                // adapter is created and disposed for each student.
                using (var qry = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
                    qry.P_UNASSIGN_TOUR_CLASS(session, row.TOUR_GROUP_STUDENT_ID);

                // Once the database call returns, the row's edits are accepted, so the row is
                // Unchanged and a later Update will not send these nulls again. If the call
                // throws, this row keeps its pending edits and the loop stops, while earlier rows
                // are already accepted.
                row.AcceptChanges();
            }

        }

        /// <summary>
        /// Handles row change events on the student table.
        /// </summary>
        private void TOUR_GROUP_STUDENTS_TOUR_GROUP_STUDENTSRowChanged(object sender, DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRowChangeEvent e)
        {
            // Field<int?> reads a DBNull id as null, so the test picks out newly added rows that
            // have no TOUR_GROUP_STUDENT_ID yet.
            if (e.Action == DataRowAction.Add && e.Row.Field<int?>(tourGroupDetail.TOUR_GROUP_STUDENTS.TOUR_GROUP_STUDENT_IDColumn) == null) {
            }
        }
    }
}
