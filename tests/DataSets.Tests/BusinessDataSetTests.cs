/*
 * Checks one behaviour each of several typed DataSets. These are UTC storage of an offer date, a
 * composite-key lookup on tax rates, a stored procedure's parameter list and a document table read
 * as repository rows. The rest are a homestay lookup by customer number, the tour-group update
 * statement and a fee rule reading visa rows. Two small subclasses reach protected members of
 * generated table adapters, so their commands can be inspected without a database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataSets;
using Xunit;

namespace DataSets.Tests
{
    /// <summary>The offer, fee, finance, agent, homestay and tour group DataSets, one rule each.</summary>
    public class BusinessDataSetTests
    {
        /// <summary>
        /// Exposes the protected CommandCollection and picks a command by its procedure name; First
        /// throws if no command matches.
        /// </summary>
        private class Credits : SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter
        {
            public SqlCommand Command(string procedure) => CommandCollection.First(c => c.CommandText == procedure);
        }

        /// <summary>
        /// Exposes the protected Adapter so the test can read its UpdateCommand text.
        /// </summary>
        private class TourStudents : SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_STUDENTSTableAdapter
        {
            public SqlDataAdapter DataAdapter => Adapter;
        }

        [Fact]
        public void OfferCreateDateIsStoredInUtcAndReadInLocalTime()
        {
            var offer = new OfferDetail();
            var item = offer.OFFER_ITEM.NewOFFER_ITEMRow();
            // The kind is Local, so ToUniversalTime really converts the value.
            var now = new DateTime(2026, 3, 1, 9, 30, 0, DateTimeKind.Local);

            // CREATE_DATELocal converts on both set and get, so the column holds UTC while the
            // property returns local time.
            item.CREATE_DATELocal = now;

            Assert.Equal(now.ToUniversalTime(), item.CREATE_DATE);
            Assert.Equal(now, item.CREATE_DATELocal);
        }

        [Fact]
        public void FeeTaxRatesAreFoundByProductAndRate()
        {
            var fees = new FeeDetail();
            var product = fees.PRODUCT.NewPRODUCTRow();
            fees.PRODUCT.AddPRODUCTRow(product);

            // Adding the rate by its parent row supplies the product number, and the row's key is
            // the pair of product and rate.
            var rate = fees.PRODUCT_TAX_RATE.AddPRODUCT_TAX_RATERow(product, 4);

            Assert.Same(rate, fees.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(product.PRODUCT_NO, 4));
            // No row exists for rate 5 on this product, so the lookup returns null rather than
            // throwing.
            Assert.Null(fees.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(product.PRODUCT_NO, 5));
        }

        [Fact]
        public void CreditInsertTakesTheParametersTheCreditWizardNames()
        {
            SqlCommand insert = new Credits().Command("dbo.P_INSERT_CREDIT");

            Assert.Equal(CommandType.StoredProcedure, insert.CommandType);
            // @RETURN_VALUE comes first, followed by the procedure's inputs in their declared
            // order.
            Assert.Equal(new[] { "@RETURN_VALUE", "@INVOICE_DETAIL_NO", "@TOTAL_AMOUNT", "@ADDED_BY", "@CREDIT_TYPE_NO", "@DRAWDOWN_NO", "@TAX_AMOUNT", "@TRAN_DATE" },
                insert.Parameters.Cast<SqlParameter>().Select(p => p.ParameterName));
        }

        [Fact]
        public void AgentDocumentsListAsRepositoryRows()
        {
            var agent = new AgentDetail();
            // The third value, the blob id, is DBNull, which is why the null check below reports
            // true.
            agent.P_LIST_AGENT_DOCUMENTS.Rows.Add(12, "contract.pdf", DBNull.Value, false, DateTime.Today, 2048L);

            // The agent's document window lists the table through the repository row interface.
            System.Collections.Generic.IEnumerable<SelnoVel.Stars.Documents.IDocumentRepositoryDataRow> rows = agent.P_LIST_AGENT_DOCUMENTS;
            var row = Assert.Single(rows);
            Assert.Equal(12, row.ID);
            Assert.True(row.IsAZURE_BLOB_IDNull());
        }

        [Fact]
        public void HomestayFamilyIsFoundByItsCustomerNumber()
        {
            var placement = new HomestayPlacement();
            placement.P_LIST_AVAILABLE_HOMESTAY_FAM.Rows.Add(7, 70, "Smith", "Ann", null);
            // The second family has no customer number. A lookup for 80 finds no row and returns
            // null.
            placement.P_LIST_AVAILABLE_HOMESTAY_FAM.Rows.Add(8, DBNull.Value, "Lee", "Bo", null);

            Assert.Equal(7, placement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByCUSTOMER_NO(70).FAMILY_NO);
            Assert.Null(placement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByCUSTOMER_NO(80));
        }

        [Fact]
        public void TourGroupStudentUpdateLeavesTheJoinedProviderColumnsAlone()
        {
            string update = new TourStudents().DataAdapter.UpdateCommand.CommandText;

            // The update sets TOUR_GROUP_ID first and names none of the columns joined in from the
            // provider's tables.
            Assert.StartsWith("UPDATE [TOUR_GROUP_STUDENTS] SET [TOUR_GROUP_ID] = @TOUR_GROUP_ID,", update);
            Assert.DoesNotContain("[FAMILY_NAME]", update);
            Assert.DoesNotContain("[BED_DESC]", update);
        }

        [Fact]
        public void VisaTypeRuleRunsForAStudentHoldingThatVisa()
        {
            var visas = new StudentDetail().VISA;
            // The 30 in this row is what lets the rule's VisaTypeIds { 30 } match.
            visas.Rows.Add(1, 5, 30, "V1", DateTime.Today, DBNull.Value);
            var rule = new FeeRule(new Criteria[] { new VisaTypeMatchCriteria { VisaTypeIds = { 30 } } },
                new RuleAction[] { new AddNotesRuleAction { Message = "Student visa" } });
            var matching = new LineItem();
            var other = new LineItem();

            // The provider gives the rule the student's visa rows, so the matching item gets the
            // note. The second run uses an empty visa table, which leaves Notes null.
            new FeeRuleCollection { rule }.RunRules(matching, new FeeRuleExtendedDataProvider(visas));
            new FeeRuleCollection { rule }.RunRules(other, new FeeRuleExtendedDataProvider(new StudentDetail().VISA));

            Assert.Equal("Student visa", matching.Notes);
            Assert.Null(other.Notes);
        }
    }
}
