namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// How a fixed-width data element is padded to its field length; None applies no padding.
    /// </summary>
    public enum DataElementJustification
    {
        /// <summary>
        /// Left justified
        /// </summary>
        Left = 0,
        /// <summary>
        /// Right justified
        /// </summary>
        Right = 1,

        /// <summary>
        /// No justification
        /// </summary>
        None = 2
    }
}
