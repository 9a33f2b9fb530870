namespace LanveRia.Main
{
  /// <summary>
  /// Used to store what the current display Test/Retest/Repair button is.
  /// </summary>
  public enum ButtonState
  {
    /// <summary>
    /// The test button.
    /// </summary>
    Test,

    /// <summary>
    /// The repair button.
    /// </summary>
    Repair,

    /// <summary>
    /// The retest button.
    /// </summary>
    Retest
  }
}
