/*
 * Event data that carries a field name, and optionally table options, to a handler, which can set
 * a getter that reads that field's value from a T item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelnoVel.Stars.WordTemplating
{
    class DynamicTableFieldGetterNeededEventArgs<T> : EventArgs
    {
        public string FieldName { get; private set; }

        public Func<T, object> FieldGetter { get; set; }

        /// <summary>
        /// Stays null when the single-argument constructor is used.
        /// </summary>
        public ReadOnlyCollection<DynamicTableOption> TableOptions { get; private set; }

        public DynamicTableFieldGetterNeededEventArgs(string fieldName)
        {
            this.FieldName = fieldName;
        }

        public DynamicTableFieldGetterNeededEventArgs(string fieldName, IList<DynamicTableOption> tableOptions)
            : this(fieldName)
        {
            // Wraps the caller's list as a read-only view; a null list throws
            // ArgumentNullException.
            this.TableOptions = new ReadOnlyCollection<DynamicTableOption>(tableOptions);
        }
    }
}
