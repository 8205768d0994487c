/*
 * Runs a three-page credit wizard over one enrolment's invoice detail rows. Page 1 lists credit
 * types as links, page 2 shows a grid for entering amounts, and page 3 shows the same grid locked,
 * with large totals. Rows with a positive balance are copied into a form-owned dataset. Every grid
 * binds to one binding source, whose Filter is reset for each credit type. CreditType and
 * currentPage are the shared state that OnNextPage, OnPrevPage and OnFinished switch on. Grid
 * event handlers keep the tick boxes, amounts and totals in step and turn Next on or off, and
 * Finish turns each qualifying grid row into one P_INSERT_CREDIT call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Data;
using static SelnoVel.Stars.StarsDB;

namespace SelnoVel.Stars.Forms.Wizards
{
	/// <summary>
	/// Overrides the WizardBase page steps and drives the base's StepTitle, StepText and
	/// EnabledButtons to show where the user is. PagePanel comes from the base class and holds
	/// every page panel.
	/// </summary>
	public class CreditWizard : WizardBase
	{
		/// <summary>
		/// The fee definition number that marks a fee as an agent fee. The filters below and the
		/// constructor's link rules all depend on it.
		/// </summary>
		private const int AgentFeeDefNo = 2;
		/// <summary>
		/// The zero currency string is formatted once with the current culture and used to reset
		/// every total box.
		/// </summary>
		private static string CurrencyZero = String.Format("{0:c}", 0);
		/// <summary>
		/// DataView row-filter expressions set on the shared binding source. With AgentFeeDefNo at
		/// 2, this one reads "FEE_DEF_NO = 2".
		/// </summary>
		private static string AgentFilter = "FEE_DEF_NO = " + AgentFeeDefNo.ToString();
		/// <summary>
		/// This is the complement of AgentFilter. The write-off page joins it to NoPaymentOutFilter
		/// with AND, giving "FEE_DEF_NO &lt;&gt; 2 AND NonDebitedBalance &gt; 0".
		/// </summary>
		private static string NonAgentFilter = "FEE_DEF_NO <> " + AgentFeeDefNo.ToString();
		/// <summary>
		/// Rows whose non-debited balance is zero are hidden from the write-off and cancel pages.
		/// </summary>
		private static string NoPaymentOutFilter = "NonDebitedBalance > 0";
		/// <summary>
		/// Page numbers run 1 (type choice), 2 (amount entry) and 3 (confirmation). OnNextPage and
		/// OnPrevPage move between them one step at a time.
		/// </summary>
		private int currentPage = 1;
		/// <summary>
		/// agentIncentiveDue is fixed once loaded. agentIncentiveBalance is due minus what the
		/// incentive grid currently allocates.
		/// </summary>
		private decimal agentIncentiveDue;
		/// <summary>
		/// It is rewritten only by the incentive grid handlers, always as agentIncentiveDue minus
		/// the incentive grid total, and it is read as the cap for new incentive amounts.
		/// </summary>
		private decimal agentIncentiveBalance;
		/// <summary>
		/// CreditType is set by the link click before page 2 is built, and every later step
		/// switches on it.
		/// </summary>
		private StarsDB.Enums.Financial.CreditRefNo CreditType;

		/// <summary>
		/// The data constructor chains here through this(). So the designer controls, the page-1
		/// text and the zeroed totals all exist before rows are copied and links are switched off.
		/// </summary>
		public CreditWizard()
		{
			InitializeComponent();

			StepTitle = "Welcome to the Credit Wizard";
			StepText = "To begin, please select a credit type from the list below.";
			// No buttons are offered on page 1. The only way forward is a link click, which calls
			// OnNextPage itself.
			EnabledButtons = WizardButtons.None;

			// The totals start at a culture-formatted zero, so a confirmation page that copies
			// them never shows an empty box.
			ZeroTextBoxes();
		}

		/// <summary>
		/// Writes the cached currency zero into every small total and tax box on every page, plus
		/// IncentiveBalance. The large confirmation boxes are not touched, because OnNextPage fills
		/// them by copying from these boxes.
		/// </summary>
		private void ZeroTextBoxes()
		{
			DiscountTotal.Text = CurrencyZero;
			DiscountGST.Text = CurrencyZero;
			WriteoffTotal.Text = CurrencyZero;
			WriteoffGST.Text = CurrencyZero;
			CancelTotal.Text = CurrencyZero;
			CancelGST.Text = CurrencyZero;
			CreditTotal.Text = CurrencyZero;
			CreditGST.Text = CurrencyZero;
			AgentTotal.Text = CurrencyZero;
			AgentGST.Text = CurrencyZero;
			IncentiveBalance.Text = CurrencyZero;
			IncentiveTotal.Text = CurrencyZero;
			IncentiveGST.Text = CurrencyZero;
		}

		/// <summary>
		/// invoiceDetailsTable provides the fee rows and agentNo, when given, the agent whose
		/// incentive can be spread. The constructor copies the open rows, works out which credit
		/// links make sense for them, and loads the incentive due. Links left enabled are the only
		/// credit types the user can pick.
		/// </summary>
		public CreditWizard(LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable invoiceDetailsTable, int? agentNo)
			: this()
		{
			// Only detail rows with an outstanding balance are copied into the form's dataset.
			// Every grid binds to that one table, so a fee with a zero or negative balance never
			// appears on any page.
			var IDs = invoiceDetailsTable.Where(detail => detail.BALANCE > 0);
			// OverwriteChanges loads the rows as unchanged, so the dataset holds no pending edits
			// from the caller's table.
			IDs.CopyToDataTable<LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow>(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL,
				System.Data.LoadOption.OverwriteChanges);

			// Starts false and is set to true only by the agent-balance check below. After that it
			// is read only by the two CancelFeesLink rules.
			bool anyAgentBalances = false;

			// Agent fees are identified only by fee definition number 2 (AgentFeeDefNo). Every
			// other definition counts as a non-agent fee.
			var anyIDs = IDs.Where(data => data.FEE_DEF_NO == AgentFeeDefNo);
			// Both queries are deferred LINQ over IDs. Each Any call below re-runs the filter over
			// the caller's table. The copy into the dataset has already been made by then.
			var anyNonAgentIDs = IDs.Where(data => data.FEE_DEF_NO != AgentFeeDefNo);

			// The agent fee credit is offered only if at least one agent fee still has a
			// non-debited balance above zero. The flag set here records that no such agent fee
			// exists.
			if (!anyIDs.Any(data => data.NonDebitedBalance > 0))
			{
				//Disable agent fee link
				AgentLink.Enabled = false;
				anyAgentBalances = true;
			}

			// With no non-agent fees at all, every credit type that works on non-agent fees is
			// switched off.
			if (!anyNonAgentIDs.Any())
			{
				//Disable links that need non-agent fees
				DiscountLink.Enabled = false;
				WriteoffLink.Enabled = false;
				CurrencyLink.Enabled = false;
				BankLink.Enabled = false;
				IncentiveLink.Enabled = false;

				// Cancelling is switched off only when neither agent nor non-agent fees have a
				// non-debited balance, since the cancel page lists both kinds filtered on that
				// balance.
				if (anyAgentBalances && !anyNonAgentIDs.Any(data => data.NonDebitedBalance > 0))
				{
					//Disable non-payment links
					CancelFeesLink.Enabled = false;
				} 
			}
			else
			{
				// With non-agent fees present but none holding a non-debited balance, a write-off
				// has nothing to act on, because the write-off page filters on that balance.
				if (!anyNonAgentIDs.Any(data => data.NonDebitedBalance > 0))
				{
					//Disable non-payment links
					WriteoffLink.Enabled = false;

					// Cancelling additionally needs some agent fee with a non-debited balance. If
					// there is none, both sources are empty and the link is switched off.
					if (anyAgentBalances)
					{
						CancelFeesLink.Enabled = false;
					}
				}
			}

			// The incentive due is fetched only when an agent is given. It is both the display
			// value and the starting unallocated balance.
			if (agentNo != null)
			{
				// The cast assumes the query returns a value convertible to decimal for this
				// agent.
				agentIncentiveDue = (decimal)ExtendedTableAdapter.NoTimeout(new DataSets.AgentDetailTableAdapters.QueriesTableAdapter()).P_GET_AGENT_INCENTIVE_DUE(agentNo.Value);
				IncentiveDue.Text = String.Format("{0:c}", agentIncentiveDue);
				agentIncentiveBalance = agentIncentiveDue;

				// A due amount of zero or less leaves nothing to allocate, so the incentive credit
				// is not offered.
				if (agentIncentiveDue <= 0)
					IncentiveLink.Enabled = false;
			}
			else
			{
				//No agent available - disable incentive credit
				IncentiveLink.Enabled = false;
			}

		}

		/// <summary>
		/// Each link is told apart by its control Name, so renaming a link in the designer must be
		/// matched here. An unknown name leaves CreditType unchanged but still advances the page.
		/// </summary>
		private void Page1Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Page1Link_LinkClicked is wired in InitializeComponent only to the seven page-1
			// links, so the cast to LinkLabel holds for every sender it receives.
			var senderAsLinkLabel = (LinkLabel)sender;

			// Each name selects one CreditRefNo value. OnFinished later casts that value to int
			// and passes it as CREDIT_TYPE_NO on every insert.
			switch (senderAsLinkLabel.Name)
			{
				case "AgentLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.AgentFee;
					break;
				case "BankLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.BankCharge;
					break;
				case "CurrencyLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation;
					break;
				case "WriteoffLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.WriteOff;
					break;
				case "DiscountLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.Discount;
					break;
				case "CancelFeesLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.Cancelled;
					break;
				case "IncentiveLink":
					CreditType = StarsDB.Enums.Financial.CreditRefNo.AgentIncentive;
					break;
				default:
					break;
			}

			// While currentPage is still 1, this call builds the page for the type just chosen. It
			// takes the place of a Next press, which page 1 never offers.
			OnNextPage();
		}
		
		/// <summary>
		/// Moves forward one page according to currentPage: from 1 to 2 it shows the chosen type's
		/// entry page, and from 2 to 3 it turns that page into a confirmation view. At page 3 no
		/// case matches, so only the base step runs. Entering page 2 leaves only Back enabled, and
		/// Next appears once a grid handler sees a positive total.
		/// </summary>
		protected override void OnNextPage()
		{
			// The base class step runs before this form swaps any panel or changes the buttons.
			base.OnNextPage();

			// currentPage is the page being left, not the page about to be shown.
			switch (currentPage)
			{
				case 1:
					switch (CreditType)
					{
						case StarsDB.Enums.Financial.CreditRefNo.AgentFee:
							// All pages share one binding source, so the filter set here decides
							// which invoice rows the chosen page's grid shows.
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = AgentFilter;

							Page1.Hide();
							Page2Agent.Show();

							// Next stays off here. The grid handlers add it later, and only while
							// the grid's total is above zero.
							EnabledButtons = WizardButtons.Back;

							StepTitle = "Choose Agent Fees to Credit";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.AgentIncentive:
							// Incentive credits are spread over non-agent fees, which are the same
							// rows the bank and currency credits use.
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = NonAgentFilter;

							Page1.Hide();
							Page2Incentive.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Enter Agent Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						// Bank charge and currency fluctuation share Page2Credit, CreditData and
						// the Credit total boxes. They differ only in their titles and in the
						// CreditType passed to each insert.
						case StarsDB.Enums.Financial.CreditRefNo.BankCharge:
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = NonAgentFilter;

							Page1.Hide();
							Page2Credit.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Enter Bank Charge Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation:
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = NonAgentFilter;

							Page1.Hide();
							Page2Credit.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Enter Currency Fluctuation Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.WriteOff:
							// The combined filter shows only non-agent fees that still have a
							// non-debited balance, which are the only rows a write-off can act on.
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = NonAgentFilter + " AND " + NoPaymentOutFilter;

							Page1.Hide();
							Page2Writeoff.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Choose Fees to Write Off";
							StepText = "Select the fees you wish to write off by ticking the Write Off boxes below. Press Next when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Cancelled:
							// The cancel page shows agent and non-agent fees alike, as long as a
							// non-debited balance is left. This matches the constructor's rule for
							// enabling CancelFeesLink.
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = NoPaymentOutFilter;

							Page1.Hide();
							Page2Cancel.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Choose Fees to Cancel";
							StepText = "Enter the credit amount in the Amount column. To cancel a fee in full, tick the Cancel box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Discount:
							// The discount page shows all copied rows, agent and non-agent alike.
							pLISTINVOICEDETAILSBYENROLBindingSource.Filter = null;

							Page1.Hide();
							Page2Discount.Show();

							EnabledButtons = WizardButtons.Back;

							StepTitle = "Enter Discount Amounts";
							StepText = "Enter the discount amount in the Discount column. To apply a percentage discount, enter the percentage in the Percent column instead. Press the Next button when finished.";
							break;
					}
					
					// currentPage moves only after the page for the chosen type has been shown.
					currentPage = 2;
					break;
				// Moves from entry to confirmation. The totals are copied to the large panel, the
				// small panel is hidden, the editable columns are locked, and rows carrying an
				// amount turn blue. Finish is offered next to Back.
				case 2:
					switch (CreditType)
					{
						case StarsDB.Enums.Financial.CreditRefNo.AgentFee:
							// The confirmation page copies the running totals into the large
							// read-only boxes instead of recomputing them.
							AgentGST2.Text = AgentGST.Text;
							AgentTotal2.Text = AgentTotal.Text;
							AgentBigTotalPanel.Show();
							AgentSmallTotalPanel.Hide();

							// Locking the entry columns on the confirmation page means the totals
							// shown cannot change before Finish.
							AgentCreditColumn.ReadOnly = true;
							AgentAmountColumn.ReadOnly = true;

							ColorAgentBlue();
							// Clearing the selection leaves no cell highlighted on the locked
							// view, so the blue fore colour is the only marking on the rows.
							AgentData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Agent Fee Credit Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the credits and exit this wizard.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.AgentIncentive:
							IncentiveGST2.Text = IncentiveGST.Text;
							IncentiveTotal2.Text = IncentiveTotal.Text;
							IncentiveBigTotalPanel.Show();
							IncentiveSmallTotalPanel.Hide();

							IncentiveCreditColumn.ReadOnly = true;
							IncentiveAmountColumn.ReadOnly = true;

							ColorIncentiveBlue();
							IncentiveData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Agent Credit Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the credits and exit this wizard.";
							break;
						// Bank charge and currency fluctuation confirm on the same Credit panels
						// and grid. Only the titles differ between the two branches.
						case StarsDB.Enums.Financial.CreditRefNo.BankCharge:
							CreditGST2.Text = CreditGST.Text;
							CreditTotal2.Text = CreditTotal.Text;
							CreditBigTotalPanel.Show();
							CreditSmallTotalPanel.Hide();

							CreditCreditColumn.ReadOnly = true;
							CreditAmountColumn.ReadOnly = true;

							ColorCreditBlue();
							CreditData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Bank Charge Credit Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the credits and exit this wizard.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation:
							CreditGST2.Text = CreditGST.Text;
							CreditTotal2.Text = CreditTotal.Text;
							CreditBigTotalPanel.Show();
							CreditSmallTotalPanel.Hide();

							CreditCreditColumn.ReadOnly = true;
							CreditAmountColumn.ReadOnly = true;

							ColorCreditBlue();
							CreditData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Currency Fluctuation Credit Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the credits and exit this wizard.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.WriteOff:
							WriteoffGST2.Text = WriteoffGST.Text;
							WriteoffTotal2.Text = WriteoffTotal.Text;
							WriteoffBigTotalPanel.Show();
							WriteoffSmallTotalPanel.Hide();
                            // The write-off grid has just one editable column, the tick box. Its
                            // amount is always the row's full non-debited balance, so there is no
                            // amount column to lock.
                            WriteOffColumn.ReadOnly = true;

							ColorWriteoffBlue();
							WriteoffData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Writeoff Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the writeoffs and exit this wizard.";
							break;
						// The cancel grid locks both its tick column and its amount column,
						// because either one can change the amount.
						case StarsDB.Enums.Financial.CreditRefNo.Cancelled:
							CancelGST2.Text = CancelGST.Text;
							CancelTotal2.Text = CancelTotal.Text;
							CancelBigTotalPanel.Show();
							CancelSmallTotalPanel.Hide();

							CancelCancelColumn.ReadOnly = true;
							CancelAmountColumn.ReadOnly = true;

							ColorCancelBlue();
							CancelData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Cancel Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the Cancels and exit this wizard.";
							break;
						// Discount locks its percent and amount columns. The percent column feeds
						// the amount on this grid, so locking both keeps the total fixed.
						case StarsDB.Enums.Financial.CreditRefNo.Discount:
							DiscountGST2.Text = DiscountGST.Text;
							DiscountTotal2.Text = DiscountTotal.Text;
							DiscountBigTotalPanel.Show();
							DiscountSmallTotalPanel.Hide();

							DiscountPercentageColumn.ReadOnly = true;
							DiscountAmountColumn.ReadOnly = true;

							ColorDiscountBlue();
							DiscountData.ClearSelection();

							EnabledButtons = WizardButtons.Back | WizardButtons.Finish;

							StepTitle = "Confirm Discount Details";
							StepText = "Please confirm the transaction details below. Press Back to correct any errors, or press Finish to apply the discounts and exit this wizard.";
							break;
					}

					// From page 3, a later OnNextPage call matches no case and runs only the base
					// step.
					currentPage = 3;
					break;
			}
		}

		/// <summary>
		/// Steps back one page. From 2 it hides the type's entry page and shows the link list
		/// again. From 3 it restores the entry page by unlocking its columns, swapping the total
		/// panels back and clearing the blue. At page 1 no case matches.
		/// </summary>
		protected override void OnPrevPage()
		{
			base.OnPrevPage();
			
			switch (currentPage)
			{
				case 2:
					// The type chosen on page 1 decides which page-2 panel is hidden. Bank charge
					// and currency fluctuation share one panel.
					switch (CreditType)
					{
						case StarsDB.Enums.Financial.CreditRefNo.AgentFee:
							Page2Agent.Hide();
							break;
						case StarsDB.Enums.Financial.CreditRefNo.BankCharge:
						case StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation:
							Page2Credit.Hide();
							break;
						case StarsDB.Enums.Financial.CreditRefNo.AgentIncentive:
							Page2Incentive.Hide();
							break;
						case StarsDB.Enums.Financial.CreditRefNo.WriteOff:
							Page2Writeoff.Hide();
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Cancelled:
							Page2Cancel.Hide();
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Discount:
							Page2Discount.Hide();
							break;
					}

					Page1.Show();
					currentPage = 1;
					// Going back to the first page clears the filter so that the next choice
					// applies its own.
					pLISTINVOICEDETAILSBYENROLBindingSource.Filter = null;

					// Page 1 shows no buttons. The next link click sets CreditType again and moves
					// forward.
					EnabledButtons = WizardButtons.None;

					StepTitle = "Welcome to the Credit Wizard";
					StepText = "To begin, please select a credit type from the list below.";
					break;
				case 3:
					switch (CreditType)
					{
						case StarsDB.Enums.Financial.CreditRefNo.AgentFee:
							// The large confirmation panel is hidden again and the running totals
							// come back into view. The grid's amounts are left as they were.
							AgentBigTotalPanel.Hide();
							AgentSmallTotalPanel.Show();

							// Unlocking restores editing for the amount page. The colour reset
							// removes the blue that marked rows being credited.
							AgentCreditColumn.ReadOnly = false;
							AgentAmountColumn.ReadOnly = false;

							ColorAgentReset();

							// Next is offered without re-checking the total. Page 3 can only be
							// reached through Next, which the grid handlers enable only for a
							// positive total.
							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Choose Agent Fees to Credit";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.AgentIncentive:
							IncentiveBigTotalPanel.Hide();
							IncentiveSmallTotalPanel.Show();

							IncentiveCreditColumn.ReadOnly = false;
							IncentiveAmountColumn.ReadOnly = false;

							ColorIncentiveReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Enter Agent Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						// Returning from a bank charge confirmation restores the shared Credit
						// panels. The currency fluctuation branch below does the same with its own
						// titles.
						case StarsDB.Enums.Financial.CreditRefNo.BankCharge:
							CreditBigTotalPanel.Hide();
							CreditSmallTotalPanel.Show();

							CreditCreditColumn.ReadOnly = false;
							CreditAmountColumn.ReadOnly = false;

							ColorCreditReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Enter Bank Charge Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation:
							CreditBigTotalPanel.Hide();
							CreditSmallTotalPanel.Show();

							CreditCreditColumn.ReadOnly = false;
							CreditAmountColumn.ReadOnly = false;

							ColorCreditReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Enter Currency Fluctuation Credit Amounts";
							StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.WriteOff:
							WriteoffBigTotalPanel.Hide();
							WriteoffSmallTotalPanel.Show();

							WriteOffColumn.ReadOnly = false;

							ColorWriteoffReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Choose Fees to Write Off";
							StepText = "Select the fees you wish to write off by ticking the Write Off boxes below. Press Next when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Cancelled:
							CancelBigTotalPanel.Hide();
							CancelSmallTotalPanel.Show();

							CancelCancelColumn.ReadOnly = false;
							CancelAmountColumn.ReadOnly = false;

							ColorCancelReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Choose Fees to Cancel";
							StepText = "Enter the credit amount in the Amount column. To cancel a fee in full, tick the Cancel box instead. Press the Next button when finished.";
							break;
						case StarsDB.Enums.Financial.CreditRefNo.Discount:
							DiscountBigTotalPanel.Hide();
							DiscountSmallTotalPanel.Show();

							DiscountPercentageColumn.ReadOnly = false;
							DiscountAmountColumn.ReadOnly = false;

							ColorDiscountReset();

							EnabledButtons = WizardButtons.Back | WizardButtons.Next;

							StepTitle = "Enter Discount Amounts";
							StepText = "Enter the discount amount in the Discount column. To apply a percentage discount, enter the percentage in the Percent column instead. Press the Next button when finished.";
							break;
					}

					// Back on the entry page. A further OnNextPage call will rebuild the
					// confirmation from the current grid values.
					currentPage = 2;
					break;
			}
		}

		/// <summary>
		/// Runs when Finish is pressed on page 3. For the grid belonging to CreditType it calls
		/// P_INSERT_CREDIT once for every row with a positive amount, or for every ticked row in
		/// the write-off grid. At most one drawdown warning follows. Rows are read from the grid,
		/// so only rows that pass the current filter can be credited.
		/// </summary>
		protected override void OnFinished()
		{
			// Set to true the first time a credited row reports drawdown commission, and never set
			// back. It decides whether the single warning is shown at the end.
			var creditHasDD = false;

			// The base class finish runs before any credit is written.
			base.OnFinished();
			// A single query adapter without a timeout serves every insert and commission check in
			// this finish, and it is disposed when the block ends.
			using (var taPLISTINVOICEDETAILSBYENROL = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
			{
				switch (CreditType)
				{
					case StarsDB.Enums.Financial.CreditRefNo.AgentFee:
						foreach (DataGridViewRow dataRow in AgentData.Rows)
						{
							// A null cell converts to 0, so rows where nothing was entered fail
							// the test below and are skipped.
							decimal amount = Convert.ToDecimal(dataRow.Cells["AgentAmountColumn"].Value);

							if (amount > 0)
							{
								// The grid is bound through a binding source over the dataset
								// table, so each DataBoundItem is a DataRowView wrapping the typed
								// invoice detail row.
								var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

								// When the whole non-debited balance is credited, the stored tax
								// balance is used as is, so no rounding residue is left behind.
								// Otherwise tax is pro-rated: with a balance of 110.00, tax of
								// 10.00 and a credit of 55.00, the tax is 10.00 × 55 / 110 = 5.00,
								// rounded to currency with midpoint away from zero.
								var taxAmount = amount == row.NonDebitedBalance
									? row.NonDebitedTaxBalance
									: (row.NonDebitedTaxBalance * amount / row.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero);

								// Each insert carries the credited amount, its tax share, the
								// current user, the type number and today's date. DRAWDOWN_NO is
								// always null here.
								taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
									INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
									TOTAL_AMOUNT: amount,
									ADDED_BY: Globals.CurrentUser.UserNo,
									CREDIT_TYPE_NO: (int)CreditType,
									DRAWDOWN_NO: null,
									TAX_AMOUNT: taxAmount,
									TRAN_DATE: DateTime.Today);

								// The commission check runs only until the first fee that includes
								// drawdown commission is found. After that, the remaining rows
								// skip the extra query. It runs after the credit is inserted for
								// that row.
								if (!creditHasDD)
									creditHasDD = (bool)taPLISTINVOICEDETAILSBYENROL.P_IS_DD_IND_INCLUDE_COMMISSION(row.INVOICE_DETAIL_NO);
							}
						}
						break;
					case StarsDB.Enums.Financial.CreditRefNo.BankCharge:
					case StarsDB.Enums.Financial.CreditRefNo.CurrencyFluctuation:
						// Bank charges and currency fluctuations are both read from CreditData.
						// CreditType alone tells the two apart in the insert.
						foreach (DataGridViewRow dataRow in CreditData.Rows)
						{
							decimal amount = Convert.ToDecimal(dataRow.Cells["CreditAmountColumn"].Value);

							if (amount > 0)
							{
								var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

								// The same pro-rating as the agent fee branch, but rounded to
								// currency with midpoint to even. The full-balance case takes the
								// stored tax exactly.
								var taxAmount = amount == row.NonDebitedBalance
									? row.NonDebitedTaxBalance
									: (row.NonDebitedTaxBalance * amount / row.NonDebitedBalance).CurrencyRound(MidpointRounding.ToEven);

								taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
									INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
									TOTAL_AMOUNT: amount,
									ADDED_BY: Globals.CurrentUser.UserNo,
									CREDIT_TYPE_NO: (int)CreditType,
									DRAWDOWN_NO: null,
									TAX_AMOUNT: taxAmount,
									TRAN_DATE: DateTime.Today);
							}
						}
						break;
					case StarsDB.Enums.Financial.CreditRefNo.AgentIncentive:
						// Incentive rows are read from IncentiveData. The amount cap applied while
						// editing keeps their sum within the agent's incentive due.
						foreach (DataGridViewRow dataRow in IncentiveData.Rows)
						{
							decimal amount = Convert.ToDecimal(dataRow.Cells["IncentiveAmountColumn"].Value);

							if (amount > 0)
							{
								var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

								// Tax share is pro-rated on the non-debited balance, with the
								// full-balance case taking the stored tax exactly. Rounding is to
								// currency with midpoint away from zero.
								var taxAmount = amount == row.NonDebitedBalance
									? row.NonDebitedTaxBalance
									: (row.NonDebitedTaxBalance * amount / row.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero);

								taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
									INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
									TOTAL_AMOUNT: amount,
									ADDED_BY: Globals.CurrentUser.UserNo,
									CREDIT_TYPE_NO: (int)CreditType,
									DRAWDOWN_NO: null,
									TAX_AMOUNT: taxAmount,
									TRAN_DATE: DateTime.Today);

								// The same short-circuit as the agent fee branch. One hit is
								// enough to raise the trust account warning after all credits are
								// recorded.
								if (!creditHasDD)
									creditHasDD = (bool)taPLISTINVOICEDETAILSBYENROL.P_IS_DD_IND_INCLUDE_COMMISSION(row.INVOICE_DETAIL_NO);
							}
						}
						break;
					case StarsDB.Enums.Financial.CreditRefNo.WriteOff:
						foreach (DataGridViewRow dataRow in WriteoffData.Rows)
						{
							// The tick column stores the strings "True" and "False".
							// Convert.ToBoolean reads both, and it turns a null cell into false,
							// so an untouched row is not written off.
							if (Convert.ToBoolean(dataRow.Cells["WriteOffColumn"].Value))
							{
								var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

								// A write-off always credits the whole non-debited balance
								// together with its stored tax, so no pro-rating or rounding takes
								// place.
								taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
									INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
									TOTAL_AMOUNT: row.NonDebitedBalance,
									ADDED_BY: Globals.CurrentUser.UserNo,
									CREDIT_TYPE_NO: (int)CreditType,
									DRAWDOWN_NO: null,
									TAX_AMOUNT: row.NonDebitedTaxBalance,
									TRAN_DATE: DateTime.Today);
							}
						}
						break;
					case StarsDB.Enums.Financial.CreditRefNo.Cancelled:
						foreach (DataGridViewRow dataRow in CancelData.Rows)
						{
                            // As in the other amount grids, an empty cell converts to 0 and the
                            // row is skipped.
                            decimal amount = Convert.ToDecimal(dataRow.Cells["CancelAmountColumn"].Value);

                            if (amount > 0)
                            {
                                var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

                                // Tax share is pro-rated on the non-debited balance and rounded
                                // with midpoint to even. A full cancel takes the stored tax so
                                // that nothing is left over.
                                var taxAmount = amount == row.NonDebitedBalance
                                    ? row.NonDebitedTaxBalance
                                    : (row.NonDebitedTaxBalance * amount / row.NonDebitedBalance).CurrencyRound(MidpointRounding.ToEven);

                                taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
                                    INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
                                    TOTAL_AMOUNT: amount,
                                    ADDED_BY: Globals.CurrentUser.UserNo,
                                    CREDIT_TYPE_NO: (int)CreditType,
                                    DRAWDOWN_NO: null,
                                    TAX_AMOUNT: taxAmount,
                                    TRAN_DATE: DateTime.Today);
                            }
						}
						break;
					case StarsDB.Enums.Financial.CreditRefNo.Discount:
						foreach (DataGridViewRow dataRow in DiscountData.Rows)
						{
							// The amount here is whatever the discount handlers left in the cell,
							// whether it was typed directly or derived from a percentage.
							decimal amount = Convert.ToDecimal(dataRow.Cells["DiscountAmountColumn"].Value);

							if (amount > 0)
							{
								var row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)dataRow.DataBoundItem).Row;

								// Discount tax is pro-rated on the non-debited balance and rounded
								// with midpoint to even. A discount equal to the whole balance
								// takes the stored tax exactly.
								var taxAmount = amount == row.NonDebitedBalance
									? row.NonDebitedTaxBalance
									: (row.NonDebitedTaxBalance * amount / row.NonDebitedBalance).CurrencyRound(MidpointRounding.ToEven);

								taPLISTINVOICEDETAILSBYENROL.P_INSERT_CREDIT(
									INVOICE_DETAIL_NO: row.INVOICE_DETAIL_NO,
									TOTAL_AMOUNT: amount,
									ADDED_BY: Globals.CurrentUser.UserNo,
									CREDIT_TYPE_NO: (int)CreditType,
									DRAWDOWN_NO: null,
									TAX_AMOUNT: taxAmount,
									TRAN_DATE: DateTime.Today);
							}
						}
						break;
				}
			}

			// The warning is shown only after every credit has been inserted, so the user is told
			// once per finish rather than once per row.
			if (creditHasDD)
			{
				// The form is passed as owner, so the warning opens over the wizard and blocks it
				// until the user dismisses it.
				MessageBox.Show(this, "This credit includes fees covered by the drawdown policy which are set to include commission. " +
									"Be sure the correct amounts are present in the trust account.",
									"Drawdowns", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Rows that will be written off are shown in blue on the confirmation page. The Reset
		/// methods restore the grid's default colour when going back.
		/// </summary>
		private void ColorWriteoffBlue()
		{
			foreach (DataGridViewRow dataRow in WriteoffData.Rows)
			{
				if (Convert.ToBoolean(dataRow.Cells["WriteOffColumn"].Value))
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Every row gets the grid's own default fore colour, whether or not it was blue. This
		/// undoes ColorWriteoffBlue in full.
		/// </summary>
		private void ColorWriteoffReset()
		{
			foreach (DataGridViewRow dataRow in WriteoffData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = WriteoffData.DefaultCellStyle.ForeColor;
			}
		}

		/// <summary>
		/// A row turns blue when its amount converts to more than zero. Null cells convert to 0 and
		/// stay uncoloured.
		/// </summary>
		private void ColorCancelBlue()
		{
			foreach (DataGridViewRow dataRow in CancelData.Rows)
			{
				if (Convert.ToDecimal(dataRow.Cells["CancelAmountColumn"].Value) > 0)
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Rows go back to CancelData's default fore colour, which clears any blue set on the
		/// confirmation page.
		/// </summary>
		private void ColorCancelReset()
		{
			foreach (DataGridViewRow dataRow in CancelData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = CancelData.DefaultCellStyle.ForeColor;
			}
		}

		/// <summary>
		/// Discount rows are marked when the Discount amount is above zero. A percent alone does
		/// not mark a row, but entering a percent always writes an amount.
		/// </summary>
		private void ColorDiscountBlue()
		{
			foreach (DataGridViewRow dataRow in DiscountData.Rows)
			{
				if (Convert.ToDecimal(dataRow.Cells["DiscountAmountColumn"].Value) > 0)
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Puts every discount row back to the grid's default colour before editing resumes.
		/// </summary>
		private void ColorDiscountReset()
		{
			foreach (DataGridViewRow dataRow in DiscountData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = DiscountData.DefaultCellStyle.ForeColor;
			}
		}

		/// <summary>
		/// Shared by bank charge and currency fluctuation, because both confirm on CreditData.
		/// </summary>
		private void ColorCreditBlue()
		{
			foreach (DataGridViewRow dataRow in CreditData.Rows)
			{
				if (Convert.ToDecimal(dataRow.Cells["CreditAmountColumn"].Value) > 0)
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Clears the confirmation colouring on CreditData for either credit type that uses it.
		/// </summary>
		private void ColorCreditReset()
		{
			foreach (DataGridViewRow dataRow in CreditData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = CreditData.DefaultCellStyle.ForeColor;
			}
		}

		/// <summary>
		/// Marks the incentive rows that will be credited, meaning rows whose capped amount is
		/// above zero.
		/// </summary>
		private void ColorIncentiveBlue()
		{
			foreach (DataGridViewRow dataRow in IncentiveData.Rows)
			{
				if (Convert.ToDecimal(dataRow.Cells["IncentiveAmountColumn"].Value) > 0)
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Restores IncentiveData's default colour on every row when going back from confirmation.
		/// </summary>
		private void ColorIncentiveReset()
		{
			foreach (DataGridViewRow dataRow in IncentiveData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = IncentiveData.DefaultCellStyle.ForeColor;
			}
		}

		/// <summary>
		/// Marks agent fee rows with a positive amount. This is the same test OnFinished uses to
		/// decide which agent rows are inserted.
		/// </summary>
		private void ColorAgentBlue()
		{
			foreach (DataGridViewRow dataRow in AgentData.Rows)
			{
				if (Convert.ToDecimal(dataRow.Cells["AgentAmountColumn"].Value) > 0)
					dataRow.DefaultCellStyle.ForeColor = Color.Blue;
			}
		}

		/// <summary>
		/// Resets all agent grid rows to the grid's default colour.
		/// </summary>
		private void ColorAgentReset()
		{
			foreach (DataGridViewRow dataRow in AgentData.Rows)
			{
				dataRow.DefaultCellStyle.ForeColor = AgentData.DefaultCellStyle.ForeColor;
			}
		}
		
		/// <summary>
		/// DiscountData_CellBeginEdit stores the cell's value here, and DiscountData_CellEndEdit
		/// compares against it.
		/// </summary>
		object DiscountDataOldValue;

		/// <summary>
		/// Runs when a discount cell leaves edit mode. A percentage becomes an amount taken from
		/// the row's BALANCE, and a typed amount is clamped to BALANCE and clears the percentage.
		/// Both paths rebuild the totals and set Next from the new total. Writing cells from code
		/// does not raise CellEndEdit, so the writes below do not re-enter this method.
		/// </summary>
		private void DiscountData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// The == here compares object references. The early return fires only when the cell
			// still holds the very object captured in CellBeginEdit, for example when the edit
			// changed nothing.
			if (DiscountData[e.ColumnIndex, e.RowIndex].Value != null &&
				DiscountData[e.ColumnIndex, e.RowIndex].Value == DiscountDataOldValue)
				return;
			
			// The row's BALANCE is read from the bound typed row. Both the percent conversion and
			// the amount clamp use it.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)DiscountData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			int newInt;
			decimal newDecimal;
			
			switch (DiscountData.Columns[e.ColumnIndex].Name)
			{
				case "DiscountPercentageColumn":
					// The percent column accepts non-negative integers of up to three characters,
					// so values from 0 to 999 arrive here before the clamp.
					if (DiscountData[e.ColumnIndex, e.RowIndex].Value != null &&
						int.TryParse(DiscountData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newInt))
					{
						// Percentages above 100 are clamped to 100 and written back, so the
						// discount never exceeds the balance. For example, a balance of 200 at 15
						// % gives a discount of 30.
						if (newInt > 100)
						{
							newInt = 100;
							DiscountData[e.ColumnIndex, e.RowIndex].Value = newInt;
						}

						// The amount is derived from the row's BALANCE, not from its non-debited
						// balance.
						balance *= ((decimal)newInt / 100);
						// A percentage that yields a fractional cent is stored unrounded. For
						// example, 15 % of 33.33 gives 4.9995, and the cell's currency format only
						// rounds the displayed value.
						DiscountData.Rows[e.RowIndex].Cells["DiscountAmountColumn"].Value = balance;

						// Returns the grid's summed discount and also refreshes the total and tax
						// boxes.
						var totalAmount = RecalculateDiscountTotals();
						// Next is enabled only while the grid total is above zero.
						EnabledButtons = WizardButtons.Back | (totalAmount > 0 ? WizardButtons.Next : 0);
					}
					break;
				case "DiscountAmountColumn":
					// An amount that is null or does not parse skips the clamp. The percentage is
					// cleared and the totals rebuilt all the same.
					if (DiscountData[e.ColumnIndex, e.RowIndex].Value != null &&
						decimal.TryParse(DiscountData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newDecimal))
					{
						// A typed discount larger than the balance is clamped to the balance.
						if (newDecimal > balance)
						{
							newDecimal = balance;
							DiscountData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}
					}

					// Typing an amount clears the percentage, so the two columns never disagree.
					DiscountData["DiscountPercentageColumn", e.RowIndex].Value = null;

					var total = RecalculateDiscountTotals();
					// Next is added only for a positive total. At zero, only Back remains.
					EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		private void DiscountData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Records the value before editing so CellEndEdit can tell whether anything changed.
			DiscountDataOldValue = DiscountData[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>
		/// Shows the discount amount in the current culture's currency format. Setting
		/// FormattingApplied stops the grid from formatting it again, and null values are left for
		/// the column's null display.
		/// </summary>
		private void DiscountData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var columnName = DiscountData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "DiscountAmountColumn":
					if (e.Value == null)
						break;
					e.Value = String.Format("{0:c}", Convert.ToDecimal(e.Value));
					e.FormattingApplied = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The tick is committed straight away so that CellValueChanged fires on click instead of
		/// waiting for the cell to lose focus.
		/// </summary>
		private void WriteoffData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (WriteoffData.IsCurrentCellDirty
				&& WriteoffData.CurrentCell.OwningColumn.Name == "WriteOffColumn")
				WriteoffData.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Each tick or untick commits at once and lands here. The whole write-off total is rebuilt
		/// from the grid rather than adjusted by the one row.
		/// </summary>
		private void WriteoffData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// A row index of -1 is the header row, which holds no data.
			if (e.RowIndex == -1)
				return;

			var columnName = WriteoffData.Columns[e.ColumnIndex].Name;

			switch (columnName)
			{
				case "WriteOffColumn":
					// Returns the sum of the ticked rows' non-debited balances. Next is enabled
					// only if that sum is above zero.
					var total = RecalculateWriteoffTotals();
					EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		/// <summary>
		/// Commits the three-state cancel box as soon as it is clicked, so
		/// CancelData_CellValueChanged runs on the click itself.
		/// </summary>
		private void CancelData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (CancelData.IsCurrentCellDirty
				&& CancelData.CurrentCell.OwningColumn.Name == "CancelCancelColumn")
				CancelData.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Raised by CancelData_CellEndEdit just before it writes 2 into the box. It is lowered
		/// again by the nested CellValueChanged call that consumes it.
		/// </summary>
		private bool CancelManuallySetToIndeterminate = false;

		/// <summary>
		/// Keeps the amount cell in step with the cancel box. A tick copies the row's BALANCE into
		/// the amount, an untick writes 0, and a 2 that was not flagged in advance is undone. The
		/// amount writes below raise CellValueChanged for the amount column, which matches no case
		/// here.
		/// </summary>
		private void CancelData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
				return;

			// BALANCE is what ticking copies into the amount, even though the cancel grid's
			// Remaining column shows NonDebitedBalance.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)CancelData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			int newInt;
			string columnName = CancelData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CancelCancelColumn":
					newInt = Convert.ToInt32(CancelData[e.ColumnIndex, e.RowIndex].Value);
					// The three-state box stores 0, 1 or 2 (FalseValue, TrueValue,
					// IndeterminateValue set in the designer). A value of 2 arrives either from
					// code marking a partial amount or from the user clicking through the third
					// state.
					if (newInt == 2)
					{
						//Converting to indeterminate state
						if (CancelManuallySetToIndeterminate)
						{
							CancelManuallySetToIndeterminate = false;
						}
						else
						{
							// Writing 0 re-enters this handler with newInt 0. That nested call
							// zeroes the amount and refreshes the totals. Turning off ThreeState
							// on this cell means later clicks toggle only between 0 and 1.
							CancelData[e.ColumnIndex, e.RowIndex].Value = 0;
							((DataGridViewCheckBoxCell)CancelData.CurrentCell).ThreeState = false;
						}
					}
					else
					{
						if (newInt == 1)
						{
							CancelData["CancelAmountColumn", e.RowIndex].Value = balance;
						}
						else
						{
							// Unticking sets the amount to zero. Ticking sets it to the full
							// BALANCE.
							CancelData["CancelAmountColumn", e.RowIndex].Value = 0;
						}
						
						RecalculateCancelTotals();

						// The returned total decides whether Next is offered.
						var total = RecalculateCancelTotals();
						EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					}
					break;
			}
		}

		/// <summary>
		/// Shows the cancel amount in the culture's currency format. Null cells are left alone.
		/// </summary>
		private void CancelData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var columnName = CancelData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CancelAmountColumn":
					if (e.Value == null)
						break;
					e.Value = String.Format("{0:c}", Convert.ToDecimal(e.Value));
					e.FormattingApplied = true;
					break;
				default:
					break;
			}
		}

		object CancelDataOldValue;

		/// <summary>
		/// Runs after an amount is typed into the cancel grid. The amount is clamped to BALANCE,
		/// then the box is set to match: 1 at the full balance, 0 at zero, and 2 for anything in
		/// between. For example, with a balance of 80, typing 100 gives 80 and a ticked box, while
		/// typing 30 keeps 30 and a partial box. Each box write re-enters
		/// CancelData_CellValueChanged, and writing 1 there copies BALANCE back into the amount.
		/// </summary>
		private void CancelData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (CancelData[e.ColumnIndex, e.RowIndex].Value != null &&
				CancelData[e.ColumnIndex, e.RowIndex].Value == CancelDataOldValue)
				return;

			// The clamp and the tick test both use the row's BALANCE.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)CancelData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			decimal newDecimal;
			var columnName = CancelData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CancelAmountColumn":
					if (CancelData[e.ColumnIndex, e.RowIndex].Value != null &&
						decimal.TryParse(CancelData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newDecimal))
					{
						// Ensure credit amount does not exceed remaining balance
						if (newDecimal > balance)
						{
							newDecimal = balance;
							CancelData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}

						// Set checkedness accordingly
						if (newDecimal == balance) // Entered amount maxes out balance, set to checked
						{
							CancelData["CancelCancelColumn", e.RowIndex].Value = 1;
						}
						else if (newDecimal == 0) // No amount set, set to not checked
						{
							CancelData["CancelCancelColumn", e.RowIndex].Value = 0;
						}
						else // Partial amount set, set to indeterminate
						{
							// The flag is raised before writing 2 because the write fires
							// CellValueChanged synchronously. Without the flag, that handler would
							// treat the 2 as a user click and clear the partial amount.
							CancelManuallySetToIndeterminate = true;
							CancelData["CancelCancelColumn", e.RowIndex].Value = 2;
						}
					}
					else
					{
						// Ensure checkbox is also blank
						if (CancelData[e.ColumnIndex, e.RowIndex].Value == null)
						{
							CancelData["CancelCancelColumn", e.RowIndex].Value = 0;
						}
					}

					// The totals and Next are refreshed after every amount edit, including ones
					// that left the box unchanged.
					var total = RecalculateCancelTotals();
					EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		private void CancelData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			CancelDataOldValue = CancelData[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>
		/// Commits the credit tick box on click, so CreditData_CellValueChanged updates the amount
		/// straight away.
		/// </summary>
		private void CreditData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (CreditData.IsCurrentCellDirty
				&& CreditData.CurrentCell.OwningColumn.Name == "CreditCreditColumn")
				CreditData.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Tells CreditData_CellValueChanged that the 2 about to arrive was written by
		/// CreditData_CellEndEdit and not clicked by the user.
		/// </summary>
		private bool CreditManuallySetToIndeterminate = false;

		/// <summary>
		/// Mirrors the cancel grid's box handling for bank charge and currency credits. Ticking
		/// copies the row's BALANCE into the amount, unticking writes 0, and an unflagged 2 is
		/// reset to 0. The reset re-enters this handler and zeroes the amount.
		/// </summary>
		private void CreditData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
				return;

			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)CreditData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			int newInt;
			string columnName = CreditData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CreditCreditColumn":
					newInt = Convert.ToInt32(CreditData[e.ColumnIndex, e.RowIndex].Value);
					if (newInt == 2)
					{
						//Converting to indeterminate state
						if (CreditManuallySetToIndeterminate)
						{
							CreditManuallySetToIndeterminate = false;
						}
						else
						{
							// The write of 0 re-enters this handler, and that call clears the
							// amount and recomputes the credit totals. After that the cell is no
							// longer three-state.
							CreditData[e.ColumnIndex, e.RowIndex].Value = 0;
							((DataGridViewCheckBoxCell)CreditData.CurrentCell).ThreeState = false;
						}
					}
					else
					{
						if (newInt == 1)
						{
							CreditData["CreditAmountColumn", e.RowIndex].Value = balance;
						}
						else
						{
							CreditData["CreditAmountColumn", e.RowIndex].Value = 0;
						}

						// The credit total is rebuilt from the whole grid after each box change.
						// Next is offered only while it is above zero.
						var total = RecalculateCreditTotals();
						EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					}
					break;
			}
		}

		/// <summary>
		/// Formats non-null credit amounts as currency for display. The stored cell value stays a
		/// number.
		/// </summary>
		private void CreditData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var columnName = CreditData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CreditAmountColumn":
					if (e.Value == null)
						break;
					e.Value = String.Format("{0:c}", Convert.ToDecimal(e.Value));
					e.FormattingApplied = true;
					break;
				default:
					break;
			}
		}

		object CreditDataOldValue;

		/// <summary>
		/// Clamps a typed credit amount to the row's BALANCE and sets the tick box to 1, 0 or 2 to
		/// match. Then it refreshes the totals and Next. For example, with a balance of 50, typing
		/// 20 leaves 20 and marks the box partial.
		/// </summary>
		private void CreditData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (CreditData[e.ColumnIndex, e.RowIndex].Value != null &&
				CreditData[e.ColumnIndex, e.RowIndex].Value == CreditDataOldValue)
				return;

			// The balance used for both the clamp and the full-credit test is BALANCE, not
			// NonDebitedBalance.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)CreditData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			decimal newDecimal;
			var columnName = CreditData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "CreditAmountColumn":
					if (CreditData[e.ColumnIndex, e.RowIndex].Value != null &&
						decimal.TryParse(CreditData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newDecimal))
					{
						// Ensure credit amount does not exceed remaining balance
						if (newDecimal > balance)
						{
							newDecimal = balance;
							CreditData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}

						// Set checkedness accordingly
						if (newDecimal == balance) // Entered amount maxes out balance, set to checked
						{
							CreditData["CreditCreditColumn", e.RowIndex].Value = 1;
						}
						else if (newDecimal == 0) // No amount set, set to not checked
						{
							CreditData["CreditCreditColumn", e.RowIndex].Value = 0;
						}
						else // Partial amount set, set to indeterminate
						{
							// Set before writing 2 so that CreditData_CellValueChanged keeps the
							// indeterminate state instead of resetting it to unchecked.
							CreditManuallySetToIndeterminate = true;
							CreditData["CreditCreditColumn", e.RowIndex].Value = 2;
						}
					}
					else
					{
						// Ensure checkbox is also blank
						if (CreditData[e.ColumnIndex, e.RowIndex].Value == null)
						{
							CreditData["CreditCreditColumn", e.RowIndex].Value = 0;
						}
					}

					var total = RecalculateCreditTotals();
					EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		private void CreditData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			CreditDataOldValue = CreditData[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>
		/// Holds the agent grid's pre-edit value for the reference comparison in
		/// AgentData_CellEndEdit.
		/// </summary>
		object AgentDataOldValue;
		
		/// <summary>
		/// Agent fee version of the amount handler. A typed amount is capped at the row's BALANCE,
		/// the Credit box shows whether that is the full, zero or a partial amount, and the agent
		/// totals and Next are recomputed. For example, with a balance of 120, typing 120 ticks the
		/// box and typing 45 marks it partial.
		/// </summary>
		private void AgentData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (AgentData[e.ColumnIndex, e.RowIndex].Value != null &&
				AgentData[e.ColumnIndex, e.RowIndex].Value == AgentDataOldValue)
				return;

			// The agent row's BALANCE is the upper limit for the typed amount and the value that
			// counts as full.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)AgentData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			decimal newDecimal;
			var columnName = AgentData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "AgentAmountColumn":
					if (AgentData[e.ColumnIndex, e.RowIndex].Value != null &&
						decimal.TryParse(AgentData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newDecimal))
					{
						// Ensure credit amount does not exceed remaining balance
						if (newDecimal > balance)
						{
							newDecimal = balance;
							AgentData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}

						// Set checkedness accordingly
						if (newDecimal == balance) // Entered amount maxes out balance, set to checked
						{
							AgentData["AgentCreditColumn", e.RowIndex].Value = 1;
						}
						else if (newDecimal == 0) // No amount set, set to not checked
						{
							AgentData["AgentCreditColumn", e.RowIndex].Value = 0;
						}
						else // Partial amount set, set to indeterminate
						{
							// Set before writing 2 so that AgentData_CellValueChanged keeps the
							// indeterminate state instead of resetting it to unchecked.
							AgentManuallySetToIndeterminate = true;
							AgentData["AgentCreditColumn", e.RowIndex].Value = 2;
						}
					}
					else
					{
						// Ensure checkbox is also blank
						if (AgentData[e.ColumnIndex, e.RowIndex].Value == null)
						{
							AgentData["AgentCreditColumn", e.RowIndex].Value = 0;
						}
					}

					// Whatever the box ended as, the agent total comes from summing the whole
					// amount column.
					var total = RecalculateAgentTotals();
					EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		/// <summary>
		/// Stores the pre-edit value of an agent grid cell.
		/// </summary>
		private void AgentData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			AgentDataOldValue = AgentData[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>
		/// Commits the agent Credit box on click, so the handler below can fill in or clear the
		/// amount at once.
		/// </summary>
		private void AgentData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (AgentData.IsCurrentCellDirty
				&& AgentData.CurrentCell.OwningColumn.Name == "AgentCreditColumn")
				AgentData.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Raised just before AgentData_CellEndEdit writes 2, and cleared by the CellValueChanged
		/// call that this write triggers.
		/// </summary>
		private bool AgentManuallySetToIndeterminate = false;

		/// <summary>
		/// Keeps the agent amount in step with the Credit box. Ticking fills in BALANCE and
		/// unticking writes 0, then the totals are recomputed. A 2 that was not flagged is treated
		/// as a click past ticked and reset to 0.
		/// </summary>
		private void AgentData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
				return;

			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)AgentData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			int newInt;
			string columnName = AgentData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "AgentCreditColumn":
					newInt = Convert.ToInt32(AgentData[e.ColumnIndex, e.RowIndex].Value);
					if (newInt == 2)
					{
						//Converting to indeterminate state
						if (AgentManuallySetToIndeterminate)
						{
							AgentManuallySetToIndeterminate = false;
						}
						else
						{
							// Resetting to 0 re-enters this handler, which zeroes the agent
							// amount. The cell is then limited to two states.
							AgentData[e.ColumnIndex, e.RowIndex].Value = 0;
							((DataGridViewCheckBoxCell)AgentData.CurrentCell).ThreeState = false;
						}
					}
					else
					{
						if (newInt == 1)
						{
							AgentData["AgentAmountColumn", e.RowIndex].Value = balance;
						}
						else
						{
							AgentData["AgentAmountColumn", e.RowIndex].Value = 0;
						}

						var total = RecalculateAgentTotals();
						EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					}
					break;
			}
		}

		/// <summary>
		/// Shows the agent amount in currency format. FormattingApplied stops the grid from
		/// applying the column's own format a second time.
		/// </summary>
		private void AgentData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var columnName = AgentData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "AgentAmountColumn":
					if (e.Value == null)
						break;
					e.Value = String.Format("{0:c}", Convert.ToDecimal(e.Value));
					e.FormattingApplied = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Commits the incentive Credit box immediately, so allocation against the agent's balance
		/// happens on the click.
		/// </summary>
		private void IncentiveData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (IncentiveData.IsCurrentCellDirty
				&& IncentiveData.CurrentCell.OwningColumn.Name == "IncentiveCreditColumn")
				IncentiveData.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Raised before either incentive handler writes 2 into the box, so the nested
		/// CellValueChanged call keeps the partial state.
		/// </summary>
		private bool IncentiveManuallySetToIndeterminate = false;

		/// <summary>
		/// Handles the incentive Credit box. Unlike the other grids, a tick is limited by the
		/// agent's unallocated balance as well as by the fee's BALANCE. After any tick or untick
		/// the running balance and its display are recomputed from the grid total.
		/// </summary>
		private void IncentiveData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
				return;

			// The fee's full BALANCE is compared against the agent's unallocated balance to decide
			// how much a tick can claim.
			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)IncentiveData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			int newInt;
			string columnName = IncentiveData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "IncentiveCreditColumn":
					newInt = Convert.ToInt32(IncentiveData[e.ColumnIndex, e.RowIndex].Value);
					if (newInt == 2)
					{
						//Converting to indeterminate state
						if (IncentiveManuallySetToIndeterminate)
						{
							IncentiveManuallySetToIndeterminate = false;
						}
						else
						{
							IncentiveData[e.ColumnIndex, e.RowIndex].Value = 0;
							((DataGridViewCheckBoxCell)IncentiveData.CurrentCell).ThreeState = false;
						}
					}
					else
					{
						if (newInt == 1)
						{
							// If the fee's full balance is more than the agent credit still
							// unallocated, the row gets only what is left plus whatever it already
							// held. For example, with 40 left, 25 already in the row and a balance
							// of 100, the row becomes 65 and the box shows as indeterminate rather
							// than ticked.
							if (balance > agentIncentiveBalance)
							{
								decimal oldValue = 0;
								if (IncentiveData["IncentiveAmountColumn", e.RowIndex].Value != null)
									decimal.TryParse(IncentiveData["IncentiveAmountColumn", e.RowIndex].Value.ToString(), out oldValue);

								var newValue = agentIncentiveBalance + oldValue;
								IncentiveData["IncentiveAmountColumn", e.RowIndex].Value = newValue;

								// When nothing is left to allocate and the row held nothing, the
								// tick is undone. This stops a row showing as checked while
								// carrying a zero amount.
								if (newValue == 0)
								{
									IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 0;
								}
								else
								{
									// The flag must be set before the value is written to 2.
									// Writing 2 re-enters this handler, and the flag tells that
									// nested call to keep the indeterminate state instead of
									// resetting it.
									IncentiveManuallySetToIndeterminate = true;
									IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 2;
								}
							}
							else
							{
								// The whole fee fits within what is left unallocated, so the
								// amount becomes BALANCE and the box stays ticked.
								IncentiveData["IncentiveAmountColumn", e.RowIndex].Value = balance;
							}							
						}
						else
						{
							// Unticking frees the row's amount. The recomputation below returns it
							// to agentIncentiveBalance.
							IncentiveData["IncentiveAmountColumn", e.RowIndex].Value = 0;
						}

						var total = RecalculateIncentiveTotals();
						// The running balance is always recomputed from the fixed due amount minus
						// the grid total. It is never adjusted by deltas, so repeated edits cannot
						// drift it away from the rows.
						agentIncentiveBalance = agentIncentiveDue - total;
						IncentiveBalance.Text = String.Format("{0:c}",agentIncentiveBalance);
                        EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					}
					break;
			}
		}

		/// <summary>
		/// Formats incentive amounts as currency. Nulls are left for the column's own null display.
		/// </summary>
		private void IncentiveData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var columnName = IncentiveData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "IncentiveAmountColumn":
					if (e.Value == null)
						break;
					e.Value = String.Format("{0:c}", Convert.ToDecimal(e.Value));
					e.FormattingApplied = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// IncentiveData_CellBeginEdit captures it. CellEndEdit uses it both for the early return
		/// and to free the cell's old amount when computing the cap.
		/// </summary>
		object IncentiveDataOldValue;

		/// <summary>
		/// Runs after an incentive amount is typed. It clamps the amount first to the fee's BALANCE
		/// and then to the unallocated balance plus the cell's old amount. It sets the box from the
		/// result and recomputes the running balance. For example, with a balance of 100, 30
		/// unallocated, an old value of 20 and 80 typed, the amount is capped at 50 and the box
		/// shows partial.
		/// </summary>
		private void IncentiveData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (IncentiveData[e.ColumnIndex, e.RowIndex].Value != null &&
				IncentiveData[e.ColumnIndex, e.RowIndex].Value == IncentiveDataOldValue)
				return;

			var balance = ((LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)IncentiveData.Rows[e.RowIndex].DataBoundItem).Row).BALANCE;
			decimal newDecimal;
			var columnName = IncentiveData.Columns[e.ColumnIndex].Name;
			switch (columnName)
			{
				case "IncentiveAmountColumn":
					if (IncentiveData[e.ColumnIndex, e.RowIndex].Value != null &&
						decimal.TryParse(IncentiveData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newDecimal))
					{
						// Ensure credit amount does not exceed remaining balance
						if (newDecimal > balance)
						{
							newDecimal = balance;
							IncentiveData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}

						// The cap for this cell is the unallocated balance plus the value the cell
						// held before the edit. That old value is freed when the cell is
						// overwritten. For example, with 30 left and an old value of 20, up to 50
						// may be entered.
						decimal potentialMax = agentIncentiveBalance;

						// IncentiveDataOldValue is captured in CellBeginEdit. If it is null (the
						// cell was never filled), nothing is added back to the cap.
						if (IncentiveDataOldValue != null)
						{
							decimal oldValue;
							// An old value that fails to parse leaves oldValue at 0, so nothing is
							// added back to the cap.
							decimal.TryParse(IncentiveDataOldValue.ToString(), out oldValue);
							potentialMax += oldValue;
						}

						if (newDecimal > potentialMax)
						{
							newDecimal = potentialMax;
							IncentiveData[e.ColumnIndex, e.RowIndex].Value = newDecimal;
						}

						// Set checkedness accordingly
						if (newDecimal == balance) // Entered amount maxes out balance, set to checked
						{
							IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 1;
						}
						else if (newDecimal == 0) // No amount set, set to not checked
						{
							IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 0;
						}
						else // Partial amount set, set to indeterminate
						{
							// Set before writing 2 so that IncentiveData_CellValueChanged keeps
							// the indeterminate state for this partial amount.
							IncentiveManuallySetToIndeterminate = true;
							IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 2;
						}
					}
					else
					{
						// Ensure checkbox is also blank
						if (IncentiveData[e.ColumnIndex, e.RowIndex].Value == null)
						{
							IncentiveData["IncentiveCreditColumn", e.RowIndex].Value = 0;
						}
					}

					// Sums the capped amounts. The result both sets Next and sets the new
					// unallocated balance.
					var total = RecalculateIncentiveTotals();
					// Recompute after every amount edit so that the cap used by the next edit in
					// any row sees the current allocation.
					agentIncentiveBalance = agentIncentiveDue - total;
					IncentiveBalance.Text = String.Format("{0:c}", agentIncentiveBalance);
				
                    EnabledButtons = WizardButtons.Back | (total > 0 ? WizardButtons.Next : 0);
					break;
			}
		}

		private void IncentiveData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Captures the value before editing. This lets CellEndEdit add the old amount back
			// into the cap it allows.
			IncentiveDataOldValue = IncentiveData[e.ColumnIndex, e.RowIndex].Value;
		}

		/// <summary>
		/// Rebuilds the cancel total and tax boxes from the grid. The total is the amount column's
		/// sum. Each row's tax is 0 for a zero amount, the stored tax for the full non-debited
		/// balance, and otherwise a pro-rated share rounded midpoint away from zero. For example,
		/// two rows each with a balance of 110 and tax of 10, carrying 55 and 110, give a total of
		/// 165 and tax of 5 + 10 = 15.
		/// </summary>
		private decimal RecalculateCancelTotals()
		{
			decimal totalCancel;
			// The helper writes the column's sum into totalCancel through the out parameter.
			DataGridViewAggregateExtensionMethods.SumColumn(CancelData, "CancelAmountColumn", out totalCancel);

			// The total comes from the grid's amount column. The tax is summed separately per row.
			CancelTotal.Text = totalCancel.ToString("c");

			// Convert.ToDecimal turns null amount cells into 0. The cancel filter keeps only rows
			// whose NonDebitedBalance is above zero, so the division in the pro-rating has a
			// non-zero divisor.
			var gst = CancelData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					amount = Convert.ToDecimal(a.row.Cells["CancelAmountColumn"].Value)
				})
				.Select(a => (a.amount == 0) ? 0
					: (a.amount == a.dataRow.NonDebitedBalance) ? a.dataRow.NonDebitedTaxBalance
					: ((a.dataRow.NonDebitedTaxBalance * a.amount) / a.dataRow.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero))
				.Sum();

			CancelGST.Text = gst.ToString("c");

			return totalCancel;
		}

		/// <summary>
		/// Rebuilds the Credit total and tax for both bank charge and currency fluctuation. It uses
		/// the same three per-row tax cases as the cancel totals, rounding midpoint away from zero,
		/// and returns the summed amount.
		/// </summary>
		private decimal RecalculateCreditTotals()
		{
			decimal totalCredit;
			DataGridViewAggregateExtensionMethods.SumColumn(CreditData, "CreditAmountColumn", out totalCredit);
			CreditTotal.Text = totalCredit.ToString("c");

			var gst = CreditData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					amount = Convert.ToDecimal(a.row.Cells["CreditAmountColumn"].Value)
				})
				.Select(a => (a.amount == 0) ? 0
					: (a.amount == a.dataRow.NonDebitedBalance) ? a.dataRow.NonDebitedTaxBalance
					: ((a.dataRow.NonDebitedTaxBalance * a.amount) / a.dataRow.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero))
				.Sum();

			CreditGST.Text = gst.ToString("c");
			return totalCredit;
		}

		/// <summary>
		/// Discount totals are computed the same way: the amount column sum, plus tax that is 0 for
		/// a zero amount, the stored tax for an amount equal to the full non-debited balance, and a
		/// rounded pro-rated share otherwise.
		/// </summary>
		private decimal RecalculateDiscountTotals()
		{
			decimal totalAmount;
			DataGridViewAggregateExtensionMethods.SumColumn(DiscountData, "DiscountAmountColumn", out totalAmount);
			DiscountTotal.Text = totalAmount.ToString("c");

			var gst = DiscountData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					amount = Convert.ToDecimal(a.row.Cells["DiscountAmountColumn"].Value)
				})
				.Select(a => (a.amount == 0) ? 0
					: (a.amount == a.dataRow.NonDebitedBalance) ? a.dataRow.NonDebitedTaxBalance
					: ((a.dataRow.NonDebitedTaxBalance * a.amount) / a.dataRow.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero))
				.Sum();

			DiscountGST.Text = gst.ToString("c");

			return totalAmount;
		}

		/// <summary>
		/// The write-off totals are the sums of the ticked rows' full non-debited balance and tax.
		/// </summary>
		private decimal RecalculateWriteoffTotals()
		{
			// The query is not materialised, so each Sum below walks the grid rows again. Both
			// walks read the same cell values.
			var calculation = WriteoffData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					writeOff = Convert.ToBoolean(a.row.Cells["WriteOffColumn"].Value)
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					a.writeOff,
					Amount = a.writeOff ? a.dataRow.NonDebitedBalance : 0,
					BalanceTax = a.writeOff ? a.dataRow.NonDebitedTaxBalance : 0
				});
			
			var totalAmount = calculation.Sum(r => r.Amount);
			var totalGst = calculation.Sum(r => r.BalanceTax);

			WriteoffTotal.Text = totalAmount.ToString("c");
			WriteoffGST.Text = totalGst.ToString("c");

			return totalAmount;
		}

		/// <summary>
		/// Rebuilds the incentive total and tax. The returned total is also subtracted from
		/// agentIncentiveDue by both incentive handlers to keep the unallocated balance current.
		/// </summary>
		private decimal RecalculateIncentiveTotals()
		{
			decimal totalAmount;
			DataGridViewAggregateExtensionMethods.SumColumn(IncentiveData, "IncentiveAmountColumn", out totalAmount);
			IncentiveTotal.Text = totalAmount.ToString("c");

			var gst = IncentiveData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					amount = Convert.ToDecimal(a.row.Cells["IncentiveAmountColumn"].Value)
				})
				.Select(a => (a.amount == 0) ? 0
					: (a.amount == a.dataRow.NonDebitedBalance) ? a.dataRow.NonDebitedTaxBalance
					: ((a.dataRow.NonDebitedTaxBalance * a.amount) / a.dataRow.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero))
				.Sum();

			IncentiveGST.Text = gst.ToString("c");

			return totalAmount;
		}

		/// <summary>
		/// Rebuilds the agent fee total and tax from AgentData. The returned sum is what enables
		/// Next on the agent page.
		/// </summary>
		private decimal RecalculateAgentTotals()
		{
			decimal totalAmount;
			DataGridViewAggregateExtensionMethods.SumColumn(AgentData, "AgentAmountColumn", out totalAmount);
			AgentTotal.Text = totalAmount.ToString("c");

			var gst = AgentData.Rows.Cast<DataGridViewRow>()
				.Select(row => new
				{
					row = row,
					dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row
				})
				.Select(a => new
				{
					a.row,
					a.dataRow,
					amount = Convert.ToDecimal(a.row.Cells["AgentAmountColumn"].Value)
				})
				.Select(a => (a.amount == 0) ? 0
					: (a.amount == a.dataRow.NonDebitedBalance) ? a.dataRow.NonDebitedTaxBalance
					: ((a.dataRow.NonDebitedTaxBalance * a.amount) / a.dataRow.NonDebitedBalance).CurrencyRound(MidpointRounding.AwayFromZero))
				.Sum();

			AgentGST.Text = gst.ToString("c");

			return totalAmount;
		}

		/// <summary>
		/// Designer container that owns the binding source. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container only when disposing is true, then hands off to the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds seven panels inside the base PagePanel. Page1 is visible and each page-2 panel
		/// starts hidden, with its large total panel hidden too. Every grid is bound to
		/// pLISTINVOICEDETAILSBYENROLBindingSource over languageEnrolDetail, and the seven links
		/// and the grid events are wired up. Column Name strings set here are the keys for the
		/// handlers' switch statements and Cells lookups. The three-state columns use the strings
		/// 0, 1 and 2. The step text set here is overwritten by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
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
			this.Page1 = new System.Windows.Forms.Panel();
			this.label27 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.IncentiveLink = new System.Windows.Forms.LinkLabel();
			this.CancelFeesLink = new System.Windows.Forms.LinkLabel();
			this.AgentLink = new System.Windows.Forms.LinkLabel();
			this.BankLink = new System.Windows.Forms.LinkLabel();
			this.CurrencyLink = new System.Windows.Forms.LinkLabel();
			this.WriteoffLink = new System.Windows.Forms.LinkLabel();
			this.DiscountLink = new System.Windows.Forms.LinkLabel();
			this.Page2Discount = new System.Windows.Forms.Panel();
			this.DiscountBigTotalPanel = new System.Windows.Forms.Panel();
			this.DiscountGST2 = new System.Windows.Forms.TextBox();
			this.DiscountTotal2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.DiscountSmallTotalPanel = new System.Windows.Forms.Panel();
			this.DiscountTotal = new System.Windows.Forms.TextBox();
			this.DiscountGST = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DiscountData = new System.Windows.Forms.DataGridView();
			this.pLISTINVOICEDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(this.components);
			this.languageEnrolDetail = new SelnoVel.Stars.DataSets.LanguageEnrolDetail();
			this.Page2Writeoff = new System.Windows.Forms.Panel();
			this.WriteoffSmallTotalPanel = new System.Windows.Forms.Panel();
			this.WriteoffTotal = new System.Windows.Forms.TextBox();
			this.WriteoffGST = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.WriteoffData = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WriteOffColumn = new FixedDataGridViewCheckBoxColumn();
			this.WriteoffBigTotalPanel = new System.Windows.Forms.Panel();
			this.WriteoffGST2 = new System.Windows.Forms.TextBox();
			this.WriteoffTotal2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.Page2Credit = new System.Windows.Forms.Panel();
			this.CreditSmallTotalPanel = new System.Windows.Forms.Panel();
			this.CreditTotal = new System.Windows.Forms.TextBox();
			this.CreditGST = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.CreditData = new System.Windows.Forms.DataGridView();
			this.CreditBigTotalPanel = new System.Windows.Forms.Panel();
			this.CreditGST2 = new System.Windows.Forms.TextBox();
			this.CreditTotal2 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.Page2Agent = new System.Windows.Forms.Panel();
			this.AgentBigTotalPanel = new System.Windows.Forms.Panel();
			this.AgentGST2 = new System.Windows.Forms.TextBox();
			this.AgentTotal2 = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.AgentSmallTotalPanel = new System.Windows.Forms.Panel();
			this.AgentTotal = new System.Windows.Forms.TextBox();
			this.AgentGST = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.AgentData = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AgentCreditColumn = new FixedDataGridViewCheckBoxColumn();
			this.AgentAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.Page2Cancel = new System.Windows.Forms.Panel();
			this.CancelSmallTotalPanel = new System.Windows.Forms.Panel();
			this.CancelTotal = new System.Windows.Forms.TextBox();
			this.CancelGST = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.CancelData = new System.Windows.Forms.DataGridView();
			this.CancelBigTotalPanel = new System.Windows.Forms.Panel();
			this.CancelGST2 = new System.Windows.Forms.TextBox();
			this.CancelTotal2 = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.Page2Incentive = new System.Windows.Forms.Panel();
			this.IncentiveBigTotalPanel = new System.Windows.Forms.Panel();
			this.IncentiveGST2 = new System.Windows.Forms.TextBox();
			this.IncentiveTotal2 = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.IncentiveDue = new System.Windows.Forms.TextBox();
			this.IncentiveBalance = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.IncentiveSmallTotalPanel = new System.Windows.Forms.Panel();
			this.IncentiveTotal = new System.Windows.Forms.TextBox();
			this.IncentiveGST = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.IncentiveData = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IncentiveCreditColumn = new FixedDataGridViewCheckBoxColumn();
			this.IncentiveAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CreditCreditColumn = new FixedDataGridViewCheckBoxColumn();
			this.CreditAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.iNVOICEDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fEENAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bALANCEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DiscountPercentageColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.DiscountAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CancelCancelColumn = new FixedDataGridViewCheckBoxColumn();
			this.CancelAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
			this.PagePanel.SuspendLayout();
			this.Page1.SuspendLayout();
			this.Page2Discount.SuspendLayout();
			this.DiscountBigTotalPanel.SuspendLayout();
			this.DiscountSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DiscountData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).BeginInit();
			this.Page2Writeoff.SuspendLayout();
			this.WriteoffSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WriteoffData)).BeginInit();
			this.WriteoffBigTotalPanel.SuspendLayout();
			this.Page2Credit.SuspendLayout();
			this.CreditSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CreditData)).BeginInit();
			this.CreditBigTotalPanel.SuspendLayout();
			this.Page2Agent.SuspendLayout();
			this.AgentBigTotalPanel.SuspendLayout();
			this.AgentSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AgentData)).BeginInit();
			this.Page2Cancel.SuspendLayout();
			this.CancelSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CancelData)).BeginInit();
			this.CancelBigTotalPanel.SuspendLayout();
			this.Page2Incentive.SuspendLayout();
			this.IncentiveBigTotalPanel.SuspendLayout();
			this.panel6.SuspendLayout();
			this.IncentiveSmallTotalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncentiveData)).BeginInit();
			this.SuspendLayout();
			// 
			// PagePanel
			// 
			this.PagePanel.Controls.Add(this.Page2Discount);
			this.PagePanel.Controls.Add(this.Page1);
			this.PagePanel.Controls.Add(this.Page2Cancel);
			this.PagePanel.Controls.Add(this.Page2Writeoff);
			this.PagePanel.Controls.Add(this.Page2Agent);
			this.PagePanel.Controls.Add(this.Page2Incentive);
			this.PagePanel.Controls.Add(this.Page2Credit);
			// 
			// Page1
			// 
			this.Page1.Controls.Add(this.label27);
			this.Page1.Controls.Add(this.label22);
			this.Page1.Controls.Add(this.label9);
			this.Page1.Controls.Add(this.label8);
			this.Page1.Controls.Add(this.label7);
			this.Page1.Controls.Add(this.label6);
			this.Page1.Controls.Add(this.label5);
			this.Page1.Controls.Add(this.IncentiveLink);
			this.Page1.Controls.Add(this.CancelFeesLink);
			this.Page1.Controls.Add(this.AgentLink);
			this.Page1.Controls.Add(this.BankLink);
			this.Page1.Controls.Add(this.CurrencyLink);
			this.Page1.Controls.Add(this.WriteoffLink);
			this.Page1.Controls.Add(this.DiscountLink);
			this.Page1.Location = new System.Drawing.Point(0, 0);
			this.Page1.Name = "Page1";
			this.Page1.Size = new System.Drawing.Size(445, 237);
			this.Page1.TabIndex = 0;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label27.Location = new System.Drawing.Point(147, 167);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(12, 15);
			this.label27.TabIndex = 2;
			this.label27.Text = "•";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label22.Location = new System.Drawing.Point(147, 195);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(12, 15);
			this.label22.TabIndex = 2;
			this.label22.Text = "•";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(147, 139);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(12, 15);
			this.label9.TabIndex = 2;
			this.label9.Text = "•";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(147, 111);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(12, 15);
			this.label8.TabIndex = 2;
			this.label8.Text = "•";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(147, 83);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(12, 15);
			this.label7.TabIndex = 2;
			this.label7.Text = "•";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(147, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(12, 15);
			this.label6.TabIndex = 2;
			this.label6.Text = "•";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(147, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(12, 15);
			this.label5.TabIndex = 2;
			this.label5.Text = "•";
			// 
			// IncentiveLink
			// 
			this.IncentiveLink.AutoSize = true;
			this.IncentiveLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.IncentiveLink.Location = new System.Drawing.Point(160, 167);
			this.IncentiveLink.Name = "IncentiveLink";
			this.IncentiveLink.Size = new System.Drawing.Size(124, 15);
			this.IncentiveLink.TabIndex = 1;
			this.IncentiveLink.TabStop = true;
			this.IncentiveLink.Text = "Agent Credit";
			this.IncentiveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// CancelFeesLink
			// 
			this.CancelFeesLink.AutoSize = true;
			this.CancelFeesLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CancelFeesLink.Location = new System.Drawing.Point(160, 195);
			this.CancelFeesLink.Name = "CancelFeesLink";
			this.CancelFeesLink.Size = new System.Drawing.Size(144, 15);
			this.CancelFeesLink.TabIndex = 1;
			this.CancelFeesLink.TabStop = true;
			this.CancelFeesLink.Text = "Cancel Outstanding Fees";
			this.CancelFeesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// AgentLink
			// 
			this.AgentLink.AutoSize = true;
			this.AgentLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AgentLink.Location = new System.Drawing.Point(160, 139);
			this.AgentLink.Name = "AgentLink";
			this.AgentLink.Size = new System.Drawing.Size(97, 15);
			this.AgentLink.TabIndex = 1;
			this.AgentLink.TabStop = true;
			this.AgentLink.Text = "Agent Fee Credit";
			this.AgentLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// BankLink
			// 
			this.BankLink.AutoSize = true;
			this.BankLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.BankLink.Location = new System.Drawing.Point(160, 111);
			this.BankLink.Name = "BankLink";
			this.BankLink.Size = new System.Drawing.Size(113, 15);
			this.BankLink.TabIndex = 1;
			this.BankLink.TabStop = true;
			this.BankLink.Text = "Bank Charge Credit";
			this.BankLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// CurrencyLink
			// 
			this.CurrencyLink.AutoSize = true;
			this.CurrencyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CurrencyLink.Location = new System.Drawing.Point(160, 83);
			this.CurrencyLink.Name = "CurrencyLink";
			this.CurrencyLink.Size = new System.Drawing.Size(153, 15);
			this.CurrencyLink.TabIndex = 1;
			this.CurrencyLink.TabStop = true;
			this.CurrencyLink.Text = "Currency Fluctuation Credit";
			this.CurrencyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// WriteoffLink
			// 
			this.WriteoffLink.AutoSize = true;
			this.WriteoffLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.WriteoffLink.Location = new System.Drawing.Point(160, 55);
			this.WriteoffLink.Name = "WriteoffLink";
			this.WriteoffLink.Size = new System.Drawing.Size(48, 15);
			this.WriteoffLink.TabIndex = 1;
			this.WriteoffLink.TabStop = true;
			this.WriteoffLink.Text = "Writeoff";
			this.WriteoffLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// DiscountLink
			// 
			this.DiscountLink.AutoSize = true;
			this.DiscountLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DiscountLink.Location = new System.Drawing.Point(160, 27);
			this.DiscountLink.Name = "DiscountLink";
			this.DiscountLink.Size = new System.Drawing.Size(55, 15);
			this.DiscountLink.TabIndex = 1;
			this.DiscountLink.TabStop = true;
			this.DiscountLink.Text = "Discount";
			this.DiscountLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Page1Link_LinkClicked);
			// 
			// Page2Discount
			// 
			this.Page2Discount.Controls.Add(this.DiscountBigTotalPanel);
			this.Page2Discount.Controls.Add(this.DiscountSmallTotalPanel);
			this.Page2Discount.Controls.Add(this.DiscountData);
			this.Page2Discount.Location = new System.Drawing.Point(0, 0);
			this.Page2Discount.Name = "Page2Discount";
			this.Page2Discount.Size = new System.Drawing.Size(444, 237);
			this.Page2Discount.TabIndex = 0;
			this.Page2Discount.Visible = false;
			// 
			// DiscountBigTotalPanel
			// 
			this.DiscountBigTotalPanel.Controls.Add(this.DiscountGST2);
			this.DiscountBigTotalPanel.Controls.Add(this.DiscountTotal2);
			this.DiscountBigTotalPanel.Controls.Add(this.label4);
			this.DiscountBigTotalPanel.Controls.Add(this.label3);
			this.DiscountBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.DiscountBigTotalPanel.Name = "DiscountBigTotalPanel";
			this.DiscountBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.DiscountBigTotalPanel.TabIndex = 4;
			this.DiscountBigTotalPanel.Visible = false;
			// 
			// DiscountGST2
			// 
			this.DiscountGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DiscountGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DiscountGST2.Location = new System.Drawing.Point(235, 40);
			this.DiscountGST2.Name = "DiscountGST2";
			this.DiscountGST2.ReadOnly = true;
			this.DiscountGST2.Size = new System.Drawing.Size(100, 19);
			this.DiscountGST2.TabIndex = 1;
			// 
			// DiscountTotal2
			// 
			this.DiscountTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.DiscountTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DiscountTotal2.Location = new System.Drawing.Point(235, 9);
			this.DiscountTotal2.Name = "DiscountTotal2";
			this.DiscountTotal2.ReadOnly = true;
			this.DiscountTotal2.Size = new System.Drawing.Size(100, 19);
			this.DiscountTotal2.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(134, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(95, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Tax Total:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(102, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Discount Total:";
			// 
			// DiscountSmallTotalPanel
			// 
			this.DiscountSmallTotalPanel.Controls.Add(this.DiscountTotal);
			this.DiscountSmallTotalPanel.Controls.Add(this.DiscountGST);
			this.DiscountSmallTotalPanel.Controls.Add(this.label1);
			this.DiscountSmallTotalPanel.Controls.Add(this.label2);
			this.DiscountSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.DiscountSmallTotalPanel.Name = "DiscountSmallTotalPanel";
			this.DiscountSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.DiscountSmallTotalPanel.TabIndex = 3;
			// 
			// DiscountTotal
			// 
			this.DiscountTotal.Location = new System.Drawing.Point(127, 3);
			this.DiscountTotal.Name = "DiscountTotal";
			this.DiscountTotal.ReadOnly = true;
			this.DiscountTotal.Size = new System.Drawing.Size(70, 20);
			this.DiscountTotal.TabIndex = 2;
			this.DiscountTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DiscountGST
			// 
			this.DiscountGST.Location = new System.Drawing.Point(127, 29);
			this.DiscountGST.Name = "DiscountGST";
			this.DiscountGST.ReadOnly = true;
			this.DiscountGST.Size = new System.Drawing.Size(70, 20);
			this.DiscountGST.TabIndex = 2;
			this.DiscountGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(42, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Discount Total:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(89, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Tax:";
			// 
			// DiscountData
			// 
			this.DiscountData.AllowUserToAddRows = false;
			this.DiscountData.AllowUserToDeleteRows = false;
			this.DiscountData.AllowUserToResizeColumns = false;
			this.DiscountData.AllowUserToResizeRows = false;
			this.DiscountData.AutoGenerateColumns = false;
			this.DiscountData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.DiscountData.ColumnHeadersHeight = 20;
			this.DiscountData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DiscountData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.iNVOICENODataGridViewTextBoxColumn,
			this.iNVOICEDATEDataGridViewTextBoxColumn,
			this.fEENAMEDataGridViewTextBoxColumn,
			this.bALANCEDataGridViewTextBoxColumn,
			this.DiscountPercentageColumn,
			this.DiscountAmountColumn});
			this.DiscountData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.DiscountData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.DiscountData.Location = new System.Drawing.Point(1, 13);
			this.DiscountData.MultiSelect = false;
			this.DiscountData.Name = "DiscountData";
			this.DiscountData.RowHeadersVisible = false;
			this.DiscountData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DiscountData.Size = new System.Drawing.Size(441, 150);
			this.DiscountData.TabIndex = 0;
			this.DiscountData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DiscountData_CellBeginEdit);
			this.DiscountData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DiscountData_CellFormatting);
			this.DiscountData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DiscountData_CellEndEdit);
			// 
			// pLISTINVOICEDETAILSBYENROLBindingSource
			// 
			this.pLISTINVOICEDETAILSBYENROLBindingSource.DataMember = "P_LIST_INVOICE_DETAILS_BY_ENROL";
			this.pLISTINVOICEDETAILSBYENROLBindingSource.DataSource = this.languageEnrolDetail;
			// 
			// languageEnrolDetail
			// 
			this.languageEnrolDetail.DataSetName = "LanguageEnrolDetail";
			this.languageEnrolDetail.EnforceConstraints = false;
			this.languageEnrolDetail.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// Page2Writeoff
			// 
			this.Page2Writeoff.Controls.Add(this.WriteoffSmallTotalPanel);
			this.Page2Writeoff.Controls.Add(this.WriteoffData);
			this.Page2Writeoff.Controls.Add(this.WriteoffBigTotalPanel);
			this.Page2Writeoff.Location = new System.Drawing.Point(1, 0);
			this.Page2Writeoff.Name = "Page2Writeoff";
			this.Page2Writeoff.Size = new System.Drawing.Size(444, 237);
			this.Page2Writeoff.TabIndex = 1;
			this.Page2Writeoff.Visible = false;
			// 
			// WriteoffSmallTotalPanel
			// 
			this.WriteoffSmallTotalPanel.Controls.Add(this.WriteoffTotal);
			this.WriteoffSmallTotalPanel.Controls.Add(this.WriteoffGST);
			this.WriteoffSmallTotalPanel.Controls.Add(this.label13);
			this.WriteoffSmallTotalPanel.Controls.Add(this.label14);
			this.WriteoffSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.WriteoffSmallTotalPanel.Name = "WriteoffSmallTotalPanel";
			this.WriteoffSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.WriteoffSmallTotalPanel.TabIndex = 3;
			// 
			// WriteoffTotal
			// 
			this.WriteoffTotal.Location = new System.Drawing.Point(127, 3);
			this.WriteoffTotal.Name = "WriteoffTotal";
			this.WriteoffTotal.ReadOnly = true;
			this.WriteoffTotal.Size = new System.Drawing.Size(70, 20);
			this.WriteoffTotal.TabIndex = 2;
			this.WriteoffTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// WriteoffGST
			// 
			this.WriteoffGST.Location = new System.Drawing.Point(127, 29);
			this.WriteoffGST.Name = "WriteoffGST";
			this.WriteoffGST.ReadOnly = true;
			this.WriteoffGST.Size = new System.Drawing.Size(70, 20);
			this.WriteoffGST.TabIndex = 2;
			this.WriteoffGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(47, 6);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(74, 13);
			this.label13.TabIndex = 1;
			this.label13.Text = "Writeoff Total:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(89, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "Tax:";
			// 
			// WriteoffData
			// 
			this.WriteoffData.AllowUserToAddRows = false;
			this.WriteoffData.AllowUserToDeleteRows = false;
			this.WriteoffData.AllowUserToResizeColumns = false;
			this.WriteoffData.AllowUserToResizeRows = false;
			this.WriteoffData.AutoGenerateColumns = false;
			this.WriteoffData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.WriteoffData.ColumnHeadersHeight = 20;
			this.WriteoffData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.WriteoffData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2,
			this.dataGridViewTextBoxColumn3,
			this.dataGridViewTextBoxColumn4,
			this.WriteOffColumn});
			this.WriteoffData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.WriteoffData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.WriteoffData.Location = new System.Drawing.Point(1, 13);
			this.WriteoffData.MultiSelect = false;
			this.WriteoffData.Name = "WriteoffData";
			this.WriteoffData.RowHeadersVisible = false;
			this.WriteoffData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.WriteoffData.Size = new System.Drawing.Size(441, 150);
			this.WriteoffData.TabIndex = 0;
			this.WriteoffData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.WriteoffData_CellValueChanged);
			this.WriteoffData.CurrentCellDirtyStateChanged += new System.EventHandler(this.WriteoffData_CurrentCellDirtyStateChanged);
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "INVOICE_NO";
			this.dataGridViewTextBoxColumn1.HeaderText = "Invoice No";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn1.Width = 73;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle1.Format = "d";
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewTextBoxColumn2.HeaderText = "Due Date";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn2.Width = 80;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "FEE_NAME";
			this.dataGridViewTextBoxColumn3.HeaderText = "Fee";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn3.Width = 145;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "NonDebitedBalance";
			dataGridViewCellStyle2.Format = "c";
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewTextBoxColumn4.HeaderText = "Remaining";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn4.Width = 80;
			// 
			// WriteOffColumn
			// 
			this.WriteOffColumn.FalseValue = "False";
			this.WriteOffColumn.HeaderText = "Write Off";
			this.WriteOffColumn.Name = "WriteOffColumn";
			this.WriteOffColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.WriteOffColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.WriteOffColumn.TrueValue = "True";
			this.WriteOffColumn.Width = 60;
			// 
			// WriteoffBigTotalPanel
			// 
			this.WriteoffBigTotalPanel.Controls.Add(this.WriteoffGST2);
			this.WriteoffBigTotalPanel.Controls.Add(this.WriteoffTotal2);
			this.WriteoffBigTotalPanel.Controls.Add(this.label11);
			this.WriteoffBigTotalPanel.Controls.Add(this.label12);
			this.WriteoffBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.WriteoffBigTotalPanel.Name = "WriteoffBigTotalPanel";
			this.WriteoffBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.WriteoffBigTotalPanel.TabIndex = 4;
			this.WriteoffBigTotalPanel.Visible = false;
			// 
			// WriteoffGST2
			// 
			this.WriteoffGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.WriteoffGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.WriteoffGST2.Location = new System.Drawing.Point(235, 40);
			this.WriteoffGST2.Name = "WriteoffGST2";
			this.WriteoffGST2.ReadOnly = true;
			this.WriteoffGST2.Size = new System.Drawing.Size(100, 19);
			this.WriteoffGST2.TabIndex = 1;
			// 
			// WriteoffTotal2
			// 
			this.WriteoffTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.WriteoffTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.WriteoffTotal2.Location = new System.Drawing.Point(235, 9);
			this.WriteoffTotal2.Name = "WriteoffTotal2";
			this.WriteoffTotal2.ReadOnly = true;
			this.WriteoffTotal2.Size = new System.Drawing.Size(100, 19);
			this.WriteoffTotal2.TabIndex = 1;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label11.Location = new System.Drawing.Point(134, 40);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(95, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Tax Total:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(105, 9);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(123, 20);
			this.label12.TabIndex = 0;
			this.label12.Text = "Writeoff Total:";
			// 
			// Page2Credit
			// 
			this.Page2Credit.Controls.Add(this.CreditSmallTotalPanel);
			this.Page2Credit.Controls.Add(this.CreditData);
			this.Page2Credit.Controls.Add(this.CreditBigTotalPanel);
			this.Page2Credit.Location = new System.Drawing.Point(0, 0);
			this.Page2Credit.Name = "Page2Credit";
			this.Page2Credit.Size = new System.Drawing.Size(444, 237);
			this.Page2Credit.TabIndex = 2;
			this.Page2Credit.Visible = false;
			// 
			// CreditSmallTotalPanel
			// 
			this.CreditSmallTotalPanel.Controls.Add(this.CreditTotal);
			this.CreditSmallTotalPanel.Controls.Add(this.CreditGST);
			this.CreditSmallTotalPanel.Controls.Add(this.label17);
			this.CreditSmallTotalPanel.Controls.Add(this.label18);
			this.CreditSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.CreditSmallTotalPanel.Name = "CreditSmallTotalPanel";
			this.CreditSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.CreditSmallTotalPanel.TabIndex = 3;
			// 
			// CreditTotal
			// 
			this.CreditTotal.Location = new System.Drawing.Point(127, 3);
			this.CreditTotal.Name = "CreditTotal";
			this.CreditTotal.ReadOnly = true;
			this.CreditTotal.Size = new System.Drawing.Size(70, 20);
			this.CreditTotal.TabIndex = 2;
			this.CreditTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// CreditGST
			// 
			this.CreditGST.Location = new System.Drawing.Point(127, 29);
			this.CreditGST.Name = "CreditGST";
			this.CreditGST.ReadOnly = true;
			this.CreditGST.Size = new System.Drawing.Size(70, 20);
			this.CreditGST.TabIndex = 2;
			this.CreditGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(57, 6);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(64, 13);
			this.label17.TabIndex = 1;
			this.label17.Text = "Credit Total:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(89, 32);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 13);
			this.label18.TabIndex = 1;
			this.label18.Text = "Tax:";
			// 
			// CreditData
			// 
			this.CreditData.AllowUserToAddRows = false;
			this.CreditData.AllowUserToDeleteRows = false;
			this.CreditData.AllowUserToResizeColumns = false;
			this.CreditData.AllowUserToResizeRows = false;
			this.CreditData.AutoGenerateColumns = false;
			this.CreditData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.CreditData.ColumnHeadersHeight = 20;
			this.CreditData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CreditData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn5,
			this.dataGridViewTextBoxColumn6,
			this.dataGridViewTextBoxColumn7,
			this.dataGridViewTextBoxColumn8,
			this.CreditCreditColumn,
			this.CreditAmountColumn});
			this.CreditData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.CreditData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.CreditData.Location = new System.Drawing.Point(1, 13);
			this.CreditData.MultiSelect = false;
			this.CreditData.Name = "CreditData";
			this.CreditData.RowHeadersVisible = false;
			this.CreditData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.CreditData.Size = new System.Drawing.Size(441, 150);
			this.CreditData.TabIndex = 0;
			this.CreditData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CreditData_CellValueChanged);
			this.CreditData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CreditData_CellFormatting);
			this.CreditData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CreditData_CellEndEdit);
			this.CreditData.CurrentCellDirtyStateChanged += new System.EventHandler(this.CreditData_CurrentCellDirtyStateChanged);
			// 
			// CreditBigTotalPanel
			// 
			this.CreditBigTotalPanel.Controls.Add(this.CreditGST2);
			this.CreditBigTotalPanel.Controls.Add(this.CreditTotal2);
			this.CreditBigTotalPanel.Controls.Add(this.label15);
			this.CreditBigTotalPanel.Controls.Add(this.label16);
			this.CreditBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.CreditBigTotalPanel.Name = "CreditBigTotalPanel";
			this.CreditBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.CreditBigTotalPanel.TabIndex = 4;
			this.CreditBigTotalPanel.Visible = false;
			// 
			// CreditGST2
			// 
			this.CreditGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CreditGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CreditGST2.Location = new System.Drawing.Point(235, 40);
			this.CreditGST2.Name = "CreditGST2";
			this.CreditGST2.ReadOnly = true;
			this.CreditGST2.Size = new System.Drawing.Size(100, 19);
			this.CreditGST2.TabIndex = 1;
			// 
			// CreditTotal2
			// 
			this.CreditTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CreditTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CreditTotal2.Location = new System.Drawing.Point(235, 9);
			this.CreditTotal2.Name = "CreditTotal2";
			this.CreditTotal2.ReadOnly = true;
			this.CreditTotal2.Size = new System.Drawing.Size(100, 19);
			this.CreditTotal2.TabIndex = 1;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label15.Location = new System.Drawing.Point(134, 40);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(95, 20);
			this.label15.TabIndex = 0;
			this.label15.Text = "Tax Total:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label16.Location = new System.Drawing.Point(122, 9);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(107, 20);
			this.label16.TabIndex = 0;
			this.label16.Text = "Credit Total:";
			// 
			// Page2Agent
			// 
			this.Page2Agent.Controls.Add(this.AgentBigTotalPanel);
			this.Page2Agent.Controls.Add(this.AgentSmallTotalPanel);
			this.Page2Agent.Controls.Add(this.AgentData);
			this.Page2Agent.Location = new System.Drawing.Point(0, 0);
			this.Page2Agent.Name = "Page2Agent";
			this.Page2Agent.Size = new System.Drawing.Size(444, 237);
			this.Page2Agent.TabIndex = 3;
			this.Page2Agent.Visible = false;
			// 
			// AgentBigTotalPanel
			// 
			this.AgentBigTotalPanel.Controls.Add(this.AgentGST2);
			this.AgentBigTotalPanel.Controls.Add(this.AgentTotal2);
			this.AgentBigTotalPanel.Controls.Add(this.label20);
			this.AgentBigTotalPanel.Controls.Add(this.label21);
			this.AgentBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.AgentBigTotalPanel.Name = "AgentBigTotalPanel";
			this.AgentBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.AgentBigTotalPanel.TabIndex = 4;
			this.AgentBigTotalPanel.Visible = false;
			// 
			// AgentGST2
			// 
			this.AgentGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.AgentGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AgentGST2.Location = new System.Drawing.Point(235, 40);
			this.AgentGST2.Name = "AgentGST2";
			this.AgentGST2.ReadOnly = true;
			this.AgentGST2.Size = new System.Drawing.Size(100, 19);
			this.AgentGST2.TabIndex = 1;
			// 
			// AgentTotal2
			// 
			this.AgentTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.AgentTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.AgentTotal2.Location = new System.Drawing.Point(235, 9);
			this.AgentTotal2.Name = "AgentTotal2";
			this.AgentTotal2.ReadOnly = true;
			this.AgentTotal2.Size = new System.Drawing.Size(100, 19);
			this.AgentTotal2.TabIndex = 1;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label20.Location = new System.Drawing.Point(134, 40);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(95, 20);
			this.label20.TabIndex = 0;
			this.label20.Text = "Tax Total:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label21.Location = new System.Drawing.Point(122, 9);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(107, 20);
			this.label21.TabIndex = 0;
			this.label21.Text = "Credit Total:";
			// 
			// AgentSmallTotalPanel
			// 
			this.AgentSmallTotalPanel.Controls.Add(this.AgentTotal);
			this.AgentSmallTotalPanel.Controls.Add(this.AgentGST);
			this.AgentSmallTotalPanel.Controls.Add(this.label10);
			this.AgentSmallTotalPanel.Controls.Add(this.label19);
			this.AgentSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.AgentSmallTotalPanel.Name = "AgentSmallTotalPanel";
			this.AgentSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.AgentSmallTotalPanel.TabIndex = 3;
			// 
			// AgentTotal
			// 
			this.AgentTotal.Location = new System.Drawing.Point(127, 3);
			this.AgentTotal.Name = "AgentTotal";
			this.AgentTotal.ReadOnly = true;
			this.AgentTotal.Size = new System.Drawing.Size(70, 20);
			this.AgentTotal.TabIndex = 2;
			this.AgentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AgentGST
			// 
			this.AgentGST.Location = new System.Drawing.Point(127, 29);
			this.AgentGST.Name = "AgentGST";
			this.AgentGST.ReadOnly = true;
			this.AgentGST.Size = new System.Drawing.Size(70, 20);
			this.AgentGST.TabIndex = 2;
			this.AgentGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(57, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "Credit Total:";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(89, 32);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(32, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "Tax:";
			// 
			// AgentData
			// 
			this.AgentData.AllowUserToAddRows = false;
			this.AgentData.AllowUserToDeleteRows = false;
			this.AgentData.AllowUserToResizeColumns = false;
			this.AgentData.AllowUserToResizeRows = false;
			this.AgentData.AutoGenerateColumns = false;
			this.AgentData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.AgentData.ColumnHeadersHeight = 20;
			this.AgentData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.AgentData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn9,
			this.dataGridViewTextBoxColumn10,
			this.dataGridViewTextBoxColumn11,
			this.dataGridViewTextBoxColumn12,
			this.AgentCreditColumn,
			this.AgentAmountColumn});
			this.AgentData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.AgentData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.AgentData.Location = new System.Drawing.Point(1, 13);
			this.AgentData.MultiSelect = false;
			this.AgentData.Name = "AgentData";
			this.AgentData.RowHeadersVisible = false;
			this.AgentData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.AgentData.Size = new System.Drawing.Size(441, 150);
			this.AgentData.TabIndex = 0;
			this.AgentData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.AgentData_CellValueChanged);
			this.AgentData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.AgentData_CellFormatting);
			this.AgentData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.AgentData_CellEndEdit);
			this.AgentData.CurrentCellDirtyStateChanged += new System.EventHandler(this.AgentData_CurrentCellDirtyStateChanged);
			// 
			// dataGridViewTextBoxColumn9
			// 
			this.dataGridViewTextBoxColumn9.DataPropertyName = "INVOICE_NO";
			this.dataGridViewTextBoxColumn9.HeaderText = "Invoice No";
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			this.dataGridViewTextBoxColumn9.ReadOnly = true;
			this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn9.Width = 63;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle3.Format = "d";
			this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewTextBoxColumn10.HeaderText = "Due Date";
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.ReadOnly = true;
			this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn10.Width = 73;
			// 
			// dataGridViewTextBoxColumn11
			// 
			this.dataGridViewTextBoxColumn11.DataPropertyName = "FEE_NAME";
			this.dataGridViewTextBoxColumn11.HeaderText = "Fee";
			this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			this.dataGridViewTextBoxColumn11.ReadOnly = true;
			this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn11.Width = 110;
			// 
			// dataGridViewTextBoxColumn12
			// 
			this.dataGridViewTextBoxColumn12.DataPropertyName = "BALANCE";
			dataGridViewCellStyle4.Format = "c";
			this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewTextBoxColumn12.HeaderText = "Due";
			this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
			this.dataGridViewTextBoxColumn12.ReadOnly = true;
			this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn12.Width = 63;
			// 
			// AgentCreditColumn
			// 
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle19.NullValue = "0";
			this.AgentCreditColumn.DefaultCellStyle = dataGridViewCellStyle19;
			this.AgentCreditColumn.FalseValue = "0";
			this.AgentCreditColumn.HeaderText = "Credit";
			this.AgentCreditColumn.IndeterminateValue = "2";
			this.AgentCreditColumn.Name = "AgentCreditColumn";
			this.AgentCreditColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.AgentCreditColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.AgentCreditColumn.ThreeState = true;
			this.AgentCreditColumn.TrueValue = "1";
			this.AgentCreditColumn.Width = 60;
			// 
			// AgentAmountColumn
			// 
			dataGridViewCellStyle18.Format = "c";
			this.AgentAmountColumn.DefaultCellStyle = dataGridViewCellStyle18;
			this.AgentAmountColumn.HeaderText = "Amount";
			this.AgentAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
			this.AgentAmountColumn.Name = "AgentAmountColumn";
			this.AgentAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.AgentAmountColumn.Width = 68;
			// 
			// Page2Cancel
			// 
			this.Page2Cancel.Controls.Add(this.CancelSmallTotalPanel);
			this.Page2Cancel.Controls.Add(this.CancelData);
			this.Page2Cancel.Controls.Add(this.CancelBigTotalPanel);
			this.Page2Cancel.Location = new System.Drawing.Point(0, 0);
			this.Page2Cancel.Name = "Page2Cancel";
			this.Page2Cancel.Size = new System.Drawing.Size(444, 237);
			this.Page2Cancel.TabIndex = 4;
			this.Page2Cancel.Visible = false;
			// 
			// CancelSmallTotalPanel
			// 
			this.CancelSmallTotalPanel.Controls.Add(this.CancelTotal);
			this.CancelSmallTotalPanel.Controls.Add(this.CancelGST);
			this.CancelSmallTotalPanel.Controls.Add(this.label23);
			this.CancelSmallTotalPanel.Controls.Add(this.label24);
			this.CancelSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.CancelSmallTotalPanel.Name = "CancelSmallTotalPanel";
			this.CancelSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.CancelSmallTotalPanel.TabIndex = 3;
			// 
			// CancelTotal
			// 
			this.CancelTotal.Location = new System.Drawing.Point(127, 3);
			this.CancelTotal.Name = "CancelTotal";
			this.CancelTotal.ReadOnly = true;
			this.CancelTotal.Size = new System.Drawing.Size(70, 20);
			this.CancelTotal.TabIndex = 2;
			this.CancelTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// CancelGST
			// 
			this.CancelGST.Location = new System.Drawing.Point(127, 29);
			this.CancelGST.Name = "CancelGST";
			this.CancelGST.ReadOnly = true;
			this.CancelGST.Size = new System.Drawing.Size(70, 20);
			this.CancelGST.TabIndex = 2;
			this.CancelGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(52, 6);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(70, 13);
			this.label23.TabIndex = 1;
			this.label23.Text = "Cancel Total:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(89, 32);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(32, 13);
			this.label24.TabIndex = 1;
			this.label24.Text = "Tax:";
			// 
			// CancelData
			// 
			this.CancelData.AllowUserToAddRows = false;
			this.CancelData.AllowUserToDeleteRows = false;
			this.CancelData.AllowUserToResizeColumns = false;
			this.CancelData.AllowUserToResizeRows = false;
			this.CancelData.AutoGenerateColumns = false;
			this.CancelData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.CancelData.ColumnHeadersHeight = 20;
			this.CancelData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CancelData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn13,
			this.dataGridViewTextBoxColumn14,
			this.dataGridViewTextBoxColumn15,
			this.dataGridViewTextBoxColumn16,
			this.CancelCancelColumn,
			this.CancelAmountColumn});
			this.CancelData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.CancelData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.CancelData.Location = new System.Drawing.Point(1, 13);
			this.CancelData.MultiSelect = false;
			this.CancelData.Name = "CancelData";
			this.CancelData.RowHeadersVisible = false;
			this.CancelData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.CancelData.Size = new System.Drawing.Size(441, 150);
			this.CancelData.TabIndex = 0;
			this.CancelData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CancelData_CellValueChanged);
			this.CancelData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CancelData_CellFormatting);
			this.CancelData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CancelData_CellEndEdit);
			this.CancelData.CurrentCellDirtyStateChanged += new System.EventHandler(this.CancelData_CurrentCellDirtyStateChanged);
			// 
			// CancelBigTotalPanel
			// 
			this.CancelBigTotalPanel.Controls.Add(this.CancelGST2);
			this.CancelBigTotalPanel.Controls.Add(this.CancelTotal2);
			this.CancelBigTotalPanel.Controls.Add(this.label25);
			this.CancelBigTotalPanel.Controls.Add(this.label26);
			this.CancelBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.CancelBigTotalPanel.Name = "CancelBigTotalPanel";
			this.CancelBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.CancelBigTotalPanel.TabIndex = 4;
			this.CancelBigTotalPanel.Visible = false;
			// 
			// CancelGST2
			// 
			this.CancelGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CancelGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CancelGST2.Location = new System.Drawing.Point(235, 40);
			this.CancelGST2.Name = "CancelGST2";
			this.CancelGST2.ReadOnly = true;
			this.CancelGST2.Size = new System.Drawing.Size(100, 19);
			this.CancelGST2.TabIndex = 1;
			// 
			// CancelTotal2
			// 
			this.CancelTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CancelTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CancelTotal2.Location = new System.Drawing.Point(235, 9);
			this.CancelTotal2.Name = "CancelTotal2";
			this.CancelTotal2.ReadOnly = true;
			this.CancelTotal2.Size = new System.Drawing.Size(100, 19);
			this.CancelTotal2.TabIndex = 1;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label25.Location = new System.Drawing.Point(134, 40);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(95, 20);
			this.label25.TabIndex = 0;
			this.label25.Text = "Tax Total:";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label26.Location = new System.Drawing.Point(115, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(114, 20);
			this.label26.TabIndex = 0;
			this.label26.Text = "Cancel Total:";
			// 
			// Page2Incentive
			// 
			this.Page2Incentive.Controls.Add(this.IncentiveBigTotalPanel);
			this.Page2Incentive.Controls.Add(this.panel6);
			this.Page2Incentive.Controls.Add(this.IncentiveSmallTotalPanel);
			this.Page2Incentive.Controls.Add(this.IncentiveData);
			this.Page2Incentive.Location = new System.Drawing.Point(0, 0);
			this.Page2Incentive.Name = "Page2Incentive";
			this.Page2Incentive.Size = new System.Drawing.Size(444, 237);
			this.Page2Incentive.TabIndex = 5;
			this.Page2Incentive.Visible = false;
			// 
			// IncentiveBigTotalPanel
			// 
			this.IncentiveBigTotalPanel.Controls.Add(this.IncentiveGST2);
			this.IncentiveBigTotalPanel.Controls.Add(this.IncentiveTotal2);
			this.IncentiveBigTotalPanel.Controls.Add(this.label34);
			this.IncentiveBigTotalPanel.Controls.Add(this.label35);
			this.IncentiveBigTotalPanel.Location = new System.Drawing.Point(12, 163);
			this.IncentiveBigTotalPanel.Name = "IncentiveBigTotalPanel";
			this.IncentiveBigTotalPanel.Size = new System.Drawing.Size(430, 71);
			this.IncentiveBigTotalPanel.TabIndex = 4;
			this.IncentiveBigTotalPanel.Visible = false;
			// 
			// IncentiveGST2
			// 
			this.IncentiveGST2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.IncentiveGST2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.IncentiveGST2.Location = new System.Drawing.Point(235, 40);
			this.IncentiveGST2.Name = "IncentiveGST2";
			this.IncentiveGST2.ReadOnly = true;
			this.IncentiveGST2.Size = new System.Drawing.Size(100, 19);
			this.IncentiveGST2.TabIndex = 1;
			// 
			// IncentiveTotal2
			// 
			this.IncentiveTotal2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.IncentiveTotal2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.IncentiveTotal2.Location = new System.Drawing.Point(235, 9);
			this.IncentiveTotal2.Name = "IncentiveTotal2";
			this.IncentiveTotal2.ReadOnly = true;
			this.IncentiveTotal2.Size = new System.Drawing.Size(100, 19);
			this.IncentiveTotal2.TabIndex = 1;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label34.Location = new System.Drawing.Point(134, 40);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(95, 20);
			this.label34.TabIndex = 0;
			this.label34.Text = "Tax Total:";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label35.Location = new System.Drawing.Point(122, 9);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(107, 20);
			this.label35.TabIndex = 0;
			this.label35.Text = "Credit Total:";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.IncentiveDue);
			this.panel6.Controls.Add(this.IncentiveBalance);
			this.panel6.Controls.Add(this.label32);
			this.panel6.Controls.Add(this.label33);
			this.panel6.Location = new System.Drawing.Point(12, 6);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(420, 27);
			this.panel6.TabIndex = 3;
			// 
			// IncentiveDue
			// 
			this.IncentiveDue.Location = new System.Drawing.Point(117, 3);
			this.IncentiveDue.Name = "IncentiveDue";
			this.IncentiveDue.ReadOnly = true;
			this.IncentiveDue.Size = new System.Drawing.Size(70, 20);
			this.IncentiveDue.TabIndex = 2;
			this.IncentiveDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// IncentiveBalance
			// 
			this.IncentiveBalance.Location = new System.Drawing.Point(345, 3);
			this.IncentiveBalance.Name = "IncentiveBalance";
			this.IncentiveBalance.ReadOnly = true;
			this.IncentiveBalance.Size = new System.Drawing.Size(70, 20);
			this.IncentiveBalance.TabIndex = 2;
			this.IncentiveBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 6);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(108, 13);
			this.label32.TabIndex = 1;
			this.label32.Text = "Agent Credit Due:";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(240, 6);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(102, 13);
			this.label33.TabIndex = 1;
			this.label33.Text = "Balance Remaining:";
			// 
			// IncentiveSmallTotalPanel
			// 
			this.IncentiveSmallTotalPanel.Controls.Add(this.IncentiveTotal);
			this.IncentiveSmallTotalPanel.Controls.Add(this.IncentiveGST);
			this.IncentiveSmallTotalPanel.Controls.Add(this.label30);
			this.IncentiveSmallTotalPanel.Controls.Add(this.label31);
			this.IncentiveSmallTotalPanel.Location = new System.Drawing.Point(242, 178);
			this.IncentiveSmallTotalPanel.Name = "IncentiveSmallTotalPanel";
			this.IncentiveSmallTotalPanel.Size = new System.Drawing.Size(200, 56);
			this.IncentiveSmallTotalPanel.TabIndex = 3;
			// 
			// IncentiveTotal
			// 
			this.IncentiveTotal.Location = new System.Drawing.Point(127, 3);
			this.IncentiveTotal.Name = "IncentiveTotal";
			this.IncentiveTotal.ReadOnly = true;
			this.IncentiveTotal.Size = new System.Drawing.Size(70, 20);
			this.IncentiveTotal.TabIndex = 2;
			this.IncentiveTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// IncentiveGST
			// 
			this.IncentiveGST.Location = new System.Drawing.Point(127, 29);
			this.IncentiveGST.Name = "IncentiveGST";
			this.IncentiveGST.ReadOnly = true;
			this.IncentiveGST.Size = new System.Drawing.Size(70, 20);
			this.IncentiveGST.TabIndex = 2;
			this.IncentiveGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(57, 6);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(64, 13);
			this.label30.TabIndex = 1;
			this.label30.Text = "Credit Total:";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(89, 32);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(32, 13);
			this.label31.TabIndex = 1;
			this.label31.Text = "Tax:";
			// 
			// IncentiveData
			// 
			this.IncentiveData.AllowUserToAddRows = false;
			this.IncentiveData.AllowUserToDeleteRows = false;
			this.IncentiveData.AllowUserToResizeColumns = false;
			this.IncentiveData.AllowUserToResizeRows = false;
			this.IncentiveData.AutoGenerateColumns = false;
			this.IncentiveData.BackgroundColor = System.Drawing.SystemColors.Window;
			this.IncentiveData.ColumnHeadersHeight = 20;
			this.IncentiveData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.IncentiveData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn17,
			this.dataGridViewTextBoxColumn18,
			this.dataGridViewTextBoxColumn19,
			this.dataGridViewTextBoxColumn20,
			this.IncentiveCreditColumn,
			this.IncentiveAmountColumn});
			this.IncentiveData.DataSource = this.pLISTINVOICEDETAILSBYENROLBindingSource;
			this.IncentiveData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.IncentiveData.Location = new System.Drawing.Point(1, 35);
			this.IncentiveData.MultiSelect = false;
			this.IncentiveData.Name = "IncentiveData";
			this.IncentiveData.RowHeadersVisible = false;
			this.IncentiveData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.IncentiveData.Size = new System.Drawing.Size(441, 128);
			this.IncentiveData.TabIndex = 0;
			this.IncentiveData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.IncentiveData_CellValueChanged);
			this.IncentiveData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.IncentiveData_CellBeginEdit);
			this.IncentiveData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.IncentiveData_CellFormatting);
			this.IncentiveData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.IncentiveData_CellEndEdit);
			this.IncentiveData.CurrentCellDirtyStateChanged += new System.EventHandler(this.IncentiveData_CurrentCellDirtyStateChanged);
			// 
			// dataGridViewTextBoxColumn17
			// 
			this.dataGridViewTextBoxColumn17.DataPropertyName = "INVOICE_NO";
			this.dataGridViewTextBoxColumn17.HeaderText = "Invoice No";
			this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
			this.dataGridViewTextBoxColumn17.ReadOnly = true;
			this.dataGridViewTextBoxColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn17.Width = 63;
			// 
			// dataGridViewTextBoxColumn18
			// 
			this.dataGridViewTextBoxColumn18.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle5.Format = "d";
			this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewTextBoxColumn18.HeaderText = "Due Date";
			this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
			this.dataGridViewTextBoxColumn18.ReadOnly = true;
			this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn18.Width = 73;
			// 
			// dataGridViewTextBoxColumn19
			// 
			this.dataGridViewTextBoxColumn19.DataPropertyName = "FEE_NAME";
			this.dataGridViewTextBoxColumn19.HeaderText = "Fee";
			this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
			this.dataGridViewTextBoxColumn19.ReadOnly = true;
			this.dataGridViewTextBoxColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn19.Width = 110;
			// 
			// dataGridViewTextBoxColumn20
			// 
			this.dataGridViewTextBoxColumn20.DataPropertyName = "BALANCE";
			dataGridViewCellStyle6.Format = "c";
			this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn20.HeaderText = "Due";
			this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
			this.dataGridViewTextBoxColumn20.ReadOnly = true;
			this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn20.Width = 63;
			// 
			// IncentiveCreditColumn
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.NullValue = "0";
			this.IncentiveCreditColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.IncentiveCreditColumn.FalseValue = "0";
			this.IncentiveCreditColumn.HeaderText = "Credit";
			this.IncentiveCreditColumn.IndeterminateValue = "2";
			this.IncentiveCreditColumn.Name = "IncentiveCreditColumn";
			this.IncentiveCreditColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.IncentiveCreditColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.IncentiveCreditColumn.ThreeState = true;
			this.IncentiveCreditColumn.TrueValue = "1";
			this.IncentiveCreditColumn.Width = 60;
			// 
			// IncentiveAmountColumn
			// 
			dataGridViewCellStyle8.Format = "c";
			this.IncentiveAmountColumn.DefaultCellStyle = dataGridViewCellStyle8;
			this.IncentiveAmountColumn.HeaderText = "Amount";
			this.IncentiveAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
			this.IncentiveAmountColumn.Name = "IncentiveAmountColumn";
			this.IncentiveAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.IncentiveAmountColumn.Width = 68;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "INVOICE_NO";
			this.dataGridViewTextBoxColumn5.HeaderText = "Invoice No";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn5.Width = 63;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle9.Format = "d";
			this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewTextBoxColumn6.HeaderText = "Due Date";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn6.Width = 73;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.DataPropertyName = "FEE_NAME";
			this.dataGridViewTextBoxColumn7.HeaderText = "Fee";
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn7.Width = 110;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.DataPropertyName = "BALANCE";
			dataGridViewCellStyle10.Format = "c";
			this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumn8.HeaderText = "Due";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.ReadOnly = true;
			this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn8.Width = 63;
			// 
			// CreditCreditColumn
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.NullValue = "0";
			this.CreditCreditColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.CreditCreditColumn.FalseValue = "0";
			this.CreditCreditColumn.HeaderText = "Credit";
			this.CreditCreditColumn.IndeterminateValue = "2";
			this.CreditCreditColumn.Name = "CreditCreditColumn";
			this.CreditCreditColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.CreditCreditColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.CreditCreditColumn.ThreeState = true;
			this.CreditCreditColumn.TrueValue = "1";
			this.CreditCreditColumn.Width = 60;
			// 
			// CreditAmountColumn
			// 
			dataGridViewCellStyle12.Format = "c";
			this.CreditAmountColumn.DefaultCellStyle = dataGridViewCellStyle12;
			this.CreditAmountColumn.HeaderText = "Amount";
			this.CreditAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
			this.CreditAmountColumn.Name = "CreditAmountColumn";
			this.CreditAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.CreditAmountColumn.Width = 68;
			// 
			// iNVOICENODataGridViewTextBoxColumn
			// 
			this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
			this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice No";
			this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
			this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
			this.iNVOICENODataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.iNVOICENODataGridViewTextBoxColumn.Width = 63;
			// 
			// iNVOICEDATEDataGridViewTextBoxColumn
			// 
			this.iNVOICEDATEDataGridViewTextBoxColumn.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle13.Format = "d";
			this.iNVOICEDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
			this.iNVOICEDATEDataGridViewTextBoxColumn.HeaderText = "Due Date";
			this.iNVOICEDATEDataGridViewTextBoxColumn.Name = "iNVOICEDATEDataGridViewTextBoxColumn";
			this.iNVOICEDATEDataGridViewTextBoxColumn.ReadOnly = true;
			this.iNVOICEDATEDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.iNVOICEDATEDataGridViewTextBoxColumn.Width = 73;
			// 
			// fEENAMEDataGridViewTextBoxColumn
			// 
			this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
			this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Fee";
			this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
			this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
			this.fEENAMEDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.fEENAMEDataGridViewTextBoxColumn.Width = 110;
			// 
			// bALANCEDataGridViewTextBoxColumn
			// 
			this.bALANCEDataGridViewTextBoxColumn.DataPropertyName = "BALANCE";
			dataGridViewCellStyle14.Format = "c";
			this.bALANCEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
			this.bALANCEDataGridViewTextBoxColumn.HeaderText = "Due";
			this.bALANCEDataGridViewTextBoxColumn.Name = "bALANCEDataGridViewTextBoxColumn";
			this.bALANCEDataGridViewTextBoxColumn.ReadOnly = true;
			this.bALANCEDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.bALANCEDataGridViewTextBoxColumn.Width = 63;
			// 
			// DiscountPercentageColumn
			// 
			this.DiscountPercentageColumn.HeaderText = "%";
			this.DiscountPercentageColumn.InputType = RestrictedInputType.IntegerNonNegative;
			this.DiscountPercentageColumn.MaxInputLength = 3;
			this.DiscountPercentageColumn.Name = "DiscountPercentageColumn";
			this.DiscountPercentageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.DiscountPercentageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.DiscountPercentageColumn.Width = 60;
			// 
			// DiscountAmountColumn
			// 
			dataGridViewCellStyle15.Format = "c";
			this.DiscountAmountColumn.DefaultCellStyle = dataGridViewCellStyle15;
			this.DiscountAmountColumn.HeaderText = "Discount";
			this.DiscountAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
			this.DiscountAmountColumn.Name = "DiscountAmountColumn";
			this.DiscountAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.DiscountAmountColumn.Width = 68;
			// 
			// dataGridViewTextBoxColumn13
			// 
			this.dataGridViewTextBoxColumn13.DataPropertyName = "INVOICE_NO";
			this.dataGridViewTextBoxColumn13.HeaderText = "Invoice No";
			this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
			this.dataGridViewTextBoxColumn13.ReadOnly = true;
			this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn13.Width = 63;
			// 
			// dataGridViewTextBoxColumn14
			// 
			this.dataGridViewTextBoxColumn14.DataPropertyName = "DUE_DATE";
			dataGridViewCellStyle16.Format = "d";
			this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewTextBoxColumn14.HeaderText = "Due Date";
			this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
			this.dataGridViewTextBoxColumn14.ReadOnly = true;
			this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn14.Width = 73;
			// 
			// dataGridViewTextBoxColumn15
			// 
			this.dataGridViewTextBoxColumn15.DataPropertyName = "FEE_NAME";
			this.dataGridViewTextBoxColumn15.HeaderText = "Fee";
			this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
			this.dataGridViewTextBoxColumn15.ReadOnly = true;
			this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn15.Width = 110;
			// 
			// dataGridViewTextBoxColumn16
			// 
			this.dataGridViewTextBoxColumn16.DataPropertyName = "NonDebitedBalance";
			dataGridViewCellStyle17.Format = "c";
			this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle17;
			this.dataGridViewTextBoxColumn16.HeaderText = "Remaining";
			this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
			this.dataGridViewTextBoxColumn16.ReadOnly = true;
			this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.dataGridViewTextBoxColumn16.Width = 63;
			// 
			// CancelCancelColumn
			// 
			dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle21.NullValue = "0";
			this.CancelCancelColumn.DefaultCellStyle = dataGridViewCellStyle21;
			this.CancelCancelColumn.FalseValue = "0";
			this.CancelCancelColumn.HeaderText = "Credit";
			this.CancelCancelColumn.IndeterminateValue = "2";
			this.CancelCancelColumn.Name = "CancelCancelColumn";
			this.CancelCancelColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.CancelCancelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.CancelCancelColumn.ThreeState = true;
			this.CancelCancelColumn.TrueValue = "1";
			this.CancelCancelColumn.Width = 60;
			// 
			// CancelAmountColumn
			// 
			dataGridViewCellStyle20.Format = "c";
			this.CancelAmountColumn.DefaultCellStyle = dataGridViewCellStyle20;
			this.CancelAmountColumn.HeaderText = "Amount";
			this.CancelAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
			this.CancelAmountColumn.Name = "CancelAmountColumn";
			this.CancelAmountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.CancelAmountColumn.Width = 68;
			// 
			// CreditWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(444, 353);
			this.EnabledButtons = WizardButtons.None;
			this.Name = "CreditWizard";
			this.StepText = "Enter the credit amount in the Amount column. To credit a fee in full, tick the Credit box instead. Press the Next button when finished.";
			this.StepTitle = "Enter Currency Fluctuation Credit Amounts";
			this.Text = "Credit Wizard";
			this.PagePanel.ResumeLayout(false);
			this.Page1.ResumeLayout(false);
			this.Page1.PerformLayout();
			this.Page2Discount.ResumeLayout(false);
			this.DiscountBigTotalPanel.ResumeLayout(false);
			this.DiscountBigTotalPanel.PerformLayout();
			this.DiscountSmallTotalPanel.ResumeLayout(false);
			this.DiscountSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DiscountData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pLISTINVOICEDETAILSBYENROLBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.languageEnrolDetail)).EndInit();
			this.Page2Writeoff.ResumeLayout(false);
			this.WriteoffSmallTotalPanel.ResumeLayout(false);
			this.WriteoffSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.WriteoffData)).EndInit();
			this.WriteoffBigTotalPanel.ResumeLayout(false);
			this.WriteoffBigTotalPanel.PerformLayout();
			this.Page2Credit.ResumeLayout(false);
			this.CreditSmallTotalPanel.ResumeLayout(false);
			this.CreditSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CreditData)).EndInit();
			this.CreditBigTotalPanel.ResumeLayout(false);
			this.CreditBigTotalPanel.PerformLayout();
			this.Page2Agent.ResumeLayout(false);
			this.AgentBigTotalPanel.ResumeLayout(false);
			this.AgentBigTotalPanel.PerformLayout();
			this.AgentSmallTotalPanel.ResumeLayout(false);
			this.AgentSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AgentData)).EndInit();
			this.Page2Cancel.ResumeLayout(false);
			this.CancelSmallTotalPanel.ResumeLayout(false);
			this.CancelSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CancelData)).EndInit();
			this.CancelBigTotalPanel.ResumeLayout(false);
			this.CancelBigTotalPanel.PerformLayout();
			this.Page2Incentive.ResumeLayout(false);
			this.IncentiveBigTotalPanel.ResumeLayout(false);
			this.IncentiveBigTotalPanel.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.IncentiveSmallTotalPanel.ResumeLayout(false);
			this.IncentiveSmallTotalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.IncentiveData)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The link list shown on page 1. OnPrevPage shows it again when going back from page 2.
		/// </summary>
		private System.Windows.Forms.Panel Page1;
		private System.Windows.Forms.Panel Page2Discount;
		private System.Windows.Forms.DataGridView DiscountData;
		/// <summary>
		/// The single binding source behind all six grids. Only its Filter changes from page to
		/// page.
		/// </summary>
		private UIThreadSafeBindingSource pLISTINVOICEDETAILSBYENROLBindingSource;
		/// <summary>
		/// Typed dataset that holds the invoice detail rows copied by the constructor.
		/// InitializeComponent turns its constraint checking off.
		/// </summary>
		private SelnoVel.Stars.DataSets.LanguageEnrolDetail languageEnrolDetail;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox DiscountGST;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox DiscountTotal;
		private System.Windows.Forms.Panel DiscountBigTotalPanel;
		private System.Windows.Forms.TextBox DiscountGST2;
		private System.Windows.Forms.TextBox DiscountTotal2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel DiscountSmallTotalPanel;
		private System.Windows.Forms.LinkLabel DiscountLink;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.LinkLabel AgentLink;
		private System.Windows.Forms.LinkLabel BankLink;
		private System.Windows.Forms.LinkLabel CurrencyLink;
		private System.Windows.Forms.LinkLabel WriteoffLink;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel Page2Writeoff;
		private System.Windows.Forms.Panel WriteoffSmallTotalPanel;
		private System.Windows.Forms.TextBox WriteoffTotal;
		private System.Windows.Forms.TextBox WriteoffGST;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.DataGridView WriteoffData;
		private System.Windows.Forms.Panel WriteoffBigTotalPanel;
		private System.Windows.Forms.TextBox WriteoffGST2;
		private System.Windows.Forms.TextBox WriteoffTotal2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel Page2Credit;
		private System.Windows.Forms.Panel CreditBigTotalPanel;
		private System.Windows.Forms.TextBox CreditGST2;
		private System.Windows.Forms.TextBox CreditTotal2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel CreditSmallTotalPanel;
		private System.Windows.Forms.TextBox CreditTotal;
		private System.Windows.Forms.TextBox CreditGST;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.DataGridView CreditData;
		private System.Windows.Forms.Panel Page2Agent;
		private System.Windows.Forms.Panel AgentSmallTotalPanel;
		private System.Windows.Forms.TextBox AgentTotal;
		private System.Windows.Forms.TextBox AgentGST;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.DataGridView AgentData;
		private System.Windows.Forms.Panel AgentBigTotalPanel;
		private System.Windows.Forms.TextBox AgentGST2;
		private System.Windows.Forms.TextBox AgentTotal2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Panel Page2Cancel;
		private System.Windows.Forms.Panel CancelSmallTotalPanel;
		private System.Windows.Forms.TextBox CancelTotal;
		private System.Windows.Forms.TextBox CancelGST;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.DataGridView CancelData;
		private System.Windows.Forms.Panel CancelBigTotalPanel;
		private System.Windows.Forms.TextBox CancelGST2;
		private System.Windows.Forms.TextBox CancelTotal2;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.LinkLabel CancelFeesLink;
		private System.Windows.Forms.Label label27;
		/// <summary>
		/// Enabled only when an agent is given, that agent has an incentive due above zero, and
		/// non-agent fees exist.
		/// </summary>
		private System.Windows.Forms.LinkLabel IncentiveLink;
		private System.Windows.Forms.Panel Page2Incentive;
		private System.Windows.Forms.Panel IncentiveSmallTotalPanel;
		private System.Windows.Forms.TextBox IncentiveTotal;
		private System.Windows.Forms.TextBox IncentiveGST;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.DataGridView IncentiveData;
		private System.Windows.Forms.Panel IncentiveBigTotalPanel;
		private System.Windows.Forms.Panel panel6;
		/// <summary>
		/// Shows the agent's incentive due as loaded in the constructor. Nothing in the form
		/// changes it afterwards.
		/// </summary>
		private System.Windows.Forms.TextBox IncentiveDue;
		/// <summary>
		/// Shows agentIncentiveBalance. It is rewritten after every incentive tick or amount edit.
		/// </summary>
		private System.Windows.Forms.TextBox IncentiveBalance;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox IncentiveGST2;
		private System.Windows.Forms.TextBox IncentiveTotal2;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		/// <summary>
		/// Two-state box storing the strings "True" and "False", which OnFinished,
		/// ColorWriteoffBlue and RecalculateWriteoffTotals read with Convert.ToBoolean.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn WriteOffColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		/// <summary>
		/// Three-state box with the values "0", "1" and "2", read back with Convert.ToInt32 by
		/// AgentData_CellValueChanged.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn AgentCreditColumn;
		/// <summary>
		/// Unbound column restricted to non-negative decimals. Its cells start null and count as 0
		/// until something is entered.
		/// </summary>
		private DataGridViewRestrictedInputTextBoxColumn AgentAmountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
		/// <summary>
		/// Three-state incentive box, using the same 0, 1 and 2 values as the other credit grids.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn IncentiveCreditColumn;
		/// <summary>
		/// Unbound incentive amount. The handlers cap it by both the fee's BALANCE and the
		/// unallocated incentive.
		/// </summary>
		private DataGridViewRestrictedInputTextBoxColumn IncentiveAmountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		/// <summary>
		/// Tick box shared by the bank charge and currency fluctuation pages.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn CreditCreditColumn;
		private DataGridViewRestrictedInputTextBoxColumn CreditAmountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICEDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn bALANCEDataGridViewTextBoxColumn;
		/// <summary>
		/// Percent input limited to non-negative integers of up to three characters.
		/// DiscountData_CellEndEdit clamps it to 100.
		/// </summary>
		private DataGridViewRestrictedInputTextBoxColumn DiscountPercentageColumn;
		/// <summary>
		/// Discount amount, either typed or derived from the percent. OnFinished reads this column.
		/// </summary>
		private DataGridViewRestrictedInputTextBoxColumn DiscountAmountColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
		/// <summary>
		/// The cancel page's three-state box. Writes from code here re-enter
		/// CancelData_CellValueChanged.
		/// </summary>
		private FixedDataGridViewCheckBoxColumn CancelCancelColumn;
		/// <summary>
		/// Unbound cancel amount, clamped to BALANCE by CancelData_CellEndEdit.
		/// </summary>
		private DataGridViewRestrictedInputTextBoxColumn CancelAmountColumn;
	}
}
