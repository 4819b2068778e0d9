namespace PrivoTec
{
    /// <summary>
    /// Holds no state; CreateDateTimeName gives the time stamp that recording file names carry.
    /// </summary>
    internal class Utilities
    {
        public Utilities() { }

        /// <summary>
        /// The local time as yyyyMMddHHmmss, e.g. 20261214100000.
        /// </summary>
        public static string CreateDateTimeName()
        {
            return System.DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}
