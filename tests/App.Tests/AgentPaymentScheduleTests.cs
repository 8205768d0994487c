/*
 * Drives the bank file step of the agent payment run on a window built without its constructor,
 * and checks that the agent's payment reaches the file. Global ABA settings and a one-row schedule
 * are filled first. Then, on its own thread, DoAbaFile runs while a timer answers each dialog it
 * opens: Pay Anyway is pressed, the save dialog is filled and accepted, and anything else is
 * closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>The agent commission payment run's bank (ABA) file, written past the window's constructor, which reads the database.</summary>
    public class AgentPaymentScheduleTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// An agent whose account number has a letter O for a zero fails the bank detail check; the user pays anyway,
        /// names the file in the save dialog, and the agent's payment is in it.
        /// </summary>
        [Fact]
        public void PayingAnAgentAnywayKeepsItsPaymentInTheBankFile()
        {
            Globals.Configuration = new StarsConfiguration();
            var aba = Globals.Configuration.ABAFileInfo;
            aba.AccountBSBNo = "062-000";
            aba.AccountNo = "11112222";
            aba.BankCode = "CBA";
            aba.RemitterName = "Demo College";
            aba.UserName = "Demo College";
            aba.UserNo = "123456";
            aba.EntryDescCommission = "COMMISSION";
            var schedule = new NewPaymentSchedule();
            var fee = (NewPaymentSchedule.AgentFeesRow)schedule.AgentFees.NewRow();
            fee.AGENT_NO = 5;
            fee.FEE_NAME = fee.PAYEE = "Go Study";
            fee.BSB_NO = "062-001";
            fee.ACCOUNT_NO = "1234567O";
            fee.PAYMENT_TYPE = (short)StarsDB.Enums.AgentPaymentType.DirectDeposit;
            fee.STUD_NO_TEXT = "1001";
            fee.INVOICE_NO = 7;
            fee.Amount = 150m;
            fee.Pay = 1;
            schedule.AgentFees.Rows.Add(fee);
            string file = Path.GetTempFileName();
            // GetTempFileName creates the file, so deleting it here means File.Exists below proves
            // the run wrote one.
            File.Delete(file);

            WindowMembers.OnItsOwnThread(() =>
            {
                // This skips the window's constructor and field initializers, so its own fields
                // stay null unless set below; the next line runs only Form's constructor on it.
                using (var window = (NewPaymentScheduleAgentWindow)FormatterServices.GetUninitializedObject(typeof(NewPaymentScheduleAgentWindow)))
                using (var answer = new Timer { Interval = 200, Enabled = true })
                {
                    typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                    WindowMembers.Set(window, "newPaymentSchedule", schedule);
                    WindowMembers.Set(window, "datePost", new AdvancedDateTimePicker { Value = new DateTime(2026, 3, 2) });
                    // A Windows Forms timer ticks through the modal dialogs' message loops on this
                    // thread, so each tick answers whatever is open at that moment.
                    answer.Tick += (s, e) =>
                    {
                        // ToList copies OpenForms first, because closing a form changes that
                        // collection mid-loop.
                        foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f != window).ToList())
                            if (form.Controls.Find("buttonPayAnyway", true).FirstOrDefault() is Button payAnyway)
                                payAnyway.PerformClick();
                            else if (form.Text == "Save As")
                            {
                                // The save dialog's own FileDialog, as a file typed in and saved leaves it.
                                ((FileDialog)WindowMembers.Field(form, "owner")).FileName = file;
                                // On a modal form this closes it, and ShowDialog returns OK.
                                form.DialogResult = DialogResult.OK;
                            }
                            else
                                form.Close();
                    };

                    Assert.True((bool)typeof(NewPaymentScheduleAgentWindow).GetMethod("DoAbaFile", Members).Invoke(window, null));
                }
            });

            Assert.True(File.Exists(file), "no bank file was written");
            // Single fails unless there is exactly one detail record; 150m appears as cents in ten
            // digits, 0000015000, directly followed by the payee name.
            string detail = File.ReadAllLines(file).Single(line => line.StartsWith("1"));
            File.Delete(file);
            Assert.Contains("0000015000Go Study", detail);
        }
    }
}
