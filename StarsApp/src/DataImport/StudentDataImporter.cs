/*
 * Holds the plain data types for importing student rows from a spreadsheet. A row keeps a student
 * number plus column/value pairs, split into lists for the student itself and for contact, visa
 * and COE records. Import columns pair a spreadsheet name with a DataColumn and an action naming
 * the target table, column and value converter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using SelnoVel.Stars.CometUI.DataImport.Models;
using SelnoVel.Stars.DataImport;

namespace SelnoVel.Stars.DataImport
{
	internal class ColumnNameAndValue
	{
		public ColumnNameAndValue(string tableName, string columnName, object value)
		{
			TableName = tableName;
			ColumnName = columnName;
			Value = value;
		}

		/// <summary>
		/// Passes null as the table name, so pairs built this way have a null TableName.
		/// </summary>
		public ColumnNameAndValue(string columnName, object value) : this(null, columnName, value)
		{
		}

		public string TableName { get; }
		public string ColumnName { get; }
		public object Value { get; }
	}

	internal class StudentDataImportErrorEventArgs : System.EventArgs
	{
		public ReadOnlyCollection<string> Errors { get; }
		public string StudentNo { get; }
		/// <summary>
		/// Starts false because it is a bool default, and a handler can set it to true.
		/// </summary>
		public bool ContinueAnyway { get; set; }

		public StudentDataImportErrorEventArgs(string studentNo, IEnumerable<string> errors)
		{
			StudentNo = studentNo;
			// Copies the errors once into a read-only list, so later changes to the source
			// sequence do not show here.
			Errors = errors.ToList().AsReadOnly();
		}
	}

	internal class ExcelImportColumn : IExcelImportColumn
	{
		public string Name { get; set; }
		public DataColumn DataColumn { get; set; }
		public IExcelImportAction ImportAction { get; set; }
	}

	internal abstract class ExcelImportDataColumnAction : IExcelImportAction
	{
		public string DisplayName { get; set; }
		public string ColumnName { get; set; }
		public string TableName { get; set; }
		public IExcelImportValueConverter ValueConverter { get; set; }
	}

	/// <summary>
	/// Adds no members; only the type tells these actions apart.
	/// </summary>
	internal class ExcelImportCreateStudentCoeAction : ExcelImportDataColumnAction
	{
	}

	internal class ExcelImportCreateStudentContactAction : ExcelImportDataColumnAction
	{

	}

	internal class ExcelImportCreateStudentVisaAction : ExcelImportDataColumnAction
	{

	}

	internal class ExcelImportDataRow
	{
		public string StudentNo { get; set; }

		/// <summary>
		/// Each list is created with the row and has no setter, so it is never null and callers add
		/// to it instead of replacing it.
		/// </summary>
		public List<ColumnNameAndValue> StudentFields { get; } = new List<ColumnNameAndValue>();
		public List<ColumnNameAndValue> CreateStudentContactFields { get; } = new List<ColumnNameAndValue>();
		public List<ColumnNameAndValue> CreateStudentVisaFields { get; } = new List<ColumnNameAndValue>();
		public List<ColumnNameAndValue> CreateStudentCoeFields { get; } = new List<ColumnNameAndValue>();
	}

}
