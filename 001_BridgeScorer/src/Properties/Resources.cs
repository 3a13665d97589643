/*
 * Gives typed access to the program's embedded resources, two images and two byte arrays. Each is
 * fetched by name from one shared ResourceManager.
 */
namespace Bridge_Scorer.Properties
{
    /// <summary>
    /// Strongly typed access to the program's resources (Properties/Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The ResourceManager is created on first use and kept, and later reads reuse it.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new System.Resources.ResourceManager("Bridge_Scorer.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap Bridge_Gem_Copyright_2024 => (System.Drawing.Bitmap)ResourceManager.GetObject("Bridge_Gem_Copyright_2024");
        internal static System.Drawing.Bitmap MvmtCardFooter => (System.Drawing.Bitmap)ResourceManager.GetObject("MvmtCardFooter");
        /// <summary>
        /// GetObject returns null for a missing name, so these properties then give null rather
        /// than throwing.
        /// </summary>
        internal static byte[] Recover_Event => (byte[])ResourceManager.GetObject("Recover_Event");
        internal static byte[] Relaunch_BCS => (byte[])ResourceManager.GetObject("Relaunch_BCS");
    }
}
