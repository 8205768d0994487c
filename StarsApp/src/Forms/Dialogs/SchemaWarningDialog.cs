/*
 * Shows a modal warning that lists the areas that failed to load and lets the user send a
 * plain-text report about them. The constructor stores the area names and exceptions, builds the
 * controls in code and fills the list box; the static Show method creates, shows and disposes the
 * dialog. Send Report builds the report, saves it to a timestamped file in the temp folder and
 * tries to open a prepared Mail message with that file attached. If that throws, it falls back to
 * a mailto URI, or to the clipboard when the escaped URI would be too long.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using SelnoVel.Stars.OutlookIntegration;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public class SchemaWarningDialog : Form
    {
        private Label labelIcon;
        private Label labelTitle;
        private Label labelMessage;
        private ListBox listBoxAffected;
        private Label labelFooter;
        private Button buttonSendReport;
        private Button buttonOK;
        private Panel panelButtons;

        /// <summary>
        /// Neither list is ever null after construction, so filling the list box and the report
        /// loops need no null checks.
        /// </summary>
        private readonly List<string> _affectedAreas;
        private readonly List<Exception> _exceptions;

        public SchemaWarningDialog(List<string> affectedAreas, List<Exception> exceptions = null)
        {
            _affectedAreas = affectedAreas ?? new List<string>();
            _exceptions = exceptions ?? new List<Exception>();

            // InitializeComponent must run first because PopulateAffectedAreas adds items to the
            // list box it creates.
            InitializeComponent();
            PopulateAffectedAreas();
        }

        /// <summary>
        /// OK carries DialogResult.OK and is the AcceptButton, so clicking it or pressing Enter
        /// closes the modal dialog; Send Report has no DialogResult, so the dialog stays open after
        /// a report is sent.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Form
            this.Text = "Heads Up! Some Data is Playing Hide & Seek 🙈";
            this.Size = new Size(480, 340);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // Icon
            this.labelIcon = new Label
            {
                Text = "🙈",
                Font = new Font("Segoe UI Emoji", 32),
                Location = new Point(20, 15),
                Size = new Size(60, 60),
                TextAlign = ContentAlignment.MiddleCenter
            };

            // Title
            this.labelTitle = new Label
            {
                Text = "We couldn't load some information due to a database hiccup:",
                Font = new Font("Segoe UI", 10, FontStyle.Regular),
                Location = new Point(85, 25),
                Size = new Size(370, 40),
                TextAlign = ContentAlignment.MiddleLeft
            };

            // Affected areas list
            this.listBoxAffected = new ListBox
            {
                Location = new Point(20, 75),
                Size = new Size(425, 80),
                Font = new Font("Segoe UI", 9),
                BorderStyle = BorderStyle.FixedSingle,
                SelectionMode = SelectionMode.None
            };

            // Friendly message
            this.labelMessage = new Label
            {
                Text = "Don't worry - you can still work with everything else!\nWe've logged this so our team can fix it.",
                Font = new Font("Segoe UI", 9),
                Location = new Point(20, 165),
                Size = new Size(425, 40),
                TextAlign = ContentAlignment.TopLeft
            };

            // Footer message
            this.labelFooter = new Label
            {
                Text = "For fastest results, click the Send Report button below!",
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                ForeColor = Color.FromArgb(0, 102, 153),
                Location = new Point(20, 210),
                Size = new Size(425, 25),
                TextAlign = ContentAlignment.TopLeft
            };

            // Button panel
            this.panelButtons = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 50,
                Padding = new Padding(10)
            };

            // Send Report button
            this.buttonSendReport = new Button
            {
                Text = "Send Report",
                Size = new Size(110, 30),
                Location = new Point(235, 10),
                Font = new Font("Segoe UI", 9)
            };
            this.buttonSendReport.Click += ButtonSendReport_Click;

            // Dismiss button
            this.buttonOK = new Button
            {
                Text = "OK",
                Size = new Size(80, 30),
                Location = new Point(355, 10),
                Font = new Font("Segoe UI", 9),
                DialogResult = DialogResult.OK
            };

            this.panelButtons.Controls.Add(this.buttonSendReport);
            this.panelButtons.Controls.Add(this.buttonOK);

            // Add controls
            this.Controls.Add(this.labelIcon);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.listBoxAffected);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelFooter);
            this.Controls.Add(this.panelButtons);

            this.AcceptButton = this.buttonOK;

            this.ResumeLayout(false);
        }

        private void PopulateAffectedAreas()
        {
            foreach (string area in _affectedAreas)
            {
                listBoxAffected.Items.Add("  • " + area);
            }
        }

        private void ButtonSendReport_Click(object sender, EventArgs e)
        {
            SendErrorReport();
        }

        private void SendErrorReport()
        {
            string tempReportFile = null;

            try
            {
                string report = GenerateReport();

                // Save to temporary file with timestamp
                string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                // The file name carries the local time down to the second, so reports made in
                // different seconds go to different files.
                tempReportFile = Path.Combine(
                    Path.GetTempPath(),
                    $"StarsSchemaReport_{timestamp}.txt"
                );
                File.WriteAllText(tempReportFile, report);

                // Prepare mailto link parts
                string subject = Uri.EscapeDataString("Stars Schema Issue - " + GetCompanyName() + " - v" + Application.ProductVersion);
                string body = Uri.EscapeDataString(report);
                try
                {
                    // Any exception while creating, filling or showing the message sends control
                    // to the fallback below; the using block disposes the message after ShowWindow
                    // returns.
                    using (Mail mail = Mail.New(null))
                    {
                        mail.To = "support@vendor.example";
                        mail.Subject = "Stars Schema Issue - " + GetCompanyName() + " - v" + Application.ProductVersion;
                        mail.Body = report;
                        mail.AddAttachment(tempReportFile);
                        mail.ShowWindow();
                    }
                }
                catch
                {
                    // Outlook is not available, use mailto instead
                    string mailto = $"mailto:support@vendor.example?subject={subject}&body={body}";

                    // mailto links have a length limit, so if too long, just copy to clipboard
                    if (mailto.Length > 2000)
                    {
                        // Reached when the escaped mailto URI passes 2000 characters; escaping
                        // lengthens text, since a space becomes %20 (three characters), so a
                        // report well under 2000 characters can still land here. The unescaped
                        // report goes to the clipboard instead.
                        System.Windows.Forms.Clipboard.SetText(report);
                        MessageBox.Show(
                            "Report copied to clipboard!\n\n" +
                            "Please create an email to support@vendor.example and paste the report.",
                            "Report Copied",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                        );
                        // Returning here skips the Email Ready message, since no email was opened
                        // on this path.
                        return;
                    }

                    System.Diagnostics.Process.Start(mailto);
                }

                MessageBox.Show(
                    "An email has been created and is ready to send.\n\n" +
                    "Feel free to add any extra details about what you were doing, then click Send!",
                    "Email Ready 📧",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception ex)
            {
                // Catches failures in building or writing the report, in the clipboard call and in
                // starting the mailto URI, and asks the user to write in by hand.
                MessageBox.Show(
                    "Unable to create error report email:\n" + ex.Message + "\n\n" +
                    "Please manually email support@vendor.example with details about your issue.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        private string GetCompanyName()
        {
            try
            {
                // A null anywhere in the chain makes the lifted comparison null > 0 false, so the
                // method returns Unknown; otherwise the first COMPANY row supplies the name, and
                // any exception also yields Unknown.
                return Globals.Configuration?.DataTables?.COMPANY?.Count > 0
                    ? Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME
                    : "Unknown";
            }
            catch
            {
                return "Unknown";
            }
        }

        private string GenerateReport()
        {
            var report = new System.Text.StringBuilder();
            // PadRight(60, '=') pads the one-character string into a rule of 60 equals signs; the
            // section rules below are 40 dashes.
            report.AppendLine("=".PadRight(60, '='));
            report.AppendLine("STARS SCHEMA ISSUE REPORT");
            report.AppendLine("=".PadRight(60, '='));
            report.AppendLine();

            // System Information
            report.AppendLine("SYSTEM INFORMATION");
            report.AppendLine("-".PadRight(40, '-'));
            report.AppendLine($"Report Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            report.AppendLine($"Stars Version: {Application.ProductVersion}");
            report.AppendLine($"School Name: {GetCompanyName()}");
            report.AppendLine($"Current User: {Globals.CurrentUser?.UserName ?? "Unknown"}");
            report.AppendLine($"Windows Version: {Environment.OSVersion}");
            report.AppendLine($".NET Version: {Environment.Version}");
            report.AppendLine();

            // Affected Areas
            report.AppendLine("AFFECTED AREAS");
            report.AppendLine("-".PadRight(40, '-'));
            foreach (string area in _affectedAreas)
            {
                report.AppendLine($"  - {area}");
            }
            report.AppendLine();

            // Exception Details
            if (_exceptions.Count > 0)
            {
                // This section appears only when exceptions were passed in; an exception that was
                // never thrown has a null StackTrace, so its trace heading is left out.
                report.AppendLine("TECHNICAL DETAILS");
                report.AppendLine("-".PadRight(40, '-'));
                foreach (Exception ex in _exceptions)
                {
                    report.AppendLine($"Error Type: {ex.GetType().Name}");
                    report.AppendLine($"Message: {ex.Message}");
                    if (ex.StackTrace != null)
                    {
                        report.AppendLine("Stack Trace:");
                        report.AppendLine(ex.StackTrace);
                    }
                    report.AppendLine();
                }
            }

            report.AppendLine("=".PadRight(60, '='));
            report.AppendLine("END OF REPORT");
            report.AppendLine("=".PadRight(60, '='));

            return report.ToString();
        }

        /// <summary>
        /// Shows the warning dialog
        /// </summary>
        public static void Show(IWin32Window owner, List<string> affectedAreas, List<Exception> exceptions = null)
        {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (var dialog = new SchemaWarningDialog(affectedAreas, exceptions))
            {
                dialog.ShowDialog(owner);
            }
        }
    }
}
