namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    /// <summary>
    /// Switch state for a module; Off is the default value.
    /// </summary>
    public enum OffOn
    {
        /// <summary>
        /// Disable module
        /// </summary>
        Off,

        /// <summary>
        /// Enable module
        /// </summary>
        On
    }
}
