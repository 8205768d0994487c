/*
 * Maps fee rule, criteria and action types to XML type names for DataContractSerializer, and maps
 * those names back to types. Criteria and actions are written under their simple CLR type name in
 * their own fixed namespace. On read, those names are looked up in dictionaries built by
 * reflection over the assembly that holds each base type. Any FeeRule type is written as "FeeRule"
 * and always reads back as FeeRule itself. Every other type goes to the known-type resolver that
 * is passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.Data
{
    internal class FeeRuleDataContractResolver : DataContractResolver
    {
        /// <summary>
        /// ResolveName compares incoming namespaces against these exact strings, so XML written
        /// under a different string no longer resolves through this class.
        /// </summary>
        private const string FEERULES_NAMESPACE = "http://stars.selnovel.com/2014/data/feerules";
        private const string FEERULES_CRITERIA_NAMESPACE = "http://stars.selnovel.com/2014/data/feerules/criteria";
        private const string FEERULES_ACTIONS_NAMESPACE = "http://stars.selnovel.com/2014/data/feerules/actions";

        /// <summary>
        /// Built once, on first read of a criteria name. It holds every type in the Criteria
        /// assembly assignable to Criteria, including Criteria itself and any abstract types.
        /// ToDictionary throws if two such types share a simple name, even when they sit in
        /// different namespaces.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> CriteriaTypesDictionary = new Lazy<Dictionary<string, Type>>(() =>
                                                                                                                      Assembly.GetAssembly(typeof(Criteria))
                                                                                                                              .GetTypes()
                                                                                                                              .Where(t => typeof(Criteria).IsAssignableFrom(t))
                                                                                                                              .ToDictionary(t => t.Name, t => t));

        /// <summary>
        /// Built the same way for RuleAction, with the same duplicate-name rule.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> ActionTypesDictionary = new Lazy<Dictionary<string, Type>>(() =>
                                                                                                                Assembly.GetAssembly(typeof(RuleAction))
                                                                                                                        .GetTypes()
                                                                                                                        .Where(t => typeof(RuleAction).IsAssignableFrom(t))
                                                                                                                        .ToDictionary(t => t.Name, t => t));

        private readonly XmlDictionaryString _feeRulesNameSpaceDictionaryString;
        private readonly XmlDictionaryString _feeRulesCriteriaNameSpaceDictionaryString;
        private readonly XmlDictionaryString _feeRulesActionsNameSpaceDictionaryString;

        /// <summary>
        /// Each resolver instance owns its dictionary. Type names are added lazily, the first time
        /// they are written.
        /// </summary>
        private readonly XmlDictionary _xmlDictionary = new XmlDictionary();

        /// <summary>
        /// The three namespace strings go in up front so TryResolveType can hand them out without a
        /// lookup.
        /// </summary>
        public FeeRuleDataContractResolver()
        {
            _feeRulesNameSpaceDictionaryString = _xmlDictionary.Add(FEERULES_NAMESPACE);
            _feeRulesCriteriaNameSpaceDictionaryString = _xmlDictionary.Add(FEERULES_CRITERIA_NAMESPACE);
            _feeRulesActionsNameSpaceDictionaryString = _xmlDictionary.Add(FEERULES_ACTIONS_NAMESPACE);
        }

        /// <summary>
        /// Reuses the existing entry when the string is already present. Writing the same type name
        /// many times therefore adds it only once.
        /// </summary>
        private XmlDictionaryString GetOrAddToDictionary(string value)
        {
            XmlDictionaryString xmlDictString;

            if (!_xmlDictionary.TryLookup(value, out xmlDictString))
                xmlDictString = _xmlDictionary.Add(value);

            return xmlDictString;
        }


        /// <summary>
        /// The checks run in order: FeeRule first, then Criteria, then RuleAction. A type matching
        /// more than one base takes the first match.
        /// </summary>
        public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
        {
            if (typeof(FeeRule).IsAssignableFrom(type))
            {
                typeNamespace = _feeRulesNameSpaceDictionaryString;
                // Every FeeRule subtype gets the same name, so a subtype's concrete identity is
                // not kept in the XML.
                typeName = GetOrAddToDictionary("FeeRule");
                return true;
            }
            else if (typeof(Criteria).IsAssignableFrom(type))
            {
                typeNamespace = _feeRulesCriteriaNameSpaceDictionaryString;
                typeName = GetOrAddToDictionary(type.Name);
                return true;
            }
            else if (typeof(RuleAction).IsAssignableFrom(type))
            {
                typeNamespace = _feeRulesActionsNameSpaceDictionaryString;
                typeName = GetOrAddToDictionary(type.Name);
                return true;
            }
            else
                return knownTypeResolver.TryResolveType(type, declaredType, knownTypeResolver, out typeName, out typeNamespace);
        }

        public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
        {
            switch (typeNamespace)
            {
                case FEERULES_NAMESPACE:
                    switch (typeName)
                    {
                        case "FeeRule":
                            return typeof(FeeRule);
                    }
                    break;
                case FEERULES_CRITERIA_NAMESPACE:
                    {
                        Type type;

                        // The lookup uses the dictionary's default case-sensitive string
                        // comparison on the simple name.
                        if (CriteriaTypesDictionary.Value.TryGetValue(typeName, out type))
                            return type;
                    }
                    break;
                case FEERULES_ACTIONS_NAMESPACE:
                    {
                        Type type;

                        if (ActionTypesDictionary.Value.TryGetValue(typeName, out type))
                            return type;
                    }
                    break;
            }

            // Reached for unknown namespaces and for names that no dictionary holds.
            return knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, knownTypeResolver);
        }
    }
}
