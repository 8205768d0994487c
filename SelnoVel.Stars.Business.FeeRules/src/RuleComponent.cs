namespace SelnoVel.Stars.Business.FeeRules
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Serializable base for rule parts, each of which must produce its own clone.
    /// </summary>
    [DataContract]
    public abstract class RuleComponent : ICloneable
    {
        public abstract object Clone();
    }
}
