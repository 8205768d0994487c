namespace SelnoVel.Stars
{
    /// <summary>
    /// This class provides extension methods for the Boolean class.
    /// </summary>
    public static class BooleanExtensionMethods
    {
        /// <summary>
        /// Gets the Int16 value of a Boolean object.
        /// </summary>
        /// <param name="boolean">A Boolean object on which to operate.</param>
        /// <returns>1 is the Boolean object is true; 0 if it is false.</returns>
        public static short ToInt16(this bool boolean) => boolean ? (short)1 : (short)0;
    }
}
