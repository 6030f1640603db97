namespace HC.Web.Common.Enums
{
    /// <summary>
    /// How a mailbox filters spam: as the server does, not at all, or by its own SCL thresholds.
    /// </summary>
    public enum ContentFilteringConfigEnum
    {
        ServerDefault,
        DisableAntispam,
        Custom
    }
}
