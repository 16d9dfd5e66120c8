namespace CyviRel.AinoMetadataBulk.ValueList
{
  /// <summary>
  /// Possible statuses for value list sync.
  /// </summary>
  public enum ValueListSynchronizerStatus
  {
    /// <summary>
    /// Nothing in progress.
    /// </summary>
    Idle,
    /// <summary>
    /// Normal sync in progress.
    /// </summary>
    Running
  }
}
