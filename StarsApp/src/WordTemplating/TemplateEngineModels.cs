/*
 * Holds the row types that merge tables are filled from, the name records for dynamic table
 * options, the event data passed while a table is generated, and the local-disk template source.
 * LocalTemplateProvider.Instance turns an ITemplateInfo's file name into a full path, under the
 * configured template directory or the application folder, and wraps it in a LocalTemplateFile.
 * That file opens a new WordDocument from the path each time CreateWordDocument is called.
 * DynamicTableOption and TableGeneratingEventArgs store names upper-cased with the invariant
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.WordTemplating
{
    internal class InvoiceDetailsTableRow
    {
        /// <summary>
        /// Values are fixed at construction, because every property has a private setter.
        /// </summary>
        public InvoiceDetailsTableRow(string name, int invoiceNo, DateTime dueDate, decimal amount, decimal commissionAmount, decimal balance)
        {
            this.Name = name;
            this.InvoiceNo = invoiceNo;
            this.DueDate = dueDate;
            this.Amount = amount;
            this.CommissionAmount = commissionAmount;
            this.Balance = balance;
        }

        public string Name { get; private set; }
        public int InvoiceNo { get; private set; }
        public DateTime DueDate { get; private set; }
        public decimal Amount { get; private set; }
        public decimal CommissionAmount { get; private set; }
        public decimal Balance { get; private set; }
    }

    internal class DynamicTableOption
    {
        public DynamicTableOption(string optionName, params string[] alternates)
        {
            // Both the main name and each alternate are upper-cased, so "fees due" becomes "FEES
            // DUE". With no alternates the collection is empty, and a null name throws
            // NullReferenceException.
            this.Name = optionName.ToUpperInvariant();
            this.AlternateNames = alternates.Select(x => x.ToUpperInvariant()).ToList().AsReadOnly();
        }

        public string Name { get; private set; }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> AlternateNames { get; private set; }

        public override string ToString() => this.Name;
    }

    internal class FeesDueTableRow
    {
        public FeesDueTableRow(string name, int invoiceNo, DateTime dueDate, decimal amount, decimal commissionAmount, int qty)
        {
            this.Name = name;
            this.InvoiceNo = invoiceNo;
            this.DueDate = dueDate;
            this.Amount = amount;
            this.CommissionAmount = commissionAmount;
            this.Qty = qty;
        }

        public string Name { get; private set; }
        public int InvoiceNo { get; private set; }
        public DateTime DueDate { get; private set; }
        public decimal Amount { get; private set; }
        public decimal CommissionAmount { get; private set; }
        public int Qty { get; private set; }
    }

    internal class EnrolHolidayTableRow
    {
        public int EnrolHolidayNo { get; set; }
        public int EnrolNo { get; set; }
        public int OptionNo { get; set; }
        public string Name { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int UserNo { get; set; }
        public DateTime CreateDate { get; set; }

        /// <summary>The option's description, or the number itself when it is not a known option.</summary>
        public static string GetOptionName(int optionNo) =>
            Enum.IsDefined(typeof(StarsDB.Enums.EnrolHolidayOption), optionNo)
                ? ((StarsDB.Enums.EnrolHolidayOption)optionNo).GetDescription()
                : optionNo.ToString();
    }

    internal class ProviderMemberTableRow
    {
        public int FamMemberNo { get; set; }
        public int FamilyNo { get; set; }
        public string Name { get; set; }
        public string Position { get; set; }
        public string Comment { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }

    internal class LocalTemplateFile : TemplateFile
    {
        private readonly string _path;

        public LocalTemplateFile(string path)
        {
            // Empty and whitespace-only paths are rejected as well as null, and
            // ArgumentNullException is the type thrown in each case.
            if (string.IsNullOrWhiteSpace(path)) throw new ArgumentNullException("path");
            this._path = path;
        }

        /// <summary>
        /// Only a path string is held, so there is nothing to release.
        /// </summary>
        public override void Dispose()
        {
        }

        public override WordDocument CreateWordDocument()
        {
            // A fresh document is built from the path on each call; the file is not checked here.
            return WordDocument.FromTemplate(_path);
        }
    }

    /************************************************************************************************************************
     *      LOCAL TEMPLATE
     ***********************************************************************************************************************/
    internal class LocalTemplateProvider : ITemplateProvider
    {
        private static LocalTemplateProvider _instance;

        /// <summary>
        /// The provider is created on first access and reused afterwards; it holds no state of its
        /// own.
        /// </summary>
        public static LocalTemplateProvider Instance => _instance ?? (_instance = new LocalTemplateProvider());

        public TemplateFile GetTemplate(ITemplateInfo templateInfo)
        {
            // When TemplateDir is empty, the application's startup folder is used. For example, a
            // TemplateDir of D:\Tpl and a FileName of Letter.dotx give D:\Tpl\Letter.dotx. If
            // FileName is rooted, Path.Combine returns it unchanged.
            string path = Path.Combine(Globals.Configuration.TemplateDir.IsNullOrEmpty() ? Application.StartupPath : Globals.Configuration.TemplateDir, templateInfo.FileName);
            return new LocalTemplateFile(path);
        }
    }

    /// <summary>
    /// Row model for offer installment/payment plan table
    /// </summary>
    public class OfferItemInstallmentTableRow
    {
        public string Description { get; private set; }
        public DateTime DueDate { get; private set; }
        public decimal Amount { get; private set; }
        public decimal Commission { get; private set; }
        public decimal Discount { get; private set; }
        public decimal Tax { get; private set; }
        public int Qty { get; private set; }

        public OfferItemInstallmentTableRow(string description, DateTime dueDate, decimal amount, decimal commission, decimal discount, decimal tax, int qty)
        {
            this.Description = description;
            this.DueDate = dueDate;
            this.Amount = amount;
            this.Commission = commission;
            this.Discount = discount;
            this.Tax = tax;
            this.Qty = qty;
        }
    }

    internal class TableGeneratingEventArgs: EventArgs
    {
        /// <summary>
        /// Settable and backed by a mutable list, unlike FieldNames, which is read-only after
        /// construction.
        /// </summary>
        public List<DynamicTableOption> TableOptions { get; set; }
        public System.Collections.ObjectModel.ReadOnlyCollection<string> FieldNames { get; private set; }

        public bool ReplaceOptions { get; set; }

        private TableGeneratingEventArgs(IEnumerable<string> fieldNames)
        {
            // Field names are upper-cased with the invariant culture on the way in, so "Name" is
            // stored as "NAME".
            this.FieldNames = fieldNames.Select(x => x.ToUpperInvariant()).ToList().AsReadOnly();
        }

        public TableGeneratingEventArgs(IEnumerable<string> fieldNames, IEnumerable<DynamicTableOption> tableOptions) 
            :this (fieldNames)
        {
            // The options are copied into a new list, so changes to it do not touch the caller's
            // sequence. A null sequence makes ToList throw ArgumentNullException.
            this.TableOptions = tableOptions.ToList();
        }

    }
}
