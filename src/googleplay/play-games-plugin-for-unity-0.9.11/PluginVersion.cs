namespace GooglePlayGames
{

    /// <summary>
    /// Defines version of this plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version integer indicates the major version.
        /// </summary>
        public const int VersionInt = 2306;

        /// <summary>
        /// The version string indicates finer grained, incremental changes.
        /// </summary>
        public const string VersionString = "0.9.02";

        /// <summary>
        /// The minimum version of the Google Play Services APK.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000L;
    }
}
