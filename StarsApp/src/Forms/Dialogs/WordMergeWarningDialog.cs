/*
 * Shows a code-built dialog that reports how many Word merges succeeded and lists each failed
 * item. The counts and issue list are fixed in the constructor and drive the title, summary,
 * footer and list text. Send Report builds a plain-text report, saves it to a temp file and tries
 * an Outlook message with that file attached. If that fails it falls back to a mailto link, or to
 * the clipboard when the link would be too long. The static Show creates the dialog, shows it
 * modally and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.OutlookIntegration;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms.Dialogs
{
  /// <summary>
  /// Dialog shown when some documents had issues during merge.
  /// Warm and friendly message for non-technical users.
  /// </summary>
  public class WordMergeWarningDialog : Form
  {
    private Label labelIcon;
    private Label labelTitle;
    private Label labelSummary;
    private ListBox listBoxIssues;
    private Label labelFooter;
    private Button buttonSendReport;
    private Button buttonOK;
    private Panel panelButtons;

    private readonly int _successCount;
    private readonly int _totalCount;
    private readonly List<MergeIssue> _issues;

    public WordMergeWarningDialog(int successCount, int totalCount, List<MergeIssue> issues)
    {
      _successCount = successCount;
      _totalCount = totalCount;
      // A null list becomes empty, so the Count and foreach calls below never see null.
      _issues = issues ?? new List<MergeIssue>();

      // The fields must be set first because InitializeComponent builds its texts from them, and
      // PopulateIssues needs the list box it creates.
      InitializeComponent();
      PopulateIssues();
    }

    /// <summary>
    /// The title depends on the counts: 0 successes gives "None of the merges worked", 4 of 5 gives
    /// "Almost perfect", and 2 of 5 gives "Good news: 2 of 5".
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();

      // Form properties
      this.Text = "Word Merge Done - With a Few Hiccups! 📝";
      this.Size = new Size(520, 400);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.StartPosition = FormStartPosition.CenterParent;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ShowInTaskbar = false;

      // Icon
      labelIcon = new Label
      {
        Text = "📝",
        Font = new Font("Segoe UI Emoji", 32),
        Location = new Point(20, 15),
        Size = new Size(60, 60),
        TextAlign = ContentAlignment.MiddleCenter
      };

      // Main title - friendly tone
      string titleText;
      if (_successCount == 0)
      {
        titleText = "Uh oh! None of the merges worked this time:";
      }
      else if (_successCount == _totalCount - 1)
      {
        titleText = "Almost perfect! Just one little hiccup:";
      }
      else
      {
        titleText = $"Good news: {_successCount} of {_totalCount} merged successfully!\nBut a few had issues:";
      }

      labelTitle = new Label
      {
        Text = titleText,
        Font = new Font("Segoe UI", 10, FontStyle.Regular),
        Location = new Point(85, 20),
        Size = new Size(400, 50),
        TextAlign = ContentAlignment.MiddleLeft
      };

      // Summary row - success/fail counts
      labelSummary = new Label
      {
        Text = $"✓ Succeeded: {_successCount}    ✗ Had issues: {_issues.Count}",
        Font = new Font("Segoe UI", 9, FontStyle.Bold),
        ForeColor = _successCount > 0 ? Color.FromArgb(0, 128, 0) : Color.FromArgb(180, 0, 0),
        Location = new Point(20, 75),
        Size = new Size(460, 20),
        TextAlign = ContentAlignment.MiddleLeft
      };

      // Issues list
      listBoxIssues = new ListBox
      {
        Location = new Point(20, 100),
        Size = new Size(460, 150),
        Font = new Font("Segoe UI", 9),
        BorderStyle = BorderStyle.FixedSingle,
        SelectionMode = SelectionMode.None,
        HorizontalScrollbar = true
      };

      // Footer message - positive tone
      labelFooter = new Label
      {
        Text = _successCount > 0
          ? "Your merged document(s) should still open - just without the items that had issues.\nIf this keeps happening, click Send Report and we'll look into it!"
          : "If you keep seeing this, click Send Report and we'll help sort it out!",
        Font = new Font("Segoe UI", 9),
        Location = new Point(20, 260),
        Size = new Size(460, 45),
        TextAlign = ContentAlignment.TopLeft
      };

      // Buttons panel
      panelButtons = new Panel
      {
        Dock = DockStyle.Bottom,
        Height = 50,
        Padding = new Padding(10)
      };

      // Send Report button
      buttonSendReport = new Button
      {
        Text = "Send Report",
        Size = new Size(110, 30),
        Location = new Point(275, 10),
        Font = new Font("Segoe UI", 9)
      };
      buttonSendReport.Click += ButtonSendReport_Click;

      // OK button - cheerful!
      buttonOK = new Button
      {
        Text = "OK, Got It!",
        Size = new Size(100, 30),
        Location = new Point(395, 10),
        Font = new Font("Segoe UI", 9),
        DialogResult = DialogResult.OK
      };

      panelButtons.Controls.Add(buttonSendReport);
      panelButtons.Controls.Add(buttonOK);

      // Add controls to form
      this.Controls.Add(labelIcon);
      this.Controls.Add(labelTitle);
      this.Controls.Add(labelSummary);
      this.Controls.Add(listBoxIssues);
      this.Controls.Add(labelFooter);
      this.Controls.Add(panelButtons);

      // Set accept button
      this.AcceptButton = buttonOK;

      this.ResumeLayout(false);
    }

    /// <summary>
    /// Each issue adds one line; the list box has SelectionMode.None, so these lines are for
    /// display only.
    /// </summary>
    private void PopulateIssues()
    {
      foreach (var issue in _issues)
      {
        listBoxIssues.Items.Add($"• {issue.ItemDescription}: {issue.Issue}");
      }
    }

    private void ButtonSendReport_Click(object sender, EventArgs e)
    {
      SendErrorReport();
    }

    private void SendErrorReport()
    {
      string tempFilePath = null;
      try
      {
        // Generate detailed report
        string report = GenerateReport();

        // Save to temp file for attachment
        string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
        // The name carries a timestamp to the second, so a second report in the same second
        // overwrites the first file.
        tempFilePath = System.IO.Path.Combine(
          System.IO.Path.GetTempPath(),
          $"StarsMergeReport_{timestamp}.txt");
        System.IO.File.WriteAllText(tempFilePath, report);

        // Build email subject
        string subject = Uri.EscapeDataString(
          $"Stars Word Merge Issue - {GetCompanyName()} - v{Application.ProductVersion}");

        // Try to use Outlook with attachment
        try
        {
          // Any exception thrown while building or showing the Outlook message sends control to
          // the mailto fallback below.
          using (var email = Mail.New())
          {
            email.To = "support@helpdesk.example";
            email.Subject = $"Stars Word Merge Issue - {GetCompanyName()} - v{Application.ProductVersion}";
            email.Body = report;
            email.AddAttachment(tempFilePath);
            email.ShowWindow();
          }
        }
        catch
        {
          // Fallback to mailto: URL
          string body = Uri.EscapeDataString(report);
          // Subject and body were escaped with Uri.EscapeDataString because here they form part of
          // a URL.
          string mailto = $"mailto:support@helpdesk.example?subject={subject}&body={body}";

          // A mailto link longer than 2000 characters is not opened; the report goes to the
          // clipboard and the method returns before the "Email Ready" message.
          if (mailto.Length > 2000)
          {
            Clipboard.SetText(report);
            MessageBox.Show(
              "Report copied to clipboard!\n\n" +
              "Please create an email to support@helpdesk.example and paste the report.",
              "Report Copied 📋",
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
            return;
          }

          Process.Start(mailto);
        }

        // This message follows both the Outlook path and the mailto path.
        MessageBox.Show(
          "An email has been created and is ready to send.\n\n" +
          "Feel free to add any extra details, then hit Send!",
          "Email Ready 📧",
          MessageBoxButtons.OK,
          MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        // Catches failures from building the report, writing the temp file, the clipboard or
        // Process.Start.
        MessageBox.Show(
          $"Couldn't create the email:\n{ex.Message}\n\n" +
          "Please manually email support@helpdesk.example with details about what happened.",
          "Oops!",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }
    }

    private string GetCompanyName()
    {
      try
      {
        // If any link in the chain is null, the comparison is false and "Unknown" is returned.
        return Globals.Configuration?.DataTables?.COMPANY?.Count > 0
          ? Globals.Configuration.DataTables.COMPANY[0].COMPANY_NAME
          : "Unknown";
      }
      catch
      {
        return "Unknown";
      }
    }

    /// <summary>
    /// Builds a report with system info, merge counts and one block per issue; "=".PadRight(60,
    /// '=') gives a rule of 60 characters.
    /// </summary>
    private string GenerateReport()
    {
      var sb = new StringBuilder();

      // Header
      sb.AppendLine("=".PadRight(60, '='));
      sb.AppendLine("STARS WORD MERGE ISSUE REPORT");
      sb.AppendLine("=".PadRight(60, '='));
      sb.AppendLine();

      // System Info
      sb.AppendLine("SYSTEM INFORMATION");
      sb.AppendLine("-".PadRight(40, '-'));
      sb.AppendLine($"Report Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
      sb.AppendLine($"Stars Version: {Application.ProductVersion}");
      sb.AppendLine($"School Name: {GetCompanyName()}");
      sb.AppendLine($"Current User: {Globals.CurrentUser?.UserName ?? "Unknown"}");
      sb.AppendLine($"Windows Version: {Environment.OSVersion}");
      sb.AppendLine($".NET Version: {Environment.Version}");
      sb.AppendLine();

      // Merge Summary
      sb.AppendLine("MERGE SUMMARY");
      sb.AppendLine("-".PadRight(40, '-'));
      sb.AppendLine($"Total Attempted: {_totalCount}");
      sb.AppendLine($"Successful: {_successCount}");
      sb.AppendLine($"Had Issues: {_issues.Count}");
      sb.AppendLine();

      // Issues Details
      sb.AppendLine("ISSUES ENCOUNTERED");
      sb.AppendLine("-".PadRight(40, '-'));

      for (int i = 0; i < _issues.Count; i++)
      {
        var issue = _issues[i];
        sb.AppendLine();
        sb.AppendLine($"[Issue {i + 1}]");
        sb.AppendLine($"Item: {issue.ItemDescription}");
        sb.AppendLine($"Problem: {issue.Issue}");

        if (issue.Exception != null)
        {
          sb.AppendLine($"Error Type: {issue.Exception.GetType().Name}");
          sb.AppendLine($"Error Message: {issue.Exception.Message}");

          // Include stack trace for debugging
          if (issue.Exception.StackTrace != null)
          {
            // Keep at most 5 relevant stack lines for readability
            var stackLines = issue.Exception.StackTrace
              .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
              .Where(l => l.Contains("SelnoVel.Stars") || l.Contains("WordDocument") || l.Contains("Bookmarks"))
              .Take(5)
              .ToList();

            if (stackLines.Any())
            {
              sb.AppendLine("Stack (relevant lines):");
              foreach (var line in stackLines)
              {
                sb.AppendLine($"  {line.Trim()}");
              }
            }
          }
        }
      }

      sb.AppendLine();
      sb.AppendLine("=".PadRight(60, '='));
      sb.AppendLine("END OF REPORT");
      sb.AppendLine("=".PadRight(60, '='));

      string report = sb.ToString();

      return report;
    }

    /// <summary>
    /// Show the dialog
    /// </summary>
    public static void Show(IWin32Window owner, int successCount, int totalCount, List<MergeIssue> issues)
    {
      // The using block disposes the dialog once ShowDialog returns.
      using (var dialog = new WordMergeWarningDialog(successCount, totalCount, issues))
      {
        dialog.ShowDialog(owner);
      }
    }
  }
}
