/*
 * Sets up the three grids of the tour group window (invoices, transactions and offer items) and
 * handles the menu commands that add offer items. InitializeDataGrids wires each grid to its data
 * source and event handlers, then builds every column in code and finishes by calling
 * InitializeItemsGrouping. It has to run before the grids show data. At display time
 * ItemDataGrid_CellFormatting fills three money columns of the item grid, which have no bound
 * field, from each row's AMOUNT, TAX_AMOUNT, DISC_AMOUNT and DISC_TAX_AMOUNT. Each menu handler
 * makes a detached offer item row with zero amounts and passes it to a type-specific dialog,
 * together with the shared commissionInfo and taxInfo. The item reaches AddNewOfferItem only when
 * that dialog returns OK.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.TourGroupDetail;
using SelnoVel.Stars.Forms;

namespace SelnoVel.Stars.Forms {
	internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow, IWin32Window {

		/// <summary>
		/// Runs the binding, event wiring and column setup for all three grids in a fixed order:
		/// data sources first, then handlers, then columns inside a BeginInit/EndInit bracket, and
		/// item grouping last once the item grid's columns exist.
		/// </summary>
		private void InitializeDataGrids() {
			// Turned off before any DataSource is assigned, so binding adds no column for each
			// data property next to the columns declared below.
			FeesInvoiceData.AutoGenerateColumns = false;
			FeesTransactionsData.AutoGenerateColumns = false;
			ItemDataGrid.AutoGenerateColumns = false;

			// Each stored-procedure result table is wrapped in a UIThreadSafeBindingSource that is
			// kept in a field, so the grid and the ListChanged handlers below share the same
			// source.
			this.pLISTINVOICEDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.P_LIST_INVOICE_DETAILS_BY_ENROL, "");
			this.pLISTTRANSDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.P_LIST_TRANS_DETAILS_BY_ENROL, "");

			FeesInvoiceData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			// The ListChanged handler is attached after the grid is bound, so it fires for later
			// changes to the invoice list.
			this.pLISTINVOICEDETAILSBYENROLBindingSource.ListChanged += this.pLISTINVOICEDETAILSBYENROLBindingSource_ListChanged;

			FeesTransactionsData.DataSource = this.pLISTTRANSDETAILSBYENROLBindingSource;
			this.pLISTTRANSDETAILSBYENROLBindingSource.ListChanged += this.pLISTTRANSDETAILSBYENROLBindingSource_ListChanged;

			// The transactions grid also reacts to sorting and to rows being added or removed, on
			// top of changes to its list.
			FeesTransactionsData.Sorted += this.FeesTransactionsData_Sorted;
			FeesTransactionsData.RowsAdded += this.FeesTransactionsData_RowsAdded;
			FeesTransactionsData.RowsRemoved += this.FeesTransactionsData_RowsRemoved;

			// The item grid uses tOURGROUPOFFERITEMSBindingSource as it stands. It gets no new
			// UIThreadSafeBindingSource here.
			ItemDataGrid.DataSource = this.tOURGROUPOFFERITEMSBindingSource;

			// Needed for the item grid's amount, subtotal and total columns, which have no
			// DataPropertyName and are filled only by this handler.
			ItemDataGrid.CellFormatting += this.ItemDataGrid_CellFormatting;

			((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).BeginInit();
			// Each formatted column gets its own DataGridViewCellStyle, so changing one column's
			// format or alignment leaves the others unchanged.
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			// Columns appear in the order of this array, not the order in which they are
			// configured below. For example, Tax sits between Amount and Received.
			this.FeesTransactionsData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
            this.tRANSACTIONDATEDataGridViewTextBoxColumn,
            this.activityColumn,
            this.iNITDataGridViewTextBoxColumn2, 
            this.referenceColumn,
            this.QTYColumn2,
            this.aMOUNTDataGridViewTextBoxColumn, 
            this.TransactionTaxAmountColumn, 
            this.rECEIVEDDataGridViewTextBoxColumn, 
            this.cREDITDataGridViewTextBoxColumn, 
            this.TransactionsBalanceColumn});
			// Binds to TRANSACTION_DATE and shows it with the "d" format, the short date pattern
			// of the current culture.
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.DataPropertyName = "TRANSACTION_DATE";
			dataGridViewCellStyle7.Format = "d";
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			// FillWeight is a relative width against the default of 100. It only takes effect when
			// the grid sizes its columns to fill its width, and 80 then makes this column narrower
			// than an unweighted one.
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.FillWeight = 80F;
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.HeaderText = "Date";
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.Name = "tRANSACTIONDATEDataGridViewTextBoxColumn";
			this.tRANSACTIONDATEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// activityColumn
			// 
			this.activityColumn.HeaderText = "Activity";
			// Activity has no DataPropertyName, so binding gives its cells no value.
			this.activityColumn.Name = "activityColumn";
			this.activityColumn.ReadOnly = true;
			// 
			// iNITDataGridViewTextBoxColumn2
			// 
			this.iNITDataGridViewTextBoxColumn2.DataPropertyName = "INIT";
			// A FillWeight of 50 gives the Who column about half the share of a default column.
			this.iNITDataGridViewTextBoxColumn2.FillWeight = 50F;
			this.iNITDataGridViewTextBoxColumn2.HeaderText = "Who";
			this.iNITDataGridViewTextBoxColumn2.Name = "iNITDataGridViewTextBoxColumn2";
			this.iNITDataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// referenceColumn
			// 
			this.referenceColumn.HeaderText = "Reference";
			this.referenceColumn.Name = "referenceColumn";
			this.referenceColumn.ReadOnly = true;
			// 
			// QTYColumn2
			// 
			this.QTYColumn2.DataPropertyName = "QTY";
			this.QTYColumn2.HeaderText = "Qty";
			// Qty shows QTY at half weight, the same way as the invoice grid's QTYColumn.
			this.QTYColumn2.FillWeight = 50f;
			this.QTYColumn2.Name = "QTYColumn2";
			this.QTYColumn2.ReadOnly = true;
			// 
			// aMOUNTDataGridViewTextBoxColumn
			// 
			this.aMOUNTDataGridViewTextBoxColumn.DataPropertyName = "AMOUNT";
			// "c" formats the value as currency using the current culture's symbol and decimal
			// places.
			dataGridViewCellStyle11.Format = "c";
			this.aMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.aMOUNTDataGridViewTextBoxColumn.FillWeight = 80F;
			this.aMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
			this.aMOUNTDataGridViewTextBoxColumn.Name = "aMOUNTDataGridViewTextBoxColumn";
			this.aMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rECEIVEDDataGridViewTextBoxColumn
			// 
			this.rECEIVEDDataGridViewTextBoxColumn.DataPropertyName = "RECEIVED";
			dataGridViewCellStyle12.Format = "c";
			this.rECEIVEDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
			this.rECEIVEDDataGridViewTextBoxColumn.FillWeight = 80F;
			this.rECEIVEDDataGridViewTextBoxColumn.HeaderText = "Received";
			this.rECEIVEDDataGridViewTextBoxColumn.Name = "rECEIVEDDataGridViewTextBoxColumn";
			this.rECEIVEDDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// cREDITDataGridViewTextBoxColumn
			// 
			this.cREDITDataGridViewTextBoxColumn.DataPropertyName = "CREDIT";
			dataGridViewCellStyle13.Format = "c";
			this.cREDITDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
			this.cREDITDataGridViewTextBoxColumn.FillWeight = 80F;
			this.cREDITDataGridViewTextBoxColumn.HeaderText = "Credit";
			this.cREDITDataGridViewTextBoxColumn.Name = "cREDITDataGridViewTextBoxColumn";
			this.cREDITDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// TransactionTaxAmountColumn
			// 
			this.TransactionTaxAmountColumn.DataPropertyName = "DISPLAY_TAX_AMOUNT";
			// Binds to DISPLAY_TAX_AMOUNT. The invoice grid's and item grid's tax columns bind to
			// TAX_AMOUNT instead.
			dataGridViewCellStyle14.Format = "c";
			this.TransactionTaxAmountColumn.DefaultCellStyle = dataGridViewCellStyle14;
			this.TransactionTaxAmountColumn.FillWeight = 80F;
			this.TransactionTaxAmountColumn.HeaderText = "Tax";
			this.TransactionTaxAmountColumn.Name = "TransactionTaxAmountColumn";
			this.TransactionTaxAmountColumn.ReadOnly = true;
			// 
			// TransactionsBalanceColumn
			// 
			dataGridViewCellStyle15.Format = "c";
			// Balance has a currency style but no DataPropertyName, so binding leaves its cells
			// empty.
			this.TransactionsBalanceColumn.DefaultCellStyle = dataGridViewCellStyle15;
			this.TransactionsBalanceColumn.FillWeight = 80F;
			this.TransactionsBalanceColumn.HeaderText = "Balance";
			this.TransactionsBalanceColumn.Name = "TransactionsBalanceColumn";
			this.TransactionsBalanceColumn.ReadOnly = true;
			// 
			// FeesInvoiceData
			// 
			this.FeesInvoiceData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
            this.iNVOICEDATEDataGridViewTextBoxColumn, 
            this.iNITDataGridViewTextBoxColumn1, 
            this.dUEDATEDataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.QTYColumn,
            this.iNVOICEAMOUNTDataGridViewTextBoxColumn, 
            this.InvoiceTAX_AMOUNTColumn, 
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn, 
            this.cREDITAMOUNTDataGridViewTextBoxColumn, 
            this.DEBIT_AMOUNTColumn, 
            this.bALANCEDataGridViewTextBoxColumn});
			// The invoice columns set no FillWeight, so each keeps the default weight.
			this.iNVOICEDATEDataGridViewTextBoxColumn.DataPropertyName = "INVOICE_DATE";
			dataGridViewCellStyle16.Format = "d";
			this.iNVOICEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
			this.iNVOICEDATEDataGridViewTextBoxColumn.HeaderText = "Date";
			this.iNVOICEDATEDataGridViewTextBoxColumn.Name = "iNVOICEDATEDataGridViewTextBoxColumn";
			this.iNVOICEDATEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// iNITDataGridViewTextBoxColumn1
			// 
			this.iNITDataGridViewTextBoxColumn1.DataPropertyName = "INIT";
			this.iNITDataGridViewTextBoxColumn1.HeaderText = "Who";
			this.iNITDataGridViewTextBoxColumn1.Name = "iNITDataGridViewTextBoxColumn1";
			this.iNITDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dUEDATEDataGridViewTextBoxColumn
			// 
			this.dUEDATEDataGridViewTextBoxColumn.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle17.Format = "d";
			this.dUEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
			this.dUEDATEDataGridViewTextBoxColumn.HeaderText = "Due Date";
			this.dUEDATEDataGridViewTextBoxColumn.Name = "dUEDATEDataGridViewTextBoxColumn";
			this.dUEDATEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// fEENAMEDataGridViewTextBoxColumn
			// 
			this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
			// FEE_NAME appears under the header Reference, which lines up with the Reference
			// column of the transactions grid.
			this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Reference";
			this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
			this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// QTYColumn
			// 
			this.QTYColumn.DataPropertyName = "QTY";
			this.QTYColumn.HeaderText = "Qty";
			this.QTYColumn.FillWeight = 50f;
			this.QTYColumn.Name = "QTYColumn";
			this.QTYColumn.ReadOnly = true;
			// 
			// iNVOICEAMOUNTDataGridViewTextBoxColumn
			// 
			this.iNVOICEAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "INVOICE_AMOUNT";
			dataGridViewCellStyle18.Format = "c";
			this.iNVOICEAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
			this.iNVOICEAMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
			this.iNVOICEAMOUNTDataGridViewTextBoxColumn.Name = "iNVOICEAMOUNTDataGridViewTextBoxColumn";
			this.iNVOICEAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rECEIVEDAMOUNTDataGridViewTextBoxColumn
			// 
			this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "RECEIVED_AMOUNT";
			dataGridViewCellStyle19.Format = "c";
			this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
			this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Received";
			this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.Name = "rECEIVEDAMOUNTDataGridViewTextBoxColumn";
			this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// cREDITAMOUNTDataGridViewTextBoxColumn
			// 
			this.cREDITAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "CREDIT_AMOUNT";
			dataGridViewCellStyle20.Format = "c";
			this.cREDITAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
			this.cREDITAMOUNTDataGridViewTextBoxColumn.HeaderText = "Credit";
			this.cREDITAMOUNTDataGridViewTextBoxColumn.Name = "cREDITAMOUNTDataGridViewTextBoxColumn";
			this.cREDITAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// DEBIT_AMOUNTColumn
			// 
			this.DEBIT_AMOUNTColumn.DataPropertyName = "DEBIT_AMOUNT";
			// Debit comes after Credit and before Balance, as the AddRange array above orders it.
			dataGridViewCellStyle21.Format = "c";
			this.DEBIT_AMOUNTColumn.DefaultCellStyle = dataGridViewCellStyle21;
			this.DEBIT_AMOUNTColumn.HeaderText = "Debit";
			this.DEBIT_AMOUNTColumn.Name = "DEBIT_AMOUNTColumn";
			this.DEBIT_AMOUNTColumn.ReadOnly = true;
			// 
			// bALANCEDataGridViewTextBoxColumn
			// 
			this.bALANCEDataGridViewTextBoxColumn.DataPropertyName = "BALANCE";
			dataGridViewCellStyle22.Format = "c";
			this.bALANCEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
			this.bALANCEDataGridViewTextBoxColumn.HeaderText = "Balance";
			this.bALANCEDataGridViewTextBoxColumn.Name = "bALANCEDataGridViewTextBoxColumn";
			this.bALANCEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// InvoiceTAX_AMOUNTColumn
			// 
			this.InvoiceTAX_AMOUNTColumn.DataPropertyName = "TAX_AMOUNT";
			// Configured last, but its place in the AddRange array puts it after Amount.
			dataGridViewCellStyle23.Format = "c";
			this.InvoiceTAX_AMOUNTColumn.DefaultCellStyle = dataGridViewCellStyle23;
			this.InvoiceTAX_AMOUNTColumn.HeaderText = "Tax";
			this.InvoiceTAX_AMOUNTColumn.Name = "InvoiceTAX_AMOUNTColumn";
			this.InvoiceTAX_AMOUNTColumn.ReadOnly = true;
			// 
			// ItemDataGrid
			// 
			this.ItemDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{
            this.dESCRIPTIONDataGridViewTextBoxColumn, 
            this.pERIOD_LENGTHDataGridViewTextBoxColumn,
            this.aMOUNTDataGridViewTextBoxColumn1,
            this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn, 
            this.dISCAMOUNTDataGridViewTextBoxColumn, 
            this.sUBAMOUNTDataGridViewTextBoxColumn, 
            this.tAXAMOUNTDataGridViewTextBoxColumn, 
            this.tOTALAMOUNTDataGridViewTextBoxColumn});
			// The item grid's columns cover only the offer item fields. Group header rows are
			// handled separately by the CellFormatting handler.
			this.dESCRIPTIONDataGridViewTextBoxColumn.DataPropertyName = "DESCRIPTION";
			this.dESCRIPTIONDataGridViewTextBoxColumn.HeaderText = "Description";
			this.dESCRIPTIONDataGridViewTextBoxColumn.Name = "dESCRIPTIONDataGridViewTextBoxColumn";
			this.dESCRIPTIONDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// pERIOD_LENGTHDataGridViewTextBoxColumn
			// 
			this.pERIOD_LENGTHDataGridViewTextBoxColumn.DataPropertyName = "QTY";
			// Binds to QTY, which each menu handler below sets to the student count with a minimum
			// of 1.
			this.pERIOD_LENGTHDataGridViewTextBoxColumn.HeaderText = "Qty";
			this.pERIOD_LENGTHDataGridViewTextBoxColumn.Name = "pERIOD_LENGTHDataGridViewTextBoxColumn";
			this.pERIOD_LENGTHDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// aMOUNTDataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle24.Format = "c";
			// No DataPropertyName is set, so this cell's text comes only from
			// ItemDataGrid_CellFormatting, which shows the amount without tax.
			this.aMOUNTDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle24;
			this.aMOUNTDataGridViewTextBoxColumn1.HeaderText = "Amount";
			// The Name drops the trailing "1" of the field name. The CellFormatting switch matches
			// on this exact string, so renaming it stops the amount from being filled.
			this.aMOUNTDataGridViewTextBoxColumn1.Name = "aMOUNTDataGridViewTextBoxColumn";
			this.aMOUNTDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// cOMMISSIONAMOUNTDataGridViewTextBoxColumn
			// 
			this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "COMMISSION_AMOUNT";
			dataGridViewCellStyle25.Format = "c";
			this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle25;
			this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.HeaderText = "Commission";
			this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.Name = "cOMMISSIONAMOUNTDataGridViewTextBoxColumn";
			this.cOMMISSIONAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// dISCAMOUNTDataGridViewTextBoxColumn
			// 
			this.dISCAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "DISC_AMOUNT";
			dataGridViewCellStyle26.Format = "c";
			this.dISCAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle26;
			this.dISCAMOUNTDataGridViewTextBoxColumn.HeaderText = "Discount";
			this.dISCAMOUNTDataGridViewTextBoxColumn.Name = "dISCAMOUNTDataGridViewTextBoxColumn";
			this.dISCAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sUBAMOUNTDataGridViewTextBoxColumn
			// 
			dataGridViewCellStyle27.Format = "c";
			// Unbound. The subtotal is worked out in ItemDataGrid_CellFormatting under the name
			// "sUBAMOUNTDataGridViewTextBoxColumn".
			this.sUBAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle27;
			this.sUBAMOUNTDataGridViewTextBoxColumn.HeaderText = "Subtotal";
			this.sUBAMOUNTDataGridViewTextBoxColumn.Name = "sUBAMOUNTDataGridViewTextBoxColumn";
			this.sUBAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tAXAMOUNTDataGridViewTextBoxColumn
			// 
			this.tAXAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "TAX_AMOUNT";
			// TAX_AMOUNT is shown as stored, and it is the same tax that the CellFormatting
			// handler takes off the Amount and Subtotal columns.
			dataGridViewCellStyle28.Format = "c";
			this.tAXAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle28;
			this.tAXAMOUNTDataGridViewTextBoxColumn.HeaderText = "Tax";
			this.tAXAMOUNTDataGridViewTextBoxColumn.Name = "tAXAMOUNTDataGridViewTextBoxColumn";
			this.tAXAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tOTALAMOUNTDataGridViewTextBoxColumn
			// 
			dataGridViewCellStyle29.Format = "c";
			// Unbound. The total is worked out in ItemDataGrid_CellFormatting under the name
			// "tOTALAMOUNTDataGridViewTextBoxColumn".
			this.tOTALAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle29;
			this.tOTALAMOUNTDataGridViewTextBoxColumn.HeaderText = "Total";
			this.tOTALAMOUNTDataGridViewTextBoxColumn.Name = "tOTALAMOUNTDataGridViewTextBoxColumn";
			this.tOTALAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;

			((System.ComponentModel.ISupportInitialize)(this.ItemDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FeesTransactionsData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FeesInvoiceData)).EndInit();

			// Called after EndInit, so grouping sees the item grid with all its columns added.
			this.InitializeItemsGrouping();
		}



		/// <summary>
		/// Runs for each item grid cell as it is painted and turns the row's stored amounts into
		/// display strings. Only the three unbound columns are changed.
		/// </summary>
		private void ItemDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			// Group rows from the grouping setup are not offer item rows, so they are left as they
			// are and are never cast below.
			if (ItemDataGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow) {
				return;
			}

			// Other bound items are expected to be DataRowView objects over TOUR_GROUP_OFFER_ITEMS
			// rows. The typed row gives direct access to the amount fields.
			TOUR_GROUP_OFFER_ITEMSRow item = (TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)this.ItemDataGrid.Rows[e.RowIndex].DataBoundItem).Row;

			// Columns are matched by Name. Any column not listed, including the bound ones, keeps
			// the grid's usual formatting from its cell style.
			switch (this.ItemDataGrid.Columns[e.ColumnIndex].Name) {
				case "aMOUNTDataGridViewTextBoxColumn":
					// Amount without tax. For example, AMOUNT 110 and TAX_AMOUNT 10 show 100.00 as
					// currency.
					e.Value = (item.AMOUNT - item.TAX_AMOUNT).ToString("c");
					// Marks the value as final, so the grid does not format the already-formatted
					// string again with the column's style.
					e.FormattingApplied = true;
					break;
				case "sUBAMOUNTDataGridViewTextBoxColumn":
					// Amount without tax, minus the discount without its tax. With AMOUNT 110,
					// TAX_AMOUNT 10, DISC_AMOUNT 22 and DISC_TAX_AMOUNT 2, that is 110 − 10 − (22
					// − 2) = 80.
					e.Value = (item.AMOUNT - item.TAX_AMOUNT - (item.DISC_AMOUNT - item.DISC_TAX_AMOUNT)).ToString("c");
					e.FormattingApplied = true;
					break;
				case "tOTALAMOUNTDataGridViewTextBoxColumn":
					// Amount less discount, with tax included. With the same numbers, 110 − 22
					// gives 88.
					e.Value = (item.AMOUNT - item.DISC_AMOUNT).ToString("c");
					e.FormattingApplied = true;
					break;
			}
		}



		/// <summary>
		/// Adds an accommodation offer item. It first checks the accommodation dates on the main
		/// page, because those dates go to the homestay dialog.
		/// </summary>
		private void accommodationToolStripMenuItem_Click(object sender, EventArgs e) {
			// Compares only the date parts, so the end has to fall on a later day. Start and end
			// both on the same day, at any times, are rejected.
			if (dateAccomStart.Value.Date >= dateAccomEnd.Value.Date) {
				MessageBox
					.Show(this, "Please specify valid accommodation dates on the main page before adding an accommodation fee.", "New Accommodation", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Runs after the message box is closed and before the handler returns without
				// creating a row.
				CheckAccomDatesError();
				return;
			}
			// NewTOUR_GROUP_OFFER_ITEMSRow gives a detached row with the table's schema. It is not
			// in the table until it is added, so a cancelled dialog leaves nothing behind.
			TOUR_GROUP_OFFER_ITEMSRow item = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			item.TYPE_NO = (int)StarsDB.Enums.ProductType.Accommodation;
			// All five money fields start at zero, so the typed properties return 0 and not a null
			// when they are read, for example by the CellFormatting subtraction.
			item.AMOUNT = item.DISC_AMOUNT = item.COMMISSION_AMOUNT = item.TAX_AMOUNT = item.DISC_TAX_AMOUNT = decimal.Zero;
			item.DESCRIPTION = "";
			// Quantity defaults to the number of students, with a minimum of 1. A value of 0 gives
			// 1, and 12 gives 12.
			item.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;

			try {
				// The dialog receives the row, the shared commission and tax info, and the
				// validated date range without times.
				var child = new TourGroupOfferItemHomestay(item, commissionInfo, taxInfo, dateAccomStart.Value.Date, dateAccomEnd.Value.Date);
				// Only an OK result commits the item and then rechecks whether accepting the offer
				// is enabled.
				if (child.ShowDialog(this) == DialogResult.OK) {
					AddNewOfferItem(item);
					CheckAcceptOfferEnabled();
				}
			} catch (NoFeesException) {
				// NoFeesException is caught around both the dialog's construction and ShowDialog,
				// so it stops the item from being added and is shown as an error.
				MessageBox
					.Show(this, "Uh oh. It looks like there aren't any tour group fees set up or someone has made them all inactive! Try setting some up first.", "New Accommodation",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Adds an airport transfer item. It matches the other handlers except for the DATA fields
		/// and the extra call to AddAirportItem.
		/// </summary>
		private void airportTransferToolStripMenuItem_Click(object sender, EventArgs e) {
			TOUR_GROUP_OFFER_ITEMSRow item = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			item.TYPE_NO = (int)StarsDB.Enums.ProductType.AirportTransfer;
			item.AMOUNT = item.DISC_AMOUNT = item.COMMISSION_AMOUNT = item.TAX_AMOUNT = item.DISC_TAX_AMOUNT = decimal.Zero;
			item.DESCRIPTION = "";
			item.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;
			// DATA_1 to DATA_4 start as empty strings, so the dialog reads text and not a null.
			item.DATA_1 = item.DATA_2 = item.DATA_3 = item.DATA_4 = "";
			// DATA_5 holds the earlier of the accommodation start (when accommodation is checked)
			// and the main start, in round-trip "o" format. If accommodation is checked, starts on
			// 1 June and the main start is 3 June, it gets 1 June. If unchecked, it gets 3 June.
			item.DATA_5 = (checkAccommodation.Checked && dateAccomStart.Value < dateStart.Value ? dateAccomStart.Value : dateStart.Value).ToString("o");

			try {
				var child = new TourGroupOfferItemAirport(item, commissionInfo, taxInfo);
				if (child.ShowDialog(this) == DialogResult.OK) {
					AddNewOfferItem(item);
					// Called after AddNewOfferItem, so the same row goes into both lists.
					AddAirportItem(item);
					CheckAcceptOfferEnabled();
				}
			} catch (NoFeesException) {
				MessageBox
					.Show(this, "Uh oh. It looks like there aren't any tour group fees set up or someone has made them all inactive! Try setting some up first.", "New Airport Transfer",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Adds an accommodation arrangement item. It sets up the same defaults as the other
		/// handlers and needs no date check.
		/// </summary>
		private void accommodationArrangementToolStripMenuItem_Click(object sender, EventArgs e) {
			TOUR_GROUP_OFFER_ITEMSRow item = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			item.TYPE_NO = (int)StarsDB.Enums.ProductType.AccomArrangement;
			item.AMOUNT = item.DISC_AMOUNT = item.COMMISSION_AMOUNT = item.TAX_AMOUNT = item.DISC_TAX_AMOUNT = decimal.Zero;
			item.DESCRIPTION = "";
			item.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;

			try {
				var child = new TourGroupOfferItemAccomArr(item, commissionInfo, taxInfo);
				if (child.ShowDialog(this) == DialogResult.OK) {
					AddNewOfferItem(item);
					CheckAcceptOfferEnabled();
				}
			} catch (NoFeesException) {
				MessageBox
					.Show(this, "Uh oh. It looks like there aren't any tour group fees set up or someone has made them all inactive! Try setting some up first.", "New Accommodation Arrangement",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Adds an item of type Other, with the same defaults and NoFeesException handling as the
		/// other handlers.
		/// </summary>
		private void otherToolStripMenuItem_Click(object sender, EventArgs e) {
			TOUR_GROUP_OFFER_ITEMSRow item = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.NewTOUR_GROUP_OFFER_ITEMSRow();
			item.TYPE_NO = (int)StarsDB.Enums.ProductType.Other;
			item.AMOUNT = item.DISC_AMOUNT = item.COMMISSION_AMOUNT = item.TAX_AMOUNT = item.DISC_TAX_AMOUNT = decimal.Zero;
			item.DESCRIPTION = "";
			item.QTY = numericNumStudents.Value >= 1 ? (int)numericNumStudents.Value : 1;

			try {
				using (var child = new TourGroupOfferItemOther(item, commissionInfo, taxInfo)) {

					// The using block disposes this dialog once it has closed, since a form shown
					// with ShowDialog is only hidden when it closes.
					if (child.ShowDialog(this) == DialogResult.OK) {
						AddNewOfferItem(item);
						CheckAcceptOfferEnabled();
					}
				}
			} catch (NoFeesException) {
				MessageBox
					.Show(this, "Uh oh. It looks like there aren't any tour group fees set up or someone has made them all inactive! Try setting some up first.", "New Other",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
