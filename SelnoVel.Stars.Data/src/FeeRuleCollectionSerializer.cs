/*
 * Converts a FeeRuleCollection to and from an XML string with DataContractSerializer. Both
 * directions pass a new FeeRuleDataContractResolver, so rule, criteria and action types are
 * written under the resolver's names and namespaces and mapped back to types on read. A null input
 * returns null in both directions.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.Data
{
    public static class FeeRuleCollectionSerializer
    {
        public static string Serialize(FeeRuleCollection ruleCollection)
        {
            if (ruleCollection == null)
                return null;

            var ser = new DataContractSerializer(typeof(FeeRuleCollection));
            var writer = new StringBuilder();

            using (var w = XmlWriter.Create(writer))
            using (var dictWriter = XmlDictionaryWriter.CreateDictionaryWriter(w))
                ser.WriteObject(dictWriter, ruleCollection, new FeeRuleDataContractResolver());

            return writer.ToString();
        }

        public static FeeRuleCollection Deserialize(string serialized)
        {
            if (serialized == null)
                return null;

            var ser = new DataContractSerializer(typeof(FeeRuleCollection));

            using (var rdr = new StringReader(serialized))
            {
                var xr = XmlReader.Create(rdr);
                var dictReader = XmlDictionaryReader.CreateDictionaryReader(xr);
                // Passing true makes ReadObject check that the root element matches the
                // FeeRuleCollection contract name and namespace.
                return (FeeRuleCollection)ser.ReadObject(dictReader, true, new FeeRuleDataContractResolver());
            }
        }
    }
}
