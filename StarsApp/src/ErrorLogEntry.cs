/*
 * Turns the plain-text Error.log into structured entries for browsing and grouping. ParseLogFile
 * cuts the file into blocks at each error marker and passes each block to ParseErrorBlock, which
 * fills the raw fields line by line and drops any block without a parsable timestamp. The computed
 * properties derive display text from those fields: ActiveWindow, ActiveEntity and RecentActions
 * pick pieces out of ContextInfo, FriendlyLocation and FriendlySummary build on them, and Category
 * reads only Location, ErrorType and Message. The static helpers find log files in the per-user
 * data folder and its sibling version folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Represents a parsed error log entry from Error.log
    /// </summary>
    public class ErrorLogEntry
    {
        /// <summary>
        /// Left at DateTime's default when the marker line has no parsable date, and
        /// ParseErrorBlock returns null for such blocks, so an entry it returns has this set.
        /// </summary>
        public DateTime Timestamp { get; set; }
        /// <summary>
        /// When a "Logged in as:" line exists, holds "Not logged in" instead of an empty value or
        /// "(No login information)".
        /// </summary>
        public string User { get; set; }
        public string Location { get; set; }
        public string ErrorType { get; set; }
        public string Message { get; set; }
        public string FullStackTrace { get; set; }
        public string AdditionalInfo { get; set; }
        /// <summary>
        /// Raw text between "Context info:" and the block's first info-follows marker, with its
        /// line breaks kept.
        /// </summary>
        public string ContextInfo { get; set; } // Active Window, Recent Actions

        // Parsed context fields
        public string ActiveWindow
        {
            // The dot stops at a newline, so the capture ends with the "Active Window:" line, and
            // Trim strips a carriage return left by CRLF endings.
            get
            {
                if (string.IsNullOrEmpty(ContextInfo)) return null;
                var match = Regex.Match(ContextInfo, @"Active Window:\s*(.+)");
                return match.Success ? match.Groups[1].Value.Trim() : null;
            }
        }

        /// <summary>
        /// Only Student, Agent, Enrolment and Provider lines match, and the first one wins; "Active
        /// Agent: #42" yields "Agent: #42".
        /// </summary>
        public string ActiveEntity
        {
            get
            {
                if (string.IsNullOrEmpty(ContextInfo)) return null;
                var match = Regex.Match(ContextInfo, @"Active (Student|Agent|Enrolment|Provider):\s*(.+)");
                return match.Success ? $"{match.Groups[1].Value}: {match.Groups[2].Value.Trim()}" : null;
            }
        }

        /// <summary>
        /// Returns everything from the heading to the end of ContextInfo, heading included.
        /// </summary>
        public string RecentActions
        {
            get
            {
                if (string.IsNullOrEmpty(ContextInfo)) return null;
                var idx = ContextInfo.IndexOf("Recent Actions:");
                return idx >= 0 ? ContextInfo.Substring(idx) : null;
            }
        }

        /// <summary>
        /// Gets a human-friendly summary of the error
        /// </summary>
        public string FriendlySummary
        {
            // Patterns are tried in order and the first hit wins; the checks are case-sensitive,
            // so "Timeout" does not match the timeout rule.
            get
            {
                // Common error patterns with friendly names
                if (!string.IsNullOrEmpty(Message))
                {
                    if (Message.Contains("The remote name could not be resolved"))
                        return "Network connection issue - could not reach server";
                    // The place is ActiveWindow, else FriendlyLocation, with ActiveEntity added in
                    // parentheses: window "Students" with entity "Student: #42" gives "Something
                    // went sideways in Students (Student: #42)".
                    if (Message.Contains("Object reference not set"))
                    {
                        // Include context if available
                        var context = ActiveWindow ?? FriendlyLocation;
                        if (!string.IsNullOrEmpty(ActiveEntity))
                            context = !string.IsNullOrEmpty(context) ? $"{context} ({ActiveEntity})" : ActiveEntity;
                        if (!string.IsNullOrEmpty(context))
                            return $"Something went sideways in {context} - the app got confused 🤔";
                        return "Something went sideways - the app got a bit confused 🤔";
                    }
                    if (Message.Contains("Invalid column name"))
                        return "Database query error - column not found";
                    if (Message.Contains("corrupted restoring column"))
                        return "Window settings were corrupted and have been reset";
                    if (Message.Contains("Installment amount failed bugcheck"))
                        return "Payment calculation error - installment amounts don't match";
                    if (Message.Contains("timeout"))
                        return "Operation timed out - server may be slow or unreachable";
                }

                // Return first part of message if no match
                var firstLine = Message?.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Falls back to the first non-empty line of Message, cut to 97 characters plus
                // "..." when over 100, so at most 100 characters; a null or blank Message gives
                // "Unknown error".
                if (firstLine?.Length > 0)
                {
                    var msg = firstLine[0];
                    return msg.Length > 100 ? msg.Substring(0, 97) + "..." : msg;
                }
                return "Unknown error";
            }
        }

        /// <summary>
        /// Gets a friendly version of the location (what the user was doing)
        /// Prefers ContextInfo when available for more specific info
        /// </summary>
        public string FriendlyLocation
        {
            // A window from ContextInfo wins, with the entity joined as "Window - Entity";
            // otherwise Location keywords are checked in order, Location itself is returned when
            // none match, and an empty Location gives "Unknown".
            get
            {
                // Prefer ContextInfo if available - it's more specific and accurate
                var contextWindow = ActiveWindow;
                var contextEntity = ActiveEntity;

                if (!string.IsNullOrEmpty(contextWindow))
                {
                    // Include entity if available
                    if (!string.IsNullOrEmpty(contextEntity))
                        return $"{contextWindow} - {contextEntity}";
                    return contextWindow;
                }

                if (string.IsNullOrEmpty(Location)) return "Unknown";
                if (Location.Contains("login")) return "Login";
                if (Location.Contains("RestoreSettings")) return "Loading Window Settings";
                if (Location.Contains("Word Merge")) return "Word Template Merge";
                if (Location.Contains("Accept Offer")) return "Accepting Offer";
                return Location;
            }
        }

        /// <summary>
        /// Gets the error category for grouping
        /// </summary>
        public string Category
        {
            // The first hit wins, so a SqlException logged from a login location is filed under
            // Login, and a location with both "Word" and "Email Merge" under Templates.
            get
            {
                if (Location?.Contains("login") == true) return "Login";
                if (Location?.Contains("RestoreSettings") == true) return "Settings";
                if (ErrorType?.Contains("SqlException") == true) return "Database";
                if (Message?.Contains("remote name could not be resolved") == true) return "Network";
                if (Location?.Contains("Word") == true) return "Templates";
                if (Location?.Contains("Bad Email") == true) return "Bad Email";
                if (Location?.Contains("Email Merge") == true) return "Email";
                return "General";
            }
        }

        /// <summary>
        /// Parses the Error.log file and returns all entries
        /// </summary>
        public static List<ErrorLogEntry> ParseLogFile(string filePath)
        {
            // A missing file gives an empty list; a failure while reading or splitting is
            // swallowed, returning any entries already added.
            var entries = new List<ErrorLogEntry>();

            if (!File.Exists(filePath))
                return entries;

            try
            {
                var content = File.ReadAllText(filePath);

                // Split by error occurrence marker
                var blocks = Regex.Split(content, @"(?=\*\*\*Error occurred on)");

                foreach (var block in blocks)
                {
                    // The lookahead split keeps the marker at the start of each block, so text
                    // before the first marker fails this test and is skipped.
                    if (string.IsNullOrWhiteSpace(block) || !block.StartsWith("***Error"))
                        continue;

                    var entry = ParseErrorBlock(block);
                    if (entry != null)
                        entries.Add(entry);
                }
            }
            catch { }

            return entries;
        }

        /// <summary>
        /// Walks the lines until the first info-follows line, which takes the rest of the block as
        /// the trace and ends the walk; any exception returns null, dropping only this entry.
        /// </summary>
        private static ErrorLogEntry ParseErrorBlock(string block)
        {
            var entry = new ErrorLogEntry();

            try
            {
                // Lines are not trimmed, so the three-space "   at " prefix of stack frames can
                // still be recognised below.
                var lines = block.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var line in lines)
                {
                    if (line.StartsWith("***Error occurred on"))
                    {
                        // ***Error occurred on Thu, 13 Jun 2024 12:18:52 GMT:
                        var dateMatch = Regex.Match(line, @"\*\*\*Error occurred on (.+):");
                        if (dateMatch.Success)
                        {
                            // The greedy capture runs to the last colon, keeping the time's
                            // colons; "GMT" is removed and the text parsed with the current
                            // culture and no time-zone shift.
                            if (DateTime.TryParse(dateMatch.Groups[1].Value.Replace("GMT", "").Trim(), out var dt))
                                entry.Timestamp = dt;
                        }
                    }
                    else if (line.StartsWith("Logged in as:"))
                    {
                        entry.User = line.Substring("Logged in as:".Length).Trim();
                        if (string.IsNullOrEmpty(entry.User) || entry.User == "(No login information)")
                            entry.User = "Not logged in";
                    }
                    else if (line.StartsWith("Logged from:"))
                    {
                        entry.Location = line.Substring("Logged from:".Length).Trim();
                    }
                    else if (line.StartsWith("Context info:"))
                    {
                        // Extract context info - until "Exception info follows:" or "Error info follows:"
                        var startIdx = block.IndexOf("Context info:");
                        // The end is the first of these markers found, tried in this order; if
                        // none lies after the start, ContextInfo stays null. The context lines are
                        // still visited by the loop afterwards and land in AdditionalInfo like
                        // other plain lines.
                        var endIdx = block.IndexOf("Exception info follows:");
                        if (endIdx < 0) endIdx = block.IndexOf("Error info follows:");
                        if (endIdx < 0) endIdx = block.IndexOf("Command info follows:");

                        if (startIdx >= 0 && endIdx > startIdx)
                        {
                            entry.ContextInfo = block.Substring(startIdx + "Context info:".Length, endIdx - startIdx - "Context info:".Length).Trim();
                        }
                    }
                    else if (line.StartsWith("Exception info follows:") || line.StartsWith("Error info follows:"))
                    {
                        var idx = block.IndexOf(line);
                        if (idx >= 0)
                        {
                            entry.FullStackTrace = block.Substring(idx + line.Length).Trim();
                            // Extract error type and message from first line
                            var firstStackLine = entry.FullStackTrace.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            if (firstStackLine.Length > 0)
                            {
                                var errorLine = firstStackLine[0];
                                // The first trace line is split at its first colon:
                                // "System.InvalidOperationException: Bad state" gives that type
                                // and "Bad state"; a line without a colon, or starting with one,
                                // becomes Message whole, replacing any Message from an earlier
                                // plain line.
                                var colonIdx = errorLine.IndexOf(':');
                                if (colonIdx > 0)
                                {
                                    entry.ErrorType = errorLine.Substring(0, colonIdx).Trim();
                                    entry.Message = errorLine.Substring(colonIdx + 1).Trim();
                                }
                                else
                                {
                                    entry.Message = errorLine;
                                }
                            }
                        }
                        break; // Done parsing this entry
                    }
                    else if (!line.StartsWith("   at ") && !line.StartsWith("---") && !string.IsNullOrWhiteSpace(line))
                    {
                        // Additional info line
                        if (entry.Timestamp != default)
                        {
                            // Plain lines count only after the marker line set a timestamp; they
                            // are joined with newlines, and the first also serves as Message until
                            // an info-follows line replaces it.
                            if (string.IsNullOrEmpty(entry.AdditionalInfo))
                                entry.AdditionalInfo = line;
                            else
                                entry.AdditionalInfo += "\n" + line;

                            // Also capture as Message if no other Message found
                            // This handles user-logged errors like "CloudConfigurationManager is not initialized?"
                            if (string.IsNullOrEmpty(entry.Message))
                                entry.Message = line;
                        }
                    }
                }

                if (entry.Timestamp == default)
                    return null;

                return entry;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the path to the Error.log file for the current version
        /// </summary>
        public static string GetCurrentLogPath()
        {
            // Current user's log location
            return Path.Combine(Application.UserAppDataPath, "Error.log");
        }

        /// <summary>
        /// Gets the names of all version folders that contain an Error.log file
        /// </summary>
        public static List<string> GetAllVersionsWithLogs()
        {
            // Returns folder names, not paths, of sibling folders holding an Error.log; each name
            // can be given to GetLogPathForVersion.
            var versions = new List<string>();
            // One level up from the user data path is the parent folder holding one subfolder per
            // version.
            var hrBase = Path.GetDirectoryName(Application.UserAppDataPath);

            if (Directory.Exists(hrBase))
            {
                foreach (var dir in Directory.GetDirectories(hrBase))
                {
                    var logPath = Path.Combine(dir, "Error.log");
                    if (File.Exists(logPath))
                    {
                        versions.Add(Path.GetFileName(dir));
                    }
                }
            }

            return versions;
        }

        /// <summary>
        /// Gets the log path for a specific version
        /// </summary>
        public static string GetLogPathForVersion(string version)
        {
            // Nothing checks that the folder or file exists; ParseLogFile returns an empty list
            // for a missing file.
            var hrBase = Path.GetDirectoryName(Application.UserAppDataPath);
            return Path.Combine(hrBase, version, "Error.log");
        }
    }
}
