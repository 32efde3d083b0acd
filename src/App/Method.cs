namespace ab
{
    /// <summary>
    /// Method that is used to detect change of the status.
    /// </summary>
    public enum Method
    {
        RegularCheck,
        CheckAfterNumLockKeyChange,
    }
}
