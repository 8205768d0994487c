/*
 * Plain data holder with public settable properties and no validation; string members stay null
 * until assigned.
 */
namespace SelnoVel.Stars.Forms
{
    
    
    public class UpdateRoot
    {
        
        public string tenant { get; set; }
        public string updatefilename { get; set; }
        public string removedir { get; set; }
        public string removefile { get; set; }
        public string version { get; set; }
        public string partitionKey { get; set; }
        public string rowKey { get; set; }
        /// <summary>
        /// Unlike the strings, this value type starts at DateTime.MinValue, not null.
        /// </summary>
        public System.DateTime timestamp { get; set; }
        public string eTag { get; set; }
    }
}
