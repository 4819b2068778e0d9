using PrivoTec;

namespace PrivoTec
{
    /// <summary>
    /// Holds no state or members; constructor takes no arguments.
    /// </summary>
    internal class Utilities
    {
        public Utilities() { }
    }
}
