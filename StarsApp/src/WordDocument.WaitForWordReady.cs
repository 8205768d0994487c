/*
 * Polls the running Word instance until it reports no background saving or printing, or until a
 * time budget runs out, and declares a pattern and a delimiter set for parsing table field text.
 * The wait first forces garbage collection. Each pass then attaches to Word, checks its status,
 * releases the COM reference and sleeps 100 ms.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;

namespace SelnoVel.Stars
{
    partial class WordDocument
    {
        /// <summary>
        /// Waits for Word to be ready
        /// </summary>
        public static void WaitForWordReady(int maxWaitMs = 2000)
        {
            // Only sleep time is counted, so with the default of 2000 the loop makes at most 20
            // passes, however long the COM calls take.
            int waited = 0;

            // Initial cleanup
            GC.Collect();
            // Lets finalizers of objects that are no longer referenced run before polling starts.
            GC.WaitForPendingFinalizers();

            while (waited < maxWaitMs)
            {
                try
                {
                    // Throws COMException when no Word instance is registered, which ends the wait
                    // at once.
                    dynamic wordApp = Marshal.GetActiveObject("Word.Application");
                    if (wordApp != null)
                    {
                        // Any nonzero status counts as busy.
                        bool busy = wordApp.BackgroundSavingStatus > 0 || wordApp.BackgroundPrintingStatus > 0;

                        if (!busy)
                        {
                            Marshal.ReleaseComObject(wordApp);
                            break;
                        }

                        // Released on every pass, so COM references do not pile up across retries.
                        Marshal.ReleaseComObject(wordApp);
                    }
                }
                catch (COMException)
                {
                    // Word is not running
                    break;
                }
                catch
                {
                    // Ignore other exceptions
                    break;
                }

                System.Threading.Thread.Sleep(100);
                waited += 100;
            }
        }

        // A regex to catch things like MyTable[options](MyParam,MyParam,MyParam...)
        static readonly Regex DynamicTableFieldRegex = new Regex(@"^(?<TableName>[^[(]+)(?:\[(?<Options>[^\]]*)])?\((?<Param>[^,)]*)(?:,(?<Param>[^,)]*))*\) ");
        static readonly char[] OptionsDelimiters = new char[] { ' ', ',', '/', ':', ';', '\t', '|' };
    }
}
