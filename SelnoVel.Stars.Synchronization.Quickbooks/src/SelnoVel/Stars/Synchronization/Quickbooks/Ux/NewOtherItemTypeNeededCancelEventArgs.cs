/*
 * Asks a handler to choose a QuickBooks item type for an item. It offers a non-empty list and
 * preselects the first entry. The cancel argument sets the initial Cancel value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal class NewOtherItemTypeNeededCancelEventArgs : CancelEventArgs
    {
        public Item Item { get; }

        public QbItemType ItemType { get; set; }

        public IEnumerable<QbItemType> PossibleItemTypes { get; }

        public NewOtherItemTypeNeededCancelEventArgs(Item item, IEnumerable<QbItemType> possibleItemTypes, bool cancel = false)
            : base(cancel)
        {
            if (possibleItemTypes == null) throw new ArgumentNullException("possibleItemTypes");

            // ToList enumerates the sequence once, so Any and First work on the same items. An
            // empty list throws ArgumentException, and a null sequence has already thrown
            // ArgumentNullException.
            PossibleItemTypes = possibleItemTypes.ToList();
            if (!PossibleItemTypes.Any()) throw new ArgumentException("Sequence cannot be empty", "possibleItemTypes");

            Item = item;
            ItemType = PossibleItemTypes.First();
        }
    }
}
