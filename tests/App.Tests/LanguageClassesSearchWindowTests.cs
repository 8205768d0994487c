/*
 * Opens a new class from the standard classes search with its location filter at "(All)" and
 * records which rooms the class details dialog offers. The window is built without its
 * constructor, and its rooms, sessions and locations are filled by hand. A signed-in user at
 * location 2 is set on the main form. While NewClass has the dialog open, a 200 ms timer copies
 * the dialog's room list and cancels it. The finally block clears the shared main form and the
 * settings override whether or not the run fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Services.Client;
using Xunit;
using static App.Tests.WindowMembers;

namespace App.Tests
{
    /// <summary>The standard classes search, past its constructor, which reads the database.</summary>
    public class LanguageClassesSearchWindowTests
    {
        /// <summary>With the location filter at "(All)", a new class is offered at the user's own location.</summary>
        [Fact]
        public void ANewClassUnderAllLocationsIsOfferedTheRoomsOfTheUsersLocation()
        {
            Globals.Configuration = new StarsConfiguration();
            // The only configured location is 5, so the expected room cannot come from the
            // location list.
            Globals.Configuration.DataTables.LOCATION.Rows.Add(5, "HL", "Hill");
            var user = (UserInfo)FormatterServices.GetUninitializedObject(typeof(UserInfo));
            // The object was made without a constructor, so the LocationNo auto-property is set
            // through its backing field. The value 2 matches the first room row's 2, and R1 is the
            // room the test expects.
            Set(user, "<LocationNo>k__BackingField", 2);
            var rooms = new List<string>();
            // A database server that fails at once under Mono, for the dialog's look at the class columns.
            SelnoVel.Stars.Properties.Settings.Default.OverrideDefaults(new TenantSessionInfo { DatabaseServer = @"(localdb)\MSSQLLocalDB" });
            try
            {
                OnItsOwnThread(() =>
                {
                    using (var main = new StarsForm(false, true))
                    using (var window = (LanguageClassesSearchWindow)FormatterServices.GetUninitializedObject(typeof(LanguageClassesSearchWindow)))
                    using (var answer = new Timer { Interval = 200, Enabled = true })
                    {
                        ((LoginManager)Field(main, "_loginManager")).SetFallbackUserInfo(user, "college");
                        Globals.MainForm = main;
                        typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                        Run(window, "InitializeComponent");
                        // As while the constructor runs: a filter change then starts no search.
                        Set(window, "initializing", true);
                        var classes = (LangClasses)Field(window, "langClasses");
                        classes.ROOM.Rows.Add(1, "R1", "Harbour", 12, 2, (short)0);
                        classes.ROOM.Rows.Add(2, "R2", "Hill", 12, 5, (short)0);
                        ((ComboBox)Field(window, "comboSession")).BindKvpList(Globals.Configuration.GetSessionKVPList());
                        var location = (ComboBox)Field(window, "comboLocation");
                        Globals.Configuration.BindLocationComboBox(location, true, "(All)", false);
                        location.SelectedValue = DBNull.Value;
                        // A WinForms Timer ticks on the message loop, so this handler runs while
                        // the dialog is shown. Setting DialogResult closes a modally shown form
                        // and lets NewClass return.
                        answer.Tick += (s, e) =>
                        {
                            // ToList takes a snapshot, so OpenForms is not enumerated while
                            // dialogs are being closed.
                            foreach (var dialog in Application.OpenForms.OfType<LanguageClassDetailsDialog>().ToList())
                            {
                                // The cast assumes the room combo is bound to KeyValuePair<object,
                                // string> items and throws for any other item type.
                                rooms.AddRange(((ComboBox)Field(dialog, "comboRoom")).Items.Cast<KeyValuePair<object, string>>().Select(room => room.Value));
                                dialog.DialogResult = DialogResult.Cancel;
                            }
                        };
                        Run(window, "NewClass");
                    }
                });
            }
            finally
            {
                Globals.MainForm = null;
                // Resetting to a blank TenantSessionInfo keeps the localdb server from leaking
                // into later tests.
                SelnoVel.Stars.Properties.Settings.Default.OverrideDefaults(new TenantSessionInfo());
            }

            // "(Not Set)" comes first. R1 is the one room expected, and R2, whose row carries 5,
            // is not offered.
            Assert.Equal(new[] { "(Not Set)", "(R1) - Harbour" }, rooms);
        }
    }
}
