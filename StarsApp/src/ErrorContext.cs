using System;
using System.Collections.Generic;
using System.Text;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Provides application-wide context tracking for error reporting.
    /// Allows forms to register their state so errors include useful context.
    /// </summary>
    static class ErrorContext
    {
        /// <summary>
        /// Every read and write of the fields below goes through this lock, so the window, entity
        /// and action history are always seen together.
        /// </summary>
        private static readonly object _lock = new object();
        private static string _activeWindowName;
        private static string _activeWindowType;
        private static string _entityType;
        private static int? _entityId;
        private static string _entityName;
        private static readonly Queue<string> _recentActions = new Queue<string>();
        /// <summary>
        /// Only the newest five actions are kept. The sixth call drops the oldest one.
        /// </summary>
        private const int MaxActionHistory = 5;

        /// <summary>
        /// Registers the currently active window/form.
        /// </summary>
        public static void SetActiveWindow(string windowName, string windowType = null)
        {
            lock (_lock)
            {
                _activeWindowName = windowName;
                _activeWindowType = windowType;
            }
        }

        /// <summary>
        /// Registers context about what the user is working with.
        /// </summary>
        /// <param name="entityType">Type of entity (e.g., "Student", "Agent", "Enrolment")</param>
        /// <param name="entityId">ID of the entity</param>
        /// <param name="entityName">Display name of the entity</param>
        public static void SetActiveEntity(string entityType, int? entityId, string entityName)
        {
            lock (_lock)
            {
                _entityType = entityType;
                _entityId = entityId;
                _entityName = entityName;
            }
        }

        /// <summary>
        /// Clears the active entity context.
        /// </summary>
        public static void ClearActiveEntity()
        {
            lock (_lock)
            {
                _entityType = null;
                _entityId = null;
                _entityName = null;
            }
        }

        /// <summary>
        /// Records an action the user took (for debugging).
        /// </summary>
        public static void RecordAction(string action)
        {
            // Null or empty actions are ignored, so they never push out a real entry.
            if (string.IsNullOrEmpty(action)) return;

            lock (_lock)
            {
                // Uses local time with no date, so entries from different days cannot be told
                // apart.
                var timestamped = $"{DateTime.Now:HH:mm:ss} - {action}";
                _recentActions.Enqueue(timestamped);
                while (_recentActions.Count > MaxActionHistory)
                {
                    _recentActions.Dequeue();
                }
            }
        }

        /// <summary>
        /// Gets a formatted string of the current context for error reports.
        /// </summary>
        public static string GetContextString()
        {
            // Returns an empty string when nothing is set. A window type is shown only when a
            // window name is also set.
            lock (_lock)
            {
                var sb = new StringBuilder();

                if (!string.IsNullOrEmpty(_activeWindowName))
                {
                    sb.AppendLine($"Active Window: {_activeWindowName}");
                    if (!string.IsNullOrEmpty(_activeWindowType))
                        sb.AppendLine($"Window Type: {_activeWindowType}");
                }

                if (!string.IsNullOrEmpty(_entityType))
                {
                    // Produces text like "Active Student: #42 (Jane)". ErrorLogEntry.ActiveEntity
                    // parses this same "Active <type>:" prefix.
                    sb.Append($"Active {_entityType}:");
                    if (_entityId.HasValue)
                        sb.Append($" #{_entityId.Value}");
                    if (!string.IsNullOrEmpty(_entityName))
                        sb.Append($" ({_entityName})");
                    sb.AppendLine();
                }

                if (_recentActions.Count > 0)
                {
                    sb.AppendLine("Recent Actions:");
                    foreach (var action in _recentActions)
                    {
                        sb.AppendLine($"  {action}");
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets a short one-line summary of context for display in lists.
        /// </summary>
        public static string GetContextSummary()
        {
            lock (_lock)
            {
                var parts = new List<string>();

                if (!string.IsNullOrEmpty(_activeWindowName))
                    parts.Add(_activeWindowName);

                // The name wins over the id. A type with neither a name nor an id adds nothing.
                if (!string.IsNullOrEmpty(_entityType) && !string.IsNullOrEmpty(_entityName))
                    parts.Add($"{_entityType}: {_entityName}");
                else if (!string.IsNullOrEmpty(_entityType) && _entityId.HasValue)
                    parts.Add($"{_entityType} #{_entityId.Value}");

                return parts.Count > 0 ? string.Join(" | ", parts) : "(No context)";
            }
        }

        /// <summary>
        /// Clears all context.
        /// </summary>
        public static void Clear()
        {
            // Also empties the action history, unlike ClearActiveEntity.
            lock (_lock)
            {
                _activeWindowName = null;
                _activeWindowType = null;
                _entityType = null;
                _entityId = null;
                _entityName = null;
                _recentActions.Clear();
            }
        }
    }
}
