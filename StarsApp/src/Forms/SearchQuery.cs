using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Windows.Tests")]

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The search windows' server-side query: a fixed SELECT and a WHERE clause built from the
    /// filters that are filled in, each value passed as a parameter. An empty filter adds nothing.
    /// </summary>
    internal sealed class SearchQuery
    {
        private readonly string _select;
        private readonly string _orderBy;
        private readonly List<string> _conditions = new List<string>();

        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        public SearchQuery(string select, string orderBy = null)
        {
            _select = select;
            _orderBy = orderBy;
        }

        public string Sql
        {
            get
            {
                var sql = new StringBuilder(_select);
                if (_conditions.Count > 0)
                    sql.Append(" WHERE ").Append(string.Join(" AND ", _conditions));
                if (_orderBy != null)
                    sql.Append(" ORDER BY ").Append(_orderBy);
                return sql.ToString();
            }
        }

        /// <summary>Matches text anywhere in the column, or at its start; LIKE wildcards in the text match literally.</summary>
        public SearchQuery Like(string column, string text, bool startsWith = false)
        {
            if (string.IsNullOrWhiteSpace(text))
                return this;
            var escaped = new StringBuilder();
            foreach (char ch in text.Trim())
            {
                if (ch == '[' || ch == '%' || ch == '_')
                    escaped.Append('[').Append(ch).Append(']');
                else
                    escaped.Append(ch);
            }
            return Where(column + " LIKE {0}", (startsWith ? "" : "%") + escaped + "%");
        }

        /// <summary>Matches the column to the value; null or DBNull (an "(All)" choice) adds nothing.</summary>
        public SearchQuery Equal(string column, object value)
        {
            if (value == null || value is DBNull)
                return this;
            return Where(column + " = {0}", value);
        }

        /// <summary>The column's date falls within from..to (whole days).</summary>
        public SearchQuery Between(string column, DateTime from, DateTime to) =>
            Where(column + " >= {0} AND " + column + " < {1}", from.Date, to.Date.AddDays(1));

        /// <summary>The period startColumn..endColumn overlaps from..to (whole days); an open end counts as running on.</summary>
        public SearchQuery Overlapping(string startColumn, string endColumn, DateTime from, DateTime to) =>
            Where(startColumn + " < {1} AND (" + endColumn + " IS NULL OR " + endColumn + " >= {0})", from.Date, to.Date.AddDays(1));

        /// <summary>Adds a condition whose {0}, {1}, ... stand for the values, passed as parameters.</summary>
        public SearchQuery Where(string condition, params object[] values)
        {
            var names = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = "@p" + Parameters.Count;
                Parameters.Add(new SqlParameter((string)names[i], values[i] ?? DBNull.Value));
            }
            _conditions.Add("(" + string.Format(condition, names) + ")");
            return this;
        }

        public SqlCommand ApplyTo(SqlCommand command)
        {
            command.CommandText = Sql;
            command.Parameters.AddRange(Parameters.ToArray());
            return command;
        }
    }
}
