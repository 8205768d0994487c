/*
 * Drives the main program's start-up in-process, against a services host built per test from a
 * temporary JSON file that holds one tenant and one user, with ServiceConnection pointed at the
 * host's free local port. The sign-in tests use LoginManager directly. The later tests build
 * StarsForm and call its menu, permission and show paths, reaching private members by reflection:
 * the startup screen's login step, the form's login manager and the automation bridge's open
 * command. Windows Forms timers tick on the UI thread while a dialog waits, and they close or
 * answer it, so a test fails rather than hangs.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SelnoVel.Stars;
using SelnoVel.Stars.Automation;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Services.Client;
using Stars.Tests;
using StarsServices;
using Xunit;

// Mono's WinForms (one X connection, libgdiplus) crashes or hangs when several test classes drive forms at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>The start of the main program: sign-in against the service stand-in, the main form's menu and permissions.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Started in the constructor and stopped in Dispose; xUnit builds a new instance for each
        /// test, so each test gets its own host.
        /// </summary>
        private readonly StarsServicesHost _services;

        public StartTests()
        {
            string data = Path.GetTempFileName();
            // The single user lists the single tenant id, so the sign-in test expects exactly that
            // one entry back from ListAuthorizedTenantsAsync.
            File.WriteAllText(data, "{ 'tenants': [ { 'id': 'college', 'name': 'Demo College', 'databaseServer': '127.0.0.1' } ]," +
                " 'users': [ { 'email': 'admin@college.example', 'password': 'Changeme2@', 'tenants': [ 'college' ] } ] }");
            // The same port number is used for the host and for the client's BaseAddress, so the
            // two must be taken together.
            int port = Ports.Free();
            _services = new StarsServicesHost(data);
            _services.Start(port);
            // BaseAddress is static, so the address set here is what any client code in the rest
            // of this test reads.
            ServiceConnection.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
        }

        /// <summary>
        /// Stopping the host after each test frees its port before the next constructor starts
        /// another host.
        /// </summary>
        public void Dispose() => _services.Stop();

        [Fact]
        public async Task SignInWithTheRightPasswordListsTheUsersOrganizations()
        {
            var login = new LoginManager();
            Assert.True(await login.LoginAsync("admin@college.example", "Changeme2@"));
            // Assert.Single both checks that exactly one tenant comes back and returns it for the
            // Id comparison.
            Assert.Equal("college", Assert.Single(await login.ListAuthorizedTenantsAsync()).Id);
        }

        [Fact]
        public async Task AWrongPasswordIsRefusedAndLeavesNoSession()
        {
            var login = new LoginManager();
            Assert.False(await login.LoginAsync("admin@college.example", "wrong"));
            // After a refused password, listing tenants throws instead of returning an empty list;
            // that throw is how the test sees that no session was kept.
            await Assert.ThrowsAsync<InvalidOperationException>(() => login.ListAuthorizedTenantsAsync());
        }

        [Fact]
        public async Task TheStartupScreenRefusesAnEmptyUserName()
        {
            using (var screen = new StartupScreen(new LoginManager()))
            {
                // DoLoginAsync is private, so it is found by reflection; the screen's user name
                // box is still empty because nothing was typed into it.
                var doLogin = typeof(StartupScreen).GetMethod("DoLoginAsync", BindingFlags.Instance | BindingFlags.NonPublic);
                // Invoke returns the method's Task and the refusal must come out when that task is
                // awaited; a synchronous throw would surface wrapped in a
                // TargetInvocationException and fail the assertion.
                await Assert.ThrowsAsync<InvalidOperationException>(() => (Task)doLogin.Invoke(screen, null));
            }
        }

        [Fact]
        public void AMenuNodeSendsItsActionToTheMenuHandlerAndAHeadingSendsNone()
        {
            using (var form = new StarsForm(false, true))
            {
                var tree = new TreeView();
                // A node with a caption and no ACTION attribute is a heading, and RunMenuNode
                // returns null for it.
                XMLTreeNodeReader.PopulateFromString("<NODES><NODE CAPTION='Reports' /></NODES>", tree.Nodes);
                Assert.Null(form.RunMenuNode(tree.Nodes[0]));
                form.RunMenuAction("Lanvavia", true);
                Assert.IsType<LanvaviaReportWindow>(Assert.Single(form.MdiChildren));
            }
        }

        [Fact]
        public void TheMainMenusNotificationsNodeCreatesTheFeedWindowWhichStopsAtItsWpfHostUnderMono()
        {
            using (var form = new StarsForm(false, true))
            {
                var tree = new TreeView();
                XMLTreeNodeReader.PopulateFromString(SelnoVel.Stars.Properties.Resources.MAIN, tree.Nodes);
                // Searches only one level below the root nodes of the MAIN resource; Single fails
                // if Notifications is missing there or appears twice.
                TreeNode feed = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Notifications");
                // An action the handler lacks shows its "Under Construction" box: closed here, so the test fails rather than waits.
                using (var closer = new Timer { Interval = 200, Enabled = true })
                {
                    // Every open form except the main form is closed on each tick, so a box raised
                    // inside RunMenuNode cannot hold the test.
                    closer.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                    Assert.Contains("NotificationFeedWindowHost:elementHost", Assert.Throws<TypeLoadException>(() => form.RunMenuNode(feed)).Message);
                }
            }
        }

        [Fact]
        public void OnceSignedInTheMainFormOpensTheAttentionItemsWindowAtTheBottomOfItsMdiAreaAndItsLoadStopsAtTheDatabase()
        {
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            // What sign-in leaves: the configuration, the organization's database server (one that fails at once under Mono)
            // and the user, whose row and permissions only the database gives.
            Globals.Configuration = new StarsConfiguration();
            // Overridden for this test only; the finally block resets the settings with an empty
            // TenantSessionInfo so later tests do not inherit the server.
            SelnoVel.Stars.Properties.Settings.Default.OverrideDefaults(new TenantSessionInfo { DatabaseServer = @"(localdb)\MSSQLLocalDB" });
            // UserInfo and UserPermissions are created without their constructors; only the empty
            // USER_ROLE table and the Permissions backing field are set, which gives a user who
            // holds no roles.
            var user = (UserInfo)FormatterServices.GetUninitializedObject(typeof(UserInfo));
            object permissions = FormatterServices.GetUninitializedObject(typeof(UserPermissions));
            typeof(UserPermissions).GetField("USER_ROLE", Private).SetValue(permissions, new SecurityPermissions.USER_ROLEDataTable());
            typeof(UserInfo).GetField("<Permissions>k__BackingField", Private).SetValue(user, permissions);
            // Mono hands a window's load failure to Application.ThreadException, where Program.Main logs it.
            var errors = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler report = (s, e) => errors.Add(e.Exception);
            // The handler is added before the form is shown and removed in finally, so this static
            // event keeps no handler after the test.
            Application.ThreadException += report;
            try
            {
                using (var form = new StarsForm(false, true))
                using (var timer = new Timer { Interval = 100, Enabled = true })
                {
                    ((LoginManager)typeof(StarsForm).GetField("_loginManager", Private).GetValue(form)).SetFallbackUserInfo(user, "college");
                    // Stops itself so it acts once, then sets DialogResult to OK on the waiting
                    // startup screen as if sign-in had succeeded; the form then goes on with the
                    // fallback user set above.
                    timer.Tick += (s, e) => { timer.Stop(); Application.OpenForms.OfType<StartupScreen>().Single().DialogResult = DialogResult.OK; };
                    form.Show();
                    // Asserted without pumping messages: under Mono a shown action group lays itself out again without end.
                    var window = Assert.IsType<InternalNotificationsWindow>(Assert.Single(form.MdiChildren));
                    var area = form.Controls.OfType<MdiClient>().Single().ClientSize;
                    // The window must end two pixels inside the client area's right and bottom
                    // edges and be 160 high; for an 800 by 600 client area that means Right 798
                    // and Bottom 598.
                    Assert.Equal(new[] { area.Width - 2, area.Height - 2, 160 }, new[] { window.Right, window.Bottom, window.Height });
                    // Exactly one error may reach ThreadException, and its stack must pass through
                    // GetMyAttentionItems, showing that the window's load got as far as reading
                    // attention items.
                    Assert.Contains("GetMyAttentionItems", Assert.Single(errors).StackTrace);
                }
            }
            finally
            {
                Application.ThreadException -= report;
                SelnoVel.Stars.Properties.Settings.Default.OverrideDefaults(new TenantSessionInfo());
            }
        }

        [Fact]
        public void TheAutomationBridgeRefusesAMenuCommandWhileTheStartupScreenIsOpen()
        {
            // Null and -1 make the assertions at the end fail plainly if the tick never ran.
            string answer = null;
            int windows = -1;
            using (var form = new StarsForm(false, true))
            using (var timer = new Timer { Interval = 100 })
            {
                // Runs on the UI thread while the startup screen waits for sign-in, as the bridge's openreport does.
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    // CmdOpen is private and static; it asks for the same action the menu test
                    // opens, while sign-in is still pending.
                    answer = (string)typeof(AutomationBridge).GetMethod("CmdOpen", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new JObject { ["action"] = "Lanvavia" }, true });
                    // Counted straight after the command and before the startup screen closes, so
                    // a window opened despite the refusal would be seen here.
                    windows = form.MdiChildren.Length;
                    Application.OpenForms.OfType<StartupScreen>().Single().Close();
                };
                // Started before Show so the first tick lands while the startup screen is waiting.
                timer.Start();
                // OnLoad closes the form when sign-in is cancelled; Mono's Show then goes on to the disposed form.
                try { form.Show(); } catch (ObjectDisposedException) { }
            }
            // The bridge answers with a JSON string whose error property carries the refusal text.
            Assert.Equal("not signed in yet (log in first)", (string)JObject.Parse(answer)["error"]);
            Assert.Equal(0, windows);
        }

        [Fact]
        public void WithoutASignedInUserTheMainFormGrantsNothingAndHidesGuardedNodes()
        {
            using (var form = new StarsForm(false, true))
            {
                Assert.False(form.HasPermission(Permissions.Student));
                var tree = new TreeView();
                // The Students node carries PERMISSION='Student' and is left out of the tree as it
                // is filled, so only the unguarded Absence node remains.
                XMLTreeNodeReader.PopulateFromString("<NODES><NODE CAPTION='Students' ACTION='StudentSearch' PERMISSION='Student' /><NODE CAPTION='Absence' ACTION='AbsenceReport' /></NODES>", tree.Nodes);
                Assert.Equal("Absence", ((TreeNode)Assert.Single(tree.Nodes)).Text);
            }
        }
    }
}
