/*
 * Supplies a sequence of items; covariant, so a provider of a derived type fits a base-type slot.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.CometUI.FeeRules.DataInterfaces
{
    public interface ICollectionDataProvider<out T>
    {
        IEnumerable<T> GetData();
    }
}
