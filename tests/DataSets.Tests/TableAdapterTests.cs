/*
 * Checks the SQL commands of the generated table adapters by subclassing them to reach their
 * protected Adapter and CommandCollection members. One test runs a parameterised fill with no
 * reachable server and inspects the select command the fill left on the data adapter. Another
 * reads the update command's text and parameter bindings. The last checks that NoTimeout clears
 * the timeout of every command. No test needs a database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using Xunit;

namespace DataSets.Tests
{
    public class TableAdapterTests
    {
        /// <summary>Reads the generated adapter's commands, as the adapter itself holds them.</summary>
        private class BankAccounts : BANK_ACCOUNTTableAdapter
        {
            /// <summary>
            /// Adapter and CommandCollection are protected on the generated adapters, so these
            /// subclasses re-expose them for the assertions.
            /// </summary>
            public SqlDataAdapter DataAdapter => Adapter;
            public SqlCommand[] Commands => CommandCollection;
        }

        private class TaxRates : TAX_RATETableAdapter
        {
            public SqlDataAdapter DataAdapter => Adapter;
        }

        [Fact]
        public void FillByCompanySelectsTheCompanysAccountsWithTheCompanyAsParameter()
        {
            var adapter = new BankAccounts();
            // No database here: the fill stops when the connection opens, after its command is set.
            adapter.Connection = new SqlConnection();
            // ThrowsAny also accepts subclasses of InvalidOperationException. The company number 7
            // passed here is the value the parameter check below expects to find.
            Assert.ThrowsAny<InvalidOperationException>(() => adapter.FillByCompany(new SystemConfiguration().BANK_ACCOUNT, 7));

            SqlCommand select = adapter.DataAdapter.SelectCommand;
            // Index 1 of the command collection is the FillByCompany query. Assert.Same proves the
            // fill put that exact command object on the data adapter.
            Assert.Same(adapter.Commands[1], select);
            Assert.Equal("SELECT BANK_NO, BANK_NAME, ACCOUNT_NO, TRUST, COMPANY_NO FROM BANK_ACCOUNT WHERE COMPANY_NO = @COMPANY_NO ORDER BY BANK_NAME", select.CommandText);
            Assert.Equal("@COMPANY_NO", select.Parameters[0].ParameterName);
            Assert.Equal(7, select.Parameters[0].Value);
        }

        [Fact]
        public void UpdateWritesEveryColumnByTheOriginalKey()
        {
            SqlCommand update = new TaxRates().DataAdapter.UpdateCommand;

            // StartsWith ignores whatever follows the first statement, so only the SET list and
            // the key condition are pinned.
            Assert.StartsWith("UPDATE [TAX_RATE] SET [CODE] = @CODE, [LOCATION_NO] = @LOCATION_NO, [RATE_AMOUNT] = @RATE_AMOUNT, [RATE_PERCENT] = @RATE_PERCENT, [VALID_FROM] = @VALID_FROM, [VALID_TO] = @VALID_TO, [DELETE_DATE] = @DELETE_DATE WHERE ([TAX_RATE_NO] = @Original_TAX_RATE_NO);", update.CommandText);
            SqlParameter key = update.Parameters["@Original_TAX_RATE_NO"];
            // The key parameter reads the row's Original version, so a row whose TAX_RATE_NO was
            // edited is still matched by the key it was loaded with.
            Assert.Equal(DataRowVersion.Original, key.SourceVersion);
            Assert.Equal("TAX_RATE_NO", key.SourceColumn);
            Assert.Equal(SqlDbType.DateTime, update.Parameters["@VALID_TO"].SqlDbType);
        }

        [Fact]
        public void NoTimeoutLiftsTheTimeoutOfEveryCommand()
        {
            var adapter = new BankAccounts().NoTimeout();

            // Append adds the update command, which sits on the data adapter outside
            // CommandCollection. For SqlCommand, a timeout of 0 means no timeout.
            Assert.All(adapter.Commands.Append(adapter.DataAdapter.UpdateCommand), c => Assert.Equal(0, c.CommandTimeout));
        }
    }
}
