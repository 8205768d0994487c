/*
 * Expands Word table rows marked by MERGEFIELDs whose uppercased names are keys in tableBookmarks:
 * an empty list deletes the field's row, otherwise rows are added and values written cell by cell
 * from the field's cell onward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using WordApplication = Microsoft.Office.Interop.Word.Application;
using Word = Microsoft.Office.Interop.Word;

namespace SelnoVel.Stars
{
	internal partial class WordDocument
	{
		private void MergeData(Word.Fields fields, TableBookmarks tableBookmarks)
		{
			// ToList snapshots the fields, since deleting rows or overwriting cells changes the
			// live collection.
			foreach (Word.Field field in fields.Cast<Word.Field>().ToList())
			{
				string fieldCodeText = field.Code.Text.Trim();
				if (fieldCodeText.StartsWith("MERGEFIELD"))
				{
					// 10 is the length of "MERGEFIELD", so "MERGEFIELD name \* MERGEFORMAT" gives
					// "NAME".
					var mergeFieldName = fieldCodeText.Substring(10).Trim().Split(' ')[0].ToUpper();
					List<List<KeyValuePair<string, string>>> list;
					if (tableBookmarks.TryGetValue(mergeFieldName, out list))
					{
						field.Select();
						if (_word.Selection.Tables.Count == 0)
						{
							// It's not in a table
							continue;
						}

						if (list.Count == 0)
						{
							_word.Selection.Rows[1].Delete();
						}
						else
						{
							_word.Selection.SelectCell();
							// Starts at 1 because the field's row holds the first entry; three
							// entries add two rows.
							for (int j = 1; j < list.Count; j++)
							{
								_word.Selection.Rows.Add();
							}

							foreach (var row in list)
							{
								foreach (var cell in row)
								{
									_word.Selection.Text = cell.Value;
									var nextCell = _word.Selection.Next(Word.WdUnits.wdCell);
									if (nextCell != null)
									{
										nextCell.Select();
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
