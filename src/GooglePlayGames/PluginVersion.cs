namespace GooglePlayGames
{
    /// <summary>
    /// Plugin version.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// An integer version
        /// </summary>
        public const int VersionInt = 2306;

        /// <summary>
        /// The version string
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// The minimum required version of GMS Core 
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000L;
    }
}
