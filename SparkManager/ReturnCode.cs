namespace SparkManager
{
    /// <summary>
    /// Status codes of the engine's responses; 0 is success.
    /// </summary>
    public enum ReturnCode
    {
        OK = 0,
        RC_FAILED
    }

    /// <summary>
    /// Log categories of the engine link.
    /// </summary>
    public enum etSparkManagerLogCat
    {
        GENERAL
    }
}
