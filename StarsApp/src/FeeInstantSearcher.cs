/*
 * Turns a typed fee code into a product number, mirroring the course searcher over
 * PRODUCTDataTable. PerformSearch runs on the BackgroundWorker that InstantSearcher starts. It
 * looks only at rows with STATUS_NO 1, prefers a case-sensitive CODE match over a case-insensitive
 * one, stores the PRODUCT_NO in SearchResult, and returns whether anything matched.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using static SelnoVel.Stars.DataSets.FeeSimple;

namespace SelnoVel.Stars
{
    public class FeeInstantSearcher : InstantSearcher
    {
        /// <summary>
        /// This constructor wires up no text box, so SearchString has to be assigned by the caller.
        /// </summary>
        public FeeInstantSearcher(PRODUCTDataTable PRODUCTDataTable)
            
        {
            this.PRODUCTDataTable = PRODUCTDataTable;
        }
        public FeeInstantSearcher(TextBox textBox, PRODUCTDataTable PRODUCTDataTable)
            : base(textBox)
        {
            this.PRODUCTDataTable = PRODUCTDataTable;
        }


        public PRODUCTDataTable PRODUCTDataTable { get; set; }
        public int? SearchResult { get; private set; }

        /// <summary>
        /// An empty or null search string clears SearchResult and reports failure without touching
        /// the table.
        /// </summary>
        protected override bool PerformSearch()
        {
            if (SearchString.IsNullOrEmpty())
            {
                SearchResult = null;
                return false;
            }
            else
            {
                // The queries are deferred and are evaluated again by Any() and First(). Among
                // several active rows with the same code, the first one in table order wins.
                var exactMatches = from product in PRODUCTDataTable
                                   where product.STATUS_NO == 1 //Active only
                                        && product.CODE.Equals(SearchString)
                                   select product.PRODUCT_NO;

                var closeMatches = from product in PRODUCTDataTable
                                   where product.STATUS_NO == 1
                                        && product.CODE.Equals(SearchString, StringComparison.CurrentCultureIgnoreCase)
                                   select product.PRODUCT_NO;
                                   
                // Example: with one active product coded "Fee1", both "Fee1" and "FEE1" find it.
                // "Fee1" matches on the exact pass, and "FEE1" matches only on the
                // case-insensitive pass.
                if (exactMatches.Any())
                {
                    SearchResult = exactMatches.First();
                    return true;
                }
                else if (closeMatches.Any())
                {
                    SearchResult = closeMatches.First();
                    return true;
                }
                else
                {
                    SearchResult = null;
                    return false;
                }
            }
        }
    }
}
