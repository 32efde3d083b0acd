namespace ab
{
    /// <summary>
    /// Status of the key that will be hold.
    /// </summary>
    public enum Status
    {
        On,
        Off,
    }
}
