/*
 * Loads, edits and saves a user's security permissions as a tree of security groups. UserInfo
 * bundles a user's identity and location settings with a UserPermissions built for that user
 * number. UserPermissions reads SECURITY_GROUP, makes rows without a parent into root
 * PermissionItem nodes, and recursively attaches the children whose PARENT_NO matches. A node is
 * checked when the working USER_ROLE table holds its group number. Each node remembers an original
 * value, and saving calls the set or clear procedures only for nodes whose state differs from it.
 * The working role table can be replaced from another user or a role template, and checked nodes
 * can be written to a role template in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;
using SelnoVel.Stars.DataSets;
using SecurityPermissionsTableAdapters = SelnoVel.Stars.DataSets.SecurityPermissionsTableAdapters;

namespace SelnoVel.Stars
{
    class UserInfo
    {
        private bool _defaultAllLocation = false;

        public string UserName { get; }
        public int UserNo { get; }
        public UserPermissions Permissions { get; }
        public int? LocationNo { get; }
        public bool RestrictLocation { get; }
        /// <summary>
        /// Reports true only when the location is not restricted. For example, restrictLocation
        /// true with defaultAllLocation true reads as false.
        /// </summary>
        public bool DefaultAllLocation { get => !RestrictLocation && _defaultAllLocation; private set => _defaultAllLocation = value; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }

        public List<int> LocationNos { get; set; }

        public UserInfo(string userName, int userNo, int? locationNo, bool restrictLocation, bool defaultAllLocation)
        {
            this.UserName = userName;
            this.UserNo = userNo;
            // Building UserPermissions queries the database at once, because its constructor calls
            // LoadPermissions, so creating a UserInfo needs a reachable database.
            this.Permissions = new UserPermissions(userNo);

            this.LocationNo = locationNo;
            this.RestrictLocation = restrictLocation;
            this.DefaultAllLocation = defaultAllLocation;

            // Starts empty; it is not filled from locationNo.
            this.LocationNos = new List<int>();
        }
    }

    /// <summary>
    /// Being a TreeNode lets each permission be shown directly in a TreeView, with the node's check
    /// box holding the granted state.
    /// </summary>
    class PermissionItem : TreeNode
    {
        public string FriendlyName { get { return this.Text; } set { this.Text = value; } }
        public bool Permission { get { return this.Checked; } set { this.Checked = value; } }
        public int ID { get; set; }
        /// <summary>
        /// The state as last loaded or saved; SavePermissions compares the check box against it to
        /// decide whether to write.
        /// </summary>
        public bool OriginalValue { get; private set; }

        public PermissionItem(bool isSet)
        {
            // Both the check box and the baseline start from isSet.
            Permission = OriginalValue = isSet;
        }

        /// <summary>
        /// Each level scans the whole SECURITY_GROUP table for rows whose PARENT_NO is this node's
        /// ID, and checks USER_ROLE for each of them.
        /// </summary>
        internal void LoadChildPermissions(SecurityPermissions.SECURITY_GROUPDataTable sECURITY_GROUP, SecurityPermissions.USER_ROLEDataTable USER_ROLE, bool setOriginalValue = true)
        {
            var rootPermissions = (from permission in sECURITY_GROUP
                                   where !permission.IsPARENT_NONull() && permission.PARENT_NO == this.ID
                                   select new { permission, currentlySet = USER_ROLE.Any(role => role.SECURITY_GROUP_NO == permission.SECURITY_GROUP_NO) });
            // The baseline is setOriginalValue && currentlySet while the check box is
            // currentlySet. With setOriginalValue false every node starts with baseline false, so
            // a later save sends P_SET_PERMISSION for each checked node and nothing for unchecked
            // ones.
            var permissions = from a in rootPermissions
                              select new PermissionItem(setOriginalValue && a.currentlySet)
                              {
                                  FriendlyName = a.permission.NAME,
                                  ID = a.permission.SECURITY_GROUP_NO,
                                  Permission = a.currentlySet
                              };

            // The query is deferred and runs here; each child is added before its own subtree is
            // loaded.
            foreach (var item in permissions)
            {
                Nodes.Add(item);
                item.LoadChildPermissions(sECURITY_GROUP, USER_ROLE, setOriginalValue);
            }
        }

        public void AcceptChanges()
        {
            OriginalValue = Permission;
        }

        public void RejectChanges()
        {
            Permission = OriginalValue;
        }
    }

    class UserPermissions
    {
        /// <summary>
        /// The working set of role rows. Its group numbers decide which nodes start checked and
        /// what HasPermission answers. CopyPermissionsFrom, ApplyRoleTemplate and
        /// LoadFromRoleTemplate replace it.
        /// </summary>
        private SecurityPermissions.USER_ROLEDataTable USER_ROLE;
        private int? uid;

        /// <summary>
        /// Rebuilt with new node objects on every load, so a TreeView filled earlier must be
        /// repopulated to show the new tree.
        /// </summary>
        private List<PermissionItem> RootPermissions { get; set; }

        public int? UserId
        {
            get { return uid; }
            // Setting the same value, or setting a value while none is held, is allowed; changing
            // a held value throws. For example, null→5 and 5→5 pass, but 5→7 and 5→null throw. No
            // reload happens here.
            set
            {
                if (uid != value)
                {
                    if (uid.HasValue) throw new InvalidOperationException("UserId has already been set and cannot be changed");
                    uid = value;
                }
            }
        }

        SecurityPermissionsTableAdapters.SECURITY_GROUPTableAdapter sECURITY_GROUPTableAdapter = new SecurityPermissionsTableAdapters.SECURITY_GROUPTableAdapter().NoTimeout();
        SecurityPermissionsTableAdapters.USER_ROLETableAdapter uSER_ROLETableAdapter = new SecurityPermissionsTableAdapters.USER_ROLETableAdapter().NoTimeout();
        SecurityPermissionsTableAdapters.QueriesTableAdapter queriesTableAdapter = new SecurityPermissionsTableAdapters.QueriesTableAdapter().NoTimeout();

        public UserPermissions(int? uid)
        {
            this.uid = uid;
            LoadPermissions();
        }

        public bool HasPermission(Permissions permission)
        {
            // Reads the working USER_ROLE table, not the check boxes, so unsaved tree edits do not
            // change the answer; the enum value is cast to the group number.
            return this.USER_ROLE.Any(role => role.SECURITY_GROUP_NO == (int)permission);
        }

        public void LoadPermissions()
        {
            // Without a user number the table is empty, so every node loads unchecked.
            this.USER_ROLE = uid.HasValue ? uSER_ROLETableAdapter.GetData(uid.Value) : new SecurityPermissions.USER_ROLEDataTable();

            LoadPermissionsFromUserRoleTable();
        }

        private void LoadPermissionsFromUserRoleTable(bool setOriginalValue = true)
        {
            // The group table is fetched again on every load.
            var sECURITY_GROUP = sECURITY_GROUPTableAdapter.GetData();
            var rootPermissions = (from x in sECURITY_GROUP
                                   where x.IsPARENT_NONull()
                                   select x);

            // Roots are built first, replacing RootPermissions, and then each root loads its
            // subtree.
            LoadRootPermissions(rootPermissions, this.USER_ROLE, setOriginalValue);

            foreach (var item in this.RootPermissions)
            {
                item.LoadChildPermissions(sECURITY_GROUP, this.USER_ROLE, setOriginalValue);
            }
        }

        private void LoadRootPermissions(IEnumerable<SecurityPermissions.SECURITY_GROUPRow> rootPermissions,
            IEnumerable<SecurityPermissions.USER_ROLERow> USER_ROLE, bool setOriginalValue = true)
        {
            var rootPermissions2 = from permission in rootPermissions
                                   select new { permission, currentlySet = USER_ROLE.Any(role => role.SECURITY_GROUP_NO == permission.SECURITY_GROUP_NO) };
            var permissions = from a in rootPermissions2
                              select new PermissionItem(setOriginalValue && a.currentlySet)
                              {
                                  FriendlyName = a.permission.NAME,
                                  ID = a.permission.SECURITY_GROUP_NO,
                                  Permission = a.currentlySet
                              };
            this.RootPermissions = permissions.ToList();
        }

        public void SavePermissions()
        {
            if (!uid.HasValue) throw new InvalidOperationException("UserId is not set");
            foreach (PermissionItem rootPermission in RootPermissions)
                SavePermissions(rootPermission);
        }

        private void SavePermissions(PermissionItem root)
        {
            // Checked is the same state as Permission.
            if (root.Checked != root.OriginalValue)
            {
                if (root.Checked)
                {
                    queriesTableAdapter.P_SET_PERMISSION(root.ID, uid);
                }
                else
                {
                    queriesTableAdapter.P_CLEAR_PERMISSION(root.ID, uid);
                }
                // Accepting right after each database call stops a second save from repeating it.
                // If a call throws, nodes already written keep their new baseline and later ones
                // do not.
                root.AcceptChanges();
            }
            // Children are visited whether or not the parent changed, so each node's state is
            // saved on its own.
            foreach (PermissionItem item in root.Nodes)
            {
                SavePermissions(item);
            }
        }

        public void PopulateTreeView(TreeView treeview)
        {
            // The node objects themselves are added, and a TreeNode can belong to only one tree at
            // a time.
            treeview.Nodes.Clear();
            foreach (var rootPermission in this.RootPermissions)
                treeview.Nodes.Add(rootPermission);
        }

        public void CopyPermissionsFrom(int userNo)
        {
            // Only the working table is replaced; nothing reaches the database until
            // SavePermissions, and HasPermission now answers for the other user's roles.
            USER_ROLE = uSER_ROLETableAdapter.GetData(userNo);
            LoadPermissionsFromUserRoleTable(setOriginalValue: false);
        }

        public string ApplyRoleTemplate(int roleTemplateNo)
        {
            // Stays null when the template has no row or its DASHBOARD_TYPE is NULL.
            string dashboardType = null;
            USER_ROLE = new SecurityPermissions.USER_ROLEDataTable();

            // get DASHBOARD_TYPE from ROLE_TEMPLATE
            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = "SELECT DASHBOARD_TYPE FROM ROLE_TEMPLATE WHERE ROLE_TEMPLATE_NO = @RoleTemplateNo";
                    cmd.Parameters.AddWithValue("@RoleTemplateNo", roleTemplateNo);
                    var result = cmd.ExecuteScalar();
                    // ExecuteScalar returns null when no row matches and DBNull.Value when the
                    // column is NULL.
                    if (result != null && result != DBNull.Value)
                        dashboardType = result.ToString();
                }

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = "SELECT SECURITY_GROUP_NO FROM ROLE_TEMPLATE_PERMISSION WHERE ROLE_TEMPLATE_NO = @RoleTemplateNo";
                    cmd.Parameters.AddWithValue("@RoleTemplateNo", roleTemplateNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = USER_ROLE.NewUSER_ROLERow();
                            // Only SECURITY_GROUP_NO is read by the loading code; USER_NO is set
                            // to 0.
                            row.USER_NO = 0;
                            row.SECURITY_GROUP_NO = reader.GetInt32(0);
                            USER_ROLE.AddUSER_ROLERow(row);
                        }
                    }
                }
            }

            // Nodes start with baseline false, so a save sets every template permission for the
            // user; the dashboard type goes back to the caller.
            LoadPermissionsFromUserRoleTable(setOriginalValue: false);
            return dashboardType;
        }

        public void LoadFromRoleTemplate(int roleTemplateNo)
        {
            USER_ROLE = new SecurityPermissions.USER_ROLEDataTable();

            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = "SELECT SECURITY_GROUP_NO FROM ROLE_TEMPLATE_PERMISSION WHERE ROLE_TEMPLATE_NO = @RoleTemplateNo";
                    cmd.Parameters.AddWithValue("@RoleTemplateNo", roleTemplateNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = USER_ROLE.NewUSER_ROLERow();
                            row.USER_NO = 0;
                            row.SECURITY_GROUP_NO = reader.GetInt32(0);
                            USER_ROLE.AddUSER_ROLERow(row);
                        }
                    }
                }
            }

            // Unlike ApplyRoleTemplate, the template's permissions become the baseline, so the
            // tree starts with no pending changes.
            LoadPermissionsFromUserRoleTable();
        }

        /// <summary>
        /// Replaces the template's rows by deleting them all and then inserting one row per checked
        /// node. Everything runs in one transaction, so a failed insert also undoes the delete.
        /// </summary>
        public void SaveRolePermissions(int roleTemplateNo)
        {
            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                // Clear existing permissions from ROLE_TEMPLATE_PERMISSION for this ROLE_TEMPLATE_NO
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandTimeout = 0;
                            cmd.Transaction = trans;
                            cmd.CommandText = "DELETE FROM ROLE_TEMPLATE_PERMISSION WHERE ROLE_TEMPLATE_NO = @RoleTemplateNo";
                            cmd.Parameters.AddWithValue("@RoleTemplateNo", roleTemplateNo);
                            cmd.ExecuteNonQuery();
                        }

                        // Insert checked root and child permissions
                        foreach (var item in RootPermissions)
                            InsertRolePermissionRecursive(conn, trans, roleTemplateNo, item);

                        trans.Commit();
                    }
                    catch
                    {
                        // The bare throw passes the original exception on after the rollback.
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        private void InsertRolePermissionRecursive(SqlConnection conn, SqlTransaction txn, int roleTemplateNo, PermissionItem item)
        {
            // Children are visited even when this node is unchecked, so a checked child under an
            // unchecked parent is still stored.
            if (item.Checked)
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.Transaction = txn;
                    cmd.CommandText = "INSERT INTO ROLE_TEMPLATE_PERMISSION (ROLE_TEMPLATE_NO, SECURITY_GROUP_NO) VALUES (@RoleTemplateNo, @SecurityGroupNo)";
                    cmd.Parameters.AddWithValue("@RoleTemplateNo", roleTemplateNo);
                    cmd.Parameters.AddWithValue("@SecurityGroupNo", item.ID);
                    cmd.ExecuteNonQuery();
                }
            }

            foreach (PermissionItem child in item.Nodes)
                InsertRolePermissionRecursive(conn, txn, roleTemplateNo, child);
        }

        /// <summary>
        /// Deletes the user's USER_ROLE rows directly. The in-memory table and tree are not
        /// changed, so HasPermission and the nodes show the old state until LoadPermissions runs
        /// again.
        /// </summary>
        public void ClearAllPermissions()
        {
            if (!uid.HasValue) throw new InvalidOperationException("UserId is not set");

            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = "DELETE FROM USER_ROLE WHERE USER_NO = @UserNo";
                    cmd.Parameters.AddWithValue("@UserNo", uid.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }

    }
}
