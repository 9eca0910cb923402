namespace GooglePlayGames {
public class PluginVersion {
  /// <summary>
  /// Both constants name the same release; update them together.
  /// </summary>
  public const int VersionInt = 0x0911; // Play Games Plugin for Unity v0.9.11
  public const string VersionString = "0.9.11";
  public const long MinGmsCoreVersionCode = 6111000;  // Don't change, no matter the package version.
}
}
