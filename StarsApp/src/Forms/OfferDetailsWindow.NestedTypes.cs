/*
 * Holds the small nested types used by the offer details window: enrolment dates, a sortable key
 * for installment groups, the values of one split installment, and the result of checking an email
 * recipient. InstallmentsGroupData orders and compares by group number, then by due date, so its
 * equality, hash and operators agree with that order. A static holiday list is also kept here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Mail;
using System.Text.RegularExpressions;

using SelnoVel.Stars.Business;
using SelnoVel.Stars.CometUI;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        internal struct EnrolInfo
        {
            public int EnrolNo { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }

        private partial class InstallmentsGroupData : IComparable
        {
            public short GroupNo { get; private set; }
            public DateTime DueDate { get; private set; }

            /// <summary>
            /// Both values are set only here, so the key cannot change after it has been created.
            /// </summary>
            public InstallmentsGroupData(short groupNo, DateTime dueDate)
            {
                this.GroupNo = groupNo;
                this.DueDate = dueDate;
            }

            /// <summary>
            /// Returns false for null or any other type, so unlike CompareTo it never throws.
            /// </summary>
            public override bool Equals(object obj)
            {
                // Ensures that the casting is successful.
                if (!(obj is InstallmentsGroupData))
                    return false;
                // Compares the object with the current instance by CompareTo().
                return this.CompareTo((InstallmentsGroupData)obj) == 0;
            }
            /// <summary>
            /// Objects that compare equal share a group number and due date, so they give the same
            /// hash. A group number of 0 always gives 0, because the product is then 0.
            /// </summary>
            public override int GetHashCode()
            {
                return (int)(((DueDate.ToBinary() % int.MaxValue) *
                    (long)(GroupNo % int.MaxValue)) % int.MaxValue);
            }

            public override string ToString()
            {
                return String.Format("Group{0}, Due {1}", this.GroupNo, this.DueDate);
            }

            #region IComparable Members

            // Defines the "equal to" operator by utilizing CompareTo.
            public static bool operator ==(InstallmentsGroupData left, InstallmentsGroupData right)
            {
                // Two nulls are equal. A null on the left only equals a null on the right. A null
                // on the right makes CompareTo return 1, so the result is false.
                return (object)left == null ? (object)right == null : left.CompareTo(right) == 0;
            }

            // Defines the "NOT equal to" operator by utilizing the "equal to" operator.
            public static bool operator !=(InstallmentsGroupData left, InstallmentsGroupData right)
            {
                return !(left == right);
            }

            /// <summary>
            /// Group number wins over date: (group 1, March) sorts before (group 2, January). The
            /// date only decides when the groups match.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj == null) return (object)this == null ? 0 : 1;
                if (obj is InstallmentsGroupData)
                {
                    InstallmentsGroupData cc = (InstallmentsGroupData)obj;
                    if (this.GroupNo == cc.GroupNo)
                    {
                        return this.DueDate.CompareTo(cc.DueDate);
                    }
                    else
                        return (this.GroupNo < cc.GroupNo) ? -1 : 1;
                }
                // Any non-null object of another type is rejected rather than ordered.
                throw new ArgumentException("Object is not a InstallmentsGroupData");
            }

            #endregion
        }

        private class SplitInstallmentInfo
        {
            public DateTime DueDate;
            public decimal Amount;
            public decimal Commission;
            public decimal Tax;
        } 

        private class OfferRecipientEmailResult
        {
            public bool Success { get; private set; }
            public MailAddress MailAddress { get; private set; }
            public string Address { get; private set; }
            public string ErrorReason { get; private set; }

            public static OfferRecipientEmailResult Succeeded(MailAddress mailAddress)
            {
                // Address copies the parsed address, so callers can read it the same way after
                // success or failure.
                return new OfferRecipientEmailResult { Success = true, MailAddress = mailAddress, Address = mailAddress.Address };
            }

            public static OfferRecipientEmailResult Failed(string reason, string address)
            {
                // A null address becomes an empty string, so Address is not null on failure.
                return new OfferRecipientEmailResult { Success = false, ErrorReason = reason, Address = address ?? "" };
            }
        }

        /*--- Definitions and Enumerations ---*/
        private enum EmailTarget
        {
            Student, 
            Agent
        }
        /// <summary>
        /// Static, so one list is shared by every window instance.
        /// </summary>
        public static List<holidayItems> holitems = new List<holidayItems>();
    }
}
