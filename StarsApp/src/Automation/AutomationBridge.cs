using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelnoVel.Stars.Automation
{
    /// <summary>
    /// Debug/test automation bridge. Enabled only when the environment variable
    /// STARS_UI_BRIDGE=1 is present at startup. Listens on the named
    /// pipe "StarsUiBridge" for single-line JSON requests and returns a single-line JSON
    /// response. This is how the running WinForms client is driven for end-to-end
    /// testing from outside.
    ///
    /// It does NOT modify any application business logic: every action goes through the
    /// client's own UI handlers (MenuActionHandler, tree/tab selection, button
    /// clicks) on the UI thread, so the system behaves exactly as if a user had driven it.
    /// </summary>
    internal static class AutomationBridge
    {
        /// <summary>
        /// Clients connect to this pipe name on the local machine. Each connection carries exactly
        /// one request and one response.
        /// </summary>
        const string PipeName = "StarsUiBridge";
        static volatile bool _running;
        static Thread _thread;

        // ---- native image capture (draws the form without being affected by
        // covering/occluding windows, unlike CopyFromScreen) ----
        // PW_RENDERFULLCONTENT (2) asks for the full composited content, which also
        // renders content that a plain PrintWindow(flags=0) leaves blank.
        // Requires Windows 8.1+.
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool PrintWindow(IntPtr hWnd, IntPtr hdc, int nFlags);
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool GetWindowRect(IntPtr hWnd, out RECT r);
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool IsWindowVisible(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern int GetWindowTextLength(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] static extern int GetWindowText(IntPtr hWnd, StringBuilder s, int max);
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool EnumThreadWindows(uint tid, EnumWindowsProc cb, IntPtr lp);
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint pid);
        [System.Runtime.InteropServices.DllImport("kernel32.dll")] static extern uint GetCurrentProcessId();
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern bool EnumWindows(EnumWindowsProc cb, IntPtr lp);
        delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lp);
        struct RECT { public int Left, Top, Right, Bottom; }

        /// <summary>Start the bridge if STARS_UI_BRIDGE=1. Safe to call once at startup.</summary>
        public static void Start()
        {
            try
            {
                // A second call after a successful start returns here, so only one server thread
                // ever exists.
                if (_running) return;
                // Any value other than exactly "1", including unset, leaves the bridge off.
                if (Environment.GetEnvironmentVariable("STARS_UI_BRIDGE") != "1") return;
                _running = true;
                _thread = new Thread(ServerLoop) { IsBackground = true, Name = PipeName };
                // The bridge thread is not the UI thread. Every control access below is marshalled
                // through RunUi or Fire.
                _thread.SetApartmentState(ApartmentState.MTA);
                _thread.Start();
            }
            catch { /* the bridge must never break the real client */ }
        }

        static void ServerLoop()
        {
            while (_running)
            {
                // Any failure, such as a broken pipe or a pipe name already taken, is swallowed.
                // The loop then retries after 200 ms, so the thread keeps serving until _running
                // is cleared.
                try
                {
                    // maxNumberOfServerInstances is 1 and a new instance is created per request.
                    // Clients are served strictly one at a time, and a second client waits until
                    // this instance is disposed and recreated.
                    using (var server = new NamedPipeServerStream(
                        PipeName, PipeDirection.InOut, 1,
                        PipeTransmissionMode.Message, PipeOptions.None))
                    {
                        server.WaitForConnection();
                        using (var reader = new StreamReader(server, Encoding.UTF8, false, 4096, leaveOpen: true))
                        using (var writer = new StreamWriter(server, new UTF8Encoding(false), 4096, leaveOpen: true) { AutoFlush = true })
                        {
                            // Reads only the first line. If the client disconnects without
                            // sending, this returns null and Dispatch answers "empty request".
                            var line = reader.ReadLine();
                            string response;
                            // Dispatch already converts most failures to Err. This catch covers
                            // malformed JSON and cast errors raised before any UI work.
                            try { response = Dispatch(line); }
                            catch (Exception ex) { response = Err(ex.Message); }
                            writer.WriteLine(response);
                            // Waiting for the client to read the reply before the using block
                            // disposes the pipe keeps the response from being lost. If the client
                            // has already gone, that is ignored.
                            try { server.WaitForPipeDrain(); } catch { }
                        }
                    }
                }
                catch { Thread.Sleep(200); }
            }
        }

        static string Dispatch(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return Err("empty request");
            var req = JObject.Parse(line);
            // A missing "cmd" becomes "" and falls through to "unknown cmd". Command names are
            // case-insensitive.
            var cmd = (string)req["cmd"] ?? "";
            switch (cmd.ToLowerInvariant())
            {
                case "ping":
                    // Answered directly on the bridge thread, so ping works even before any form
                    // exists.
                    return Ok(new JObject { ["pong"] = true, ["version"] = Application.ProductVersion });
                case "windows":
                    return RunUi(() => Ok(new JObject { ["windows"] = ListWindows() }));
                case "tree":
                    return RunUi(() => CmdTree(req));
                case "capture":
                    return RunUi(() => CmdCapture(req));
                case "treeselect":
                    return RunUi(() => CmdTreeSelect(req));
                case "tabselect":
                    return RunUi(() => CmdTabSelect(req));
                case "set":
                    return RunUi(() => CmdSet(req));
                case "get":
                    return RunUi(() => CmdGet(req));
                case "griddata":
                    return RunUi(() => CmdGridData(req));
                case "gridselect":
                    return RunUi(() => CmdGridSelect(req));
                // These may open windows that need the main thread while they start up,
                // so they are dispatched asynchronously and the response returns at once.
                case "openmain":
                    // Fire commands report only that the action was queued. Errors raised by the
                    // action itself never reach the caller.
                    return Fire(() => CmdOpen(req, report: false));
                case "openreport":
                    return Fire(() => CmdOpen(req, report: true));
                case "click":
                    return Fire(() => CmdClick(req));
                case "menuclick":
                    return Fire(() => CmdMenuClick(req));
                case "invoke":
                    return Fire(() => CmdInvoke(req));
                case "newform":
                    return Fire(() => CmdNewForm(req));
                case "close":
                    return Fire(() => CmdClose(req));
                default:
                    return Err("unknown cmd: " + cmd);
            }
        }

        /// <summary>
        /// First open form with a created handle (called on the bridge thread), used to
        /// marshal work onto the UI thread.
        /// </summary>
        static Control InvokeTarget()
        {
            // Any form with a live handle will do, because all forms share the one UI thread that
            // Invoke/BeginInvoke posts to.
            foreach (Form f in Application.OpenForms)
                if (f.IsHandleCreated && !f.IsDisposed) return f;
            return null;
        }

        static string RunUi(Func<string> body)
        {
            var target = InvokeTarget();
            // Before the first form handle exists there is nothing to marshal through, so every UI
            // command fails with this message.
            if (target == null) return Err("no open Stars window yet (log in first)");
            try
            {
                // Invoke blocks the bridge thread until the UI thread has run body. Wrapping it in
                // Safe turns exceptions into an Err string on the UI side instead of rethrowing
                // them across threads.
                if (target.InvokeRequired)
                    return (string)target.Invoke(new Func<string>(() => Safe(body)));
                return Safe(body);
            }
            catch (Exception ex) { return Err(ex.Message); }
        }

        static string Safe(Func<string> body)
        {
            try { return body(); }
            catch (Exception ex) { return Err(ex.GetBaseException().Message); }
        }

        /// <summary>
        /// Dispatch an action asynchronously on the UI thread and return immediately.
        /// Used for actions that may need the main thread while this worker thread waits,
        /// which would otherwise deadlock against a synchronous Invoke. Callers poll
        /// 'windows'/'tree' to observe the result.
        /// </summary>
        static string Fire(Func<string> body)
        {
            var target = InvokeTarget();
            if (target == null) return Err("no open Stars window yet (log in first)");
            // If the posted action throws, the exception is discarded so the UI message loop is
            // never broken by a test action.
            try { target.BeginInvoke(new Action(() => { try { body(); } catch { } })); }
            catch (Exception ex) { return Err(ex.Message); }
            return Ok(new JObject { ["dispatched"] = true });
        }

        static JArray ListWindows()
        {
            var arr = new JArray();
            var seen = new HashSet<long>();
            long Add(Form f)
            {
                // A form without a handle reports 0. Its handle is recorded in seen, so the native
                // pass below does not list the same window twice.
                var h = f.IsHandleCreated ? f.Handle.ToInt64() : 0L;
                seen.Add(h);
                arr.Add(new JObject
                {
                    ["kind"] = "winforms", ["name"] = f.Name, ["type"] = f.GetType().Name, ["title"] = f.Text,
                    ["handle"] = h, ["visible"] = f.Visible,
                    ["x"] = f.Bounds.X, ["y"] = f.Bounds.Y, ["w"] = f.Bounds.Width, ["h"] = f.Bounds.Height
                });
                return h;
            }
            foreach (Form f in Application.OpenForms) Add(f);

            // Native (non-WinForms) top-level windows, e.g. a modal file dialog.
            uint myPid = GetCurrentProcessId();
            // EnumWindows visits every top-level window on the desktop. Only visible, titled,
            // non-empty windows of this process that are not already listed are kept.
            EnumWindows((hWnd, lp) =>
            {
                uint pid; GetWindowThreadProcessId(hWnd, out pid);
                if (pid != myPid || !IsWindowVisible(hWnd) || seen.Contains(hWnd.ToInt64())) return true;
                int len = GetWindowTextLength(hWnd);
                string title = "";
                // The buffer is one larger than the text length to leave room for the terminating
                // null.
                if (len > 0) { var sb = new StringBuilder(len + 1); GetWindowText(hWnd, sb, sb.Capacity); title = sb.ToString(); }
                RECT r; GetWindowRect(hWnd, out r);
                if (r.Right - r.Left <= 0 || r.Bottom - r.Top <= 0) return true;
                if (string.IsNullOrEmpty(title)) return true;   // skip tooltips / splash / hidden helper windows
                seen.Add(hWnd.ToInt64());
                arr.Add(new JObject
                {
                    ["kind"] = "native", ["name"] = "", ["type"] = "Window", ["title"] = title,
                    ["handle"] = hWnd.ToInt64(), ["visible"] = true,
                    ["x"] = r.Left, ["y"] = r.Top, ["w"] = r.Right - r.Left, ["h"] = r.Bottom - r.Top
                });
                return true;
            }, IntPtr.Zero);
            return arr;
        }

        /// <summary>
        /// Resolve a form target by optional 'handle' or 'window' (name, type name or part
        /// of the title), falling back to the last open form.
        /// </summary>
        static Form FindForm(JObject req)
        {
            var window = (string)req["window"];
            // Each form is tested for a handle match first, then a name/type/title match. The
            // first form in OpenForms order that satisfies either one wins.
            long handle = req["handle"] != null ? (long)req["handle"] : 0;

            foreach (Form f in Application.OpenForms)
            {
                if (handle != 0 && f.IsHandleCreated && f.Handle.ToInt64() == handle) return f;
                if (!string.IsNullOrEmpty(window) &&
                    (string.Equals(f.Name, window, StringComparison.OrdinalIgnoreCase) ||
                     string.Equals(f.GetType().Name, window, StringComparison.OrdinalIgnoreCase) ||
                     (f.Text ?? "").IndexOf(window, StringComparison.OrdinalIgnoreCase) >= 0)) return f;
            }
            // If nothing matches, the last open form is returned even when a window or handle was
            // given. "window not found" therefore only occurs when no forms are open at all.
            Form last = null;
            foreach (Form f in Application.OpenForms) last = f;
            return last;
        }

        // ---------------------------------------------------------------- tree

        static string CmdTree(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            // Default depth is 6. A depth of 0 dumps only the form itself; nodes, tabs, columns
            // and items are still listed for it.
            int depth = req["depth"] != null ? (int)req["depth"] : 6;
            return Ok(new JObject
            {
                ["window"] = form.GetType().Name,
                ["title"] = form.Text,
                ["tree"] = DumpControl(form, depth)
            });
        }

        static JObject DumpControl(Control c, int depth)
        {
            var o = new JObject
            {
                ["name"] = c.Name,
                ["type"] = c.GetType().Name,
                ["text"] = Trunc(c.Text, 120),
                ["visible"] = c.Visible,
                ["enabled"] = c.Enabled,
                ["x"] = c.Bounds.X, ["y"] = c.Bounds.Y,
                ["w"] = c.Bounds.Width, ["h"] = c.Bounds.Height
            };

            // Tree nodes are dumped in full, regardless of depth.
            if (c is TreeView tv)
                o["nodes"] = DumpNodes(tv.Nodes);

            if (c is TabControl tc)
            {
                var tabs = new JArray();
                foreach (TabPage p in tc.TabPages)
                    tabs.Add(new JObject { ["name"] = p.Name, ["text"] = p.Text });
                o["tabs"] = tabs;
                o["selectedTab"] = tc.SelectedTab?.Text;
            }

            if (c is DataGridView dgv)
            {
                var cols = new JArray();
                foreach (DataGridViewColumn col in dgv.Columns)
                    cols.Add(new JObject { ["name"] = col.Name, ["header"] = col.HeaderText, ["visible"] = col.Visible });
                o["columns"] = cols;
                // Reading RowCount is cheap; enumerating cells of a huge grid is not.
                o["rowCount"] = dgv.RowCount;
            }

            if (c is ToolStrip ts)
            {
                var items = new JArray();
                foreach (ToolStripItem it in ts.Items)
                    items.Add(new JObject { ["name"] = it.Name, ["text"] = it.Text, ["type"] = it.GetType().Name });
                o["items"] = items;
            }

            // Each level down decrements depth, so depth N includes controls up to N levels below
            // the form.
            if (depth > 0 && c.Controls.Count > 0)
            {
                var kids = new JArray();
                foreach (Control ch in c.Controls)
                    kids.Add(DumpControl(ch, depth - 1));
                o["children"] = kids;
            }

            return o;
        }

        static JArray DumpNodes(TreeNodeCollection nodes)
        {
            var arr = new JArray();
            foreach (TreeNode n in nodes)
            {
                var o = new JObject { ["name"] = n.Name, ["text"] = n.Text };
                if (n.Nodes.Count > 0) o["nodes"] = DumpNodes(n.Nodes);
                arr.Add(o);
            }
            return arr;
        }

        // ------------------------------------------------------------- capture

        /// <summary>
        /// Save an image of the window or one control. mode (control target only):
        ///   "printwindow" (default) — native render via PrintWindow, NOT occluded by other
        ///     windows covering the area; needs a Windows 8.1+ target.
        ///   "draw"   — this control's own bitmap via DrawToBitmap (in-process, composites
        ///     its child controls).
        /// </summary>
        static string CmdCapture(JObject req)
        {
            var file = (string)req["file"];
            if (string.IsNullOrEmpty(file)) return Err("capture requires 'file'");
            var mode = ((string)req["mode"] ?? "printwindow").ToLowerInvariant();

            IntPtr hwnd = IntPtr.Zero;
            Control ctrl = null;
            // A raw handle bypasses form lookup, so native windows such as file dialogs can be
            // captured. ctrl stays null, so "draw" mode falls through to PrintWindow.
            if (req["handle"] != null && (long)req["handle"] != 0)
            {
                hwnd = new IntPtr((long)req["handle"]);
            }
            else
            {
                var form = FindForm(req);
                if (form == null) return Err("window not found");
                string ctrlName = (string)req["control"];
                if (!string.IsNullOrEmpty(ctrlName))
                {
                    ctrl = FindControl(form, ctrlName);
                    if (ctrl == null) return Err("control not found: " + ctrlName);
                }
                // Reading Handle creates the window handle if it does not exist yet.
                hwnd = (ctrl ?? (Control)form).Handle;
            }

            var dir = Path.GetDirectoryName(file);
            // Missing folders are created. A bare file name is saved relative to the current
            // directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);

            if (mode == "draw" && ctrl != null)
            {
                // The size is clamped to 1x1 because Bitmap rejects a zero width or height.
                using (var bmp = new Bitmap(Math.Max(1, ctrl.Width), Math.Max(1, ctrl.Height)))
                {
                    ctrl.DrawToBitmap(bmp, new Rectangle(0, 0, ctrl.Width, ctrl.Height));
                    bmp.Save(file, ImageFormat.Png);
                }
                return Ok(new JObject { ["file"] = file, ["mode"] = "draw" });
            }

            // Native draw of the window, unaffected by other windows occluding it.
            RECT r; GetWindowRect(hwnd, out r);
            int w = r.Right - r.Left, h = r.Bottom - r.Top;
            if (w <= 0 || h <= 0) return Err("window has no size");

            using (var bmp = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    IntPtr hdc = g.GetHdc();
                    // The return value is ignored. If the render fails, the saved PNG is simply
                    // blank.
                    PrintWindow(hwnd, hdc, 2);   // PW_RENDERFULLCONTENT (Windows 8.1+)
                    g.ReleaseHdc(hdc);
                }
                bmp.Save(file, ImageFormat.Png);
            }
            return Ok(new JObject { ["file"] = file, ["mode"] = "printwindow", ["w"] = w, ["h"] = h });
        }

        /// <summary>Run a main-menu action or open a report by name through the client's menu handler.</summary>
        static string CmdOpen(JObject req, bool report)
        {
            var action = (string)req["action"];
            if (string.IsNullOrEmpty(action)) return Err("open requires 'action'");

            // Menu actions need the main StarsForm regardless of any 'window' in the request.
            var main = Application.OpenForms.OfType<SelnoVel.Stars.Forms.StarsForm>().FirstOrDefault();
            if (main == null) return Err("main Stars window not found (log in first)");
            if (!main.SignedIn) return Err("not signed in yet (log in first)");

            main.RunMenuAction(action, report);
            return Ok(new JObject { ["opened"] = action });
        }

        /// <summary>Click a button/link by control Name or by its visible text.</summary>
        static string CmdClick(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            // 'control' takes precedence when both 'control' and 'text' are given. Either one goes
            // through the same three-pass FindControl.
            var key = (string)req["control"] ?? (string)req["text"];
            if (string.IsNullOrEmpty(key)) return Err("click requires 'control' or 'text'");

            var c = FindControl(form, key);
            if (c == null) return Err("control not found: " + key);

            // Normalise to something that supports a click: climb to the nearest parent
            // that is a button, a link or has a PerformClick method.
            Control target = c;
            // Climbing stops at the form. If no clickable ancestor is found, the originally
            // matched control is clicked.
            while (target != null && !(target is Form))
            {
                if (target is IButtonControl || target is LinkLabel || HasPerformClick(target)) break;
                target = target.Parent;
            }
            if (target == null || target is Form) target = c;

            if (HasPerformClick(target))
                target.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(target, null);
            else if (target is LinkLabel ll)
                RaiseLinkClicked(ll);
            else
                RaiseClick(target);

            return Ok(new JObject { ["clicked"] = target.Name, ["type"] = target.GetType().Name });
        }

        static bool HasPerformClick(Control c)
        {
            return c.GetType().GetMethod("PerformClick", Type.EmptyTypes) != null;
        }

        static void RaiseClick(Control c)
        {
            var m = typeof(Control).GetMethod("OnClick",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // OnClick is protected, so reflection is needed. It is virtual, so overrides in
            // derived controls run and Click handlers fire.
            m?.Invoke(c, new object[] { EventArgs.Empty });
        }

        static void RaiseLinkClicked(LinkLabel ll)
        {
            var m = typeof(LinkLabel).GetMethod("OnLinkClicked",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(LinkLabelLinkClickedEventArgs) }, null);
            // Only the first link is reported as clicked. A LinkLabel with no links passes null.
            var link = ll.Links.Count > 0 ? ll.Links[0] : null;
            m?.Invoke(ll, new object[] { new LinkLabelLinkClickedEventArgs(link) });
        }

        /// <summary>Close a form.</summary>
        static string CmdClose(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var name = form.GetType().Name;
            form.Close();
            return Ok(new JObject { ["closed"] = name });
        }

        /// <summary>
        /// Click a menu-strip item by its text path, e.g. "Help/User Manual".
        /// Used for menu items that have no resolvable control name.
        /// </summary>
        static string CmdMenuClick(JObject req)
        {
            // FindForm only returns null when no forms are open, so the StarsForm fallback finds
            // nothing more in practice.
            var form = FindForm(req) ?? Application.OpenForms.OfType<SelnoVel.Stars.Forms.StarsForm>().FirstOrDefault();
            if (form == null) return Err("window not found");
            var path = (string)req["path"];
            if (string.IsNullOrEmpty(path)) return Err("menuclick requires 'path' (e.g. Help/User Manual)");
            var parts = path.Split('/');

            // ToList snapshots the menus, in case a click handler changes the control tree.
            foreach (var ms in AllControls(form).OfType<MenuStrip>().ToList())
            {
                var items = ms.Items;
                ToolStripMenuItem hit = null;
                foreach (var part in parts)
                {
                    // Each path segment matches one menu level using TextEq, so "&File" matches
                    // "File" and "Open..." matches "Open".
                    hit = items.OfType<ToolStripMenuItem>().FirstOrDefault(i => TextEq(i.Text, part));
                    if (hit == null) break;
                    items = hit.DropDownItems;
                }
                if (hit != null)
                {
                    // Only the final item of the path is clicked. Intermediate drop-downs are
                    // never opened.
                    hit.PerformClick();
                    return Ok(new JObject { ["menuClicked"] = path });
                }
            }
            return Err("menu path not found: " + path);
        }

        static string CmdTreeSelect(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var treeName = (string)req["tree"];
            var path = (string)req["node"];
            if (string.IsNullOrEmpty(path)) return Err("treeselect requires 'node'");

            var tv = string.IsNullOrEmpty(treeName)
                ? AllControls(form).OfType<TreeView>().FirstOrDefault()
                : AllControls(form).OfType<TreeView>().FirstOrDefault(t => TextEq(t.Name, treeName));
            if (tv == null) return Err("tree not found");

            // Path is slash-separated node text (or node names).
            var parts = path.Split('/');
            var collection = tv.Nodes;
            TreeNode node = null;
            foreach (var part in parts)
            {
                // Each segment may match either the node text or its Name. The first sibling that
                // matches is used.
                node = collection.Cast<TreeNode>().FirstOrDefault(n => TextEq(n.Text, part) || TextEq(n.Name, part));
                if (node == null) return Err("node not found at: " + part);
                // Expanding ancestors as the walk proceeds mirrors a user opening the tree by
                // hand.
                node.EnsureVisible();
                collection = node.Nodes;
            }

            tv.SelectedNode = node; // raises AfterSelect, exactly as a user click
            return Ok(new JObject { ["selected"] = node.Text });
        }

        static string CmdTabSelect(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var tabName = (string)req["tab"];
            if (string.IsNullOrEmpty(tabName)) return Err("tabselect requires 'tab'");

            // The first tab page matching by text or name, across all TabControls in control
            // order, is selected.
            foreach (var tc in AllControls(form).OfType<TabControl>())
            {
                foreach (TabPage p in tc.TabPages)
                    if (TextEq(p.Text, tabName) || TextEq(p.Name, tabName))
                    {
                        tc.SelectedTab = p;
                        return Ok(new JObject { ["tab"] = p.Text });
                    }
            }
            return Err("tab not found: " + tabName);
        }

        /// <summary>
        /// Set a field. "control" is a Name, or the text of a button/link, matched
        /// case-insensitively (see FindControl).
        /// </summary>
        static string CmdSet(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var key = (string)req["control"];
            // A null or empty 'control' finds nothing and yields "control not found: ".
            var c = FindControl(form, key);
            if (c == null) return Err("control not found: " + key);

            var value = req["value"];
            switch (c)
            {
                case CheckBox cb:
                    // A missing value unchecks the box. A non-boolean value throws and is returned
                    // as an error by Safe.
                    cb.Checked = value != null ? (bool)value : false;
                    break;

                case DateTimePicker dtp:
                {
                    // An empty value unchecks the picker's checkbox; anything else must parse as a date.
                    string raw = value != null ? value.ToString() : null;
                    if (string.IsNullOrWhiteSpace(raw))
                    {
                        if (dtp.ShowCheckBox) dtp.Checked = false;
                    }
                    else
                    {
                        DateTime dt;
                        // Invariant culture means "2024-03-15 14:30" parses the same on any
                        // machine locale.
                        if (DateTime.TryParse(raw, System.Globalization.CultureInfo.InvariantCulture,
                                              System.Globalization.DateTimeStyles.None, out dt))
                        {
                            dtp.Value = dt;
                            // A checkable picker is ticked whenever it is given a date, so the
                            // value counts as entered.
                            if (dtp.ShowCheckBox) dtp.Checked = true;
                        }
                        else
                        {
                            return Err("cannot parse date/time: " + raw);
                        }
                    }
                    break;
                }

                case ComboBox combo:
                {
                    // Selecting by display text keeps tests independent of lookup ids.
                    string txt = value != null ? value.ToString() : "";
                    // FindStringExact is case-insensitive over the displayed items.
                    int idx = combo.FindStringExact(txt);
                    if (idx >= 0) combo.SelectedIndex = idx;
                    else combo.Text = txt;
                    break;
                }

                default:
                    // Any other control: set its Text.
                    c.Text = value != null ? value.ToString() : "";
                    break;
            }

            // The reported value is the control's resulting Text, which can differ from what was
            // requested.
            return Ok(new JObject { ["set"] = c.Name, ["value"] = c.Text });
        }

        static string CmdGet(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var key = (string)req["control"];
            var c = FindControl(form, key);
            if (c == null) return Err("control not found: " + key);

            var o = new JObject
            {
                ["control"] = c.Name,
                ["type"] = c.GetType().Name,
                ["text"] = c.Text,
                ["enabled"] = c.Enabled,
                ["visible"] = c.Visible
            };

            // Expose the state tests commonly assert on, depending on the control type.
            var roProp = c.GetType().GetProperty("ReadOnly");
            // ReadOnly is looked up by reflection so any control type with a bool ReadOnly
            // property reports it.
            if (roProp != null && roProp.PropertyType == typeof(bool))
                o["readOnly"] = (bool)roProp.GetValue(c, null);
            if (c is CheckBox cb) o["checked"] = cb.Checked;
            if (c is DateTimePicker dtp)
            {
                o["checked"] = dtp.Checked;
                // A fixed format keeps the output independent of the client's locale. Example:
                // 2024-03-15 14:30.
                o["value"] = dtp.Value.ToString("yyyy-MM-dd HH:mm");
            }
            if (c is ComboBox cmb)
            {
                o["selectedIndex"] = cmb.SelectedIndex;
                o["selectedValue"] = cmb.SelectedValue?.ToString();
            }
            if (c is DataGridView dgv) o["rowCount"] = dgv.RowCount;

            return Ok(o);
        }

        /// <summary>
        /// Open a form of this assembly by type name, optionally with string constructor
        /// args. Creation runs on the UI thread and the form is shown non-modally.
        /// </summary>
        static string CmdNewForm(JObject req)
        {
            var typeName = (string)req["type"] ?? "";
            var asm = typeof(AutomationBridge).Assembly;
            // A full type name is tried first. Otherwise the first type in this assembly whose
            // short name matches, ignoring case, is used.
            var type = asm.GetType(typeName) ??
                       asm.GetTypes().FirstOrDefault(t => string.Equals(t.Name, typeName, StringComparison.OrdinalIgnoreCase));
            if (type == null || !typeof(Form).IsAssignableFrom(type))
                return Err("form type not found: " + typeName);

            // Every argument is passed as a string, so only constructors whose parameters are all
            // strings, matching in count, can be used.
            var args = (req["args"] as JArray)?.Select(a => (object)a.ToString()).ToArray() ?? new object[0];
            var form = (Form)Activator.CreateInstance(type, args);
            // The first open form becomes the owner, so the new form stays above it and closes
            // with it.
            form.Show(Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            return Ok(new JObject { ["opened"] = type.Name, ["handle"] = form.Handle.ToInt64() });
        }

        /// <summary>
        /// Dump a grid's rows as raw text values (DataGridView.Rows[i].Cells[col].Value.ToString()),
        /// so tests read the grid without scraping an image. Uses visible columns only, in
        /// order; rows capped by 'rows' (default 25). Also reports RowCount and column headers.
        /// </summary>
        static string CmdGridData(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var dgv = FindGrid(form, (string)req["grid"]);
            if (dgv == null) return Err("grid not found");
            // Default is 25 rows. rowCount still reports the full count, including the new-row
            // placeholder when present.
            int maxRows = req["rows"] != null ? (int)req["rows"] : 25;

            var headers = new JArray();
            foreach (DataGridViewColumn col in dgv.Columns)
                if (col.Visible) headers.Add(col.HeaderText);

            var rows = new JArray();
            int shown = 0;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Uses continue rather than break, so the loop still visits every row after the
                // cap, but adds nothing more.
                if (r.IsNewRow || shown >= maxRows) continue;
                var cells = new JArray();
                foreach (DataGridViewColumn col in dgv.Columns)
                    if (col.Visible) cells.Add(r.Cells[col.Index].Value?.ToString());
                rows.Add(cells);
                shown++;
            }

            return Ok(new JObject
            {
                ["grid"] = dgv.Name,
                ["columns"] = headers,
                ["rowCount"] = dgv.RowCount,
                ["rows"] = rows
            });
        }

        /// <summary>
        /// Select grid rows: mode "all" selects every data row, mode "first"/"index" selects
        /// a single row. Moves CurrentCell to the selection so keyboard state matches a user
        /// click. Independent of client code.
        /// </summary>
        static string CmdGridSelect(JObject req)
        {
            var form = FindForm(req);
            if (form == null) return Err("window not found");
            var dgv = FindGrid(form, (string)req["grid"]);
            if (dgv == null) return Err("grid not found");

            var mode = ((string)req["mode"] ?? "first").ToLowerInvariant();
            // Clearing first means only the rows chosen below remain selected.
            dgv.ClearSelection();
            int selected = 0;

            var dataRows = dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            // The new-row placeholder is excluded, so indexes count data rows only.
            if (dataRows.Count == 0) return Err("grid has no rows (run the search first)");

            if (mode == "all")
            {
                foreach (var r in dataRows) { r.Selected = true; selected++; }
                SetCurrentRow(dgv, dataRows[0]);
            }
            else if (mode == "index")
            {
                int idx = req["index"] != null ? (int)req["index"] : 0;
                // An index at or past the end selects nothing and reports selected = 0.
                if (idx < dataRows.Count) { SetCurrentRow(dgv, dataRows[idx]); selected = 1; }
            }
            else // first
            {
                SetCurrentRow(dgv, dataRows[0]); selected = 1;
            }

            return Ok(new JObject { ["grid"] = dgv.Name, ["selected"] = selected, ["currentRow"] = dgv.CurrentRow?.Index ?? -1 });
        }

        static void SetCurrentRow(DataGridView dgv, DataGridViewRow row)
        {
            row.Selected = true;
            // Make the row visible so its visible cells exist, then place CurrentCell on one
            // to mirror a user click.
            try { if (dgv.Rows.GetRowCount(DataGridViewElementStates.Displayed) > 0) dgv.FirstDisplayedScrollingRowIndex = row.Index; } catch { }
            // CurrentCell must be a visible cell, so the first cell whose column is visible is
            // used.
            var cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.OwningColumn != null && c.OwningColumn.Visible);
            try { if (cell != null) dgv.CurrentCell = cell; } catch { }
        }

        static DataGridView FindGrid(Control root, string name)
        {
            var grids = AllControls(root).OfType<DataGridView>().ToList();
            // Prefer an explicit name, else the largest visible grid.
            if (!string.IsNullOrEmpty(name)) return grids.FirstOrDefault(g => TextEq(g.Name, name)) ?? grids.FirstOrDefault();
            // The largest visible grid by area wins. Example: 800x400 is chosen over 600x500
            // (320000 vs 300000).
            return grids.Where(g => g.Visible).OrderByDescending(g => g.Width * g.Height).FirstOrDefault() ?? grids.FirstOrDefault();
        }

        /// <summary>
        /// Invoke a zero-arg public method by name on the form or one of its controls.
        /// The method runs on the real UI thread, so handlers behave exactly as if a user
        /// clicked the button.
        /// </summary>
        static string CmdInvoke(JObject req)
        {
            var form = FindForm(req);
            var key = (string)req["control"];
            // With no 'control' the method is called on the form itself.
            var target = string.IsNullOrEmpty(key) ? (Control)form : FindControl(form, key);
            if (target == null) return Err("control not found: " + key);

            var name = (string)req["method"];
            var m = target.GetType().GetMethod(name,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
                null, Type.EmptyTypes, null);
            if (m == null) return Err("no parameterless public method: " + name);

            // Only the method's return value, as text, is reported. Exceptions surface as errors
            // only through the dispatch path used.
            var result = m.Invoke(target, null);
            return Ok(new JObject { ["invoked"] = name, ["result"] = result?.ToString() });
        }

        // ------------------------------------------------------------- helpers

        static IEnumerable<Control> AllControls(Control root)
        {
            // Depth-first, parent before its children, in Controls order. The root itself is not
            // yielded.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in AllControls(c)) yield return d;
            }
        }

        static Control FindControl(Control root, string key)
        {
            if (string.IsNullOrEmpty(key)) return null;

            // The passes run in priority order, so a Name match always wins over a button caption
            // that merely matches the text.
            foreach (var c in AllControls(root))          // 1) exact Name
                if (TextEq(c.Name, key)) return c;

            foreach (var c in AllControls(root))          // 2) exact Text on a button/link
                if (TextEq(c.Text, key) && (c is ButtonBase || c is LinkLabel)) return c;

            // Partial matches only apply to buttons and links. Example: "Sav" finds a button
            // captioned "Save Booking".
            foreach (var c in AllControls(root))          // 3) contains, on a button/link
                if (!string.IsNullOrEmpty(c.Text) && c.Text.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0
                    && (c is ButtonBase || c is LinkLabel)) return c;

            return null;
        }

        /// <summary>Case-insensitive, accelerator-stripped, ellipsis-tolerant text compare.</summary>
        static bool TextEq(string a, string b)
        {
            if (a == null || b == null) return false;
            // Example: "&Save..." and "save" both become "Save", so they compare equal.
            string Strip(string s) => s.Replace("&", "").TrimEnd('.', '…', ' ').Trim();
            return string.Equals(Strip(a), Strip(b), StringComparison.OrdinalIgnoreCase);
        }

        static string Trunc(string s, int max)
        {
            if (string.IsNullOrEmpty(s)) return s;
            // A truncated result has max + 1 characters: 120 kept plus the ellipsis.
            return s.Length <= max ? s : s.Substring(0, max) + "…";
        }

        static string Ok(JObject data)
        {
            // This writes "ok" into the caller's object. Every response is single-line JSON to fit
            // the one-line protocol.
            data["ok"] = true;
            return data.ToString(Formatting.None);
        }

        static string Err(string msg)
        {
            return new JObject { ["ok"] = false, ["error"] = msg }.ToString(Formatting.None);
        }
    }
}
