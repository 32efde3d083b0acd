namespace ab
{
    /// <summary>
    /// GlobalState.DefaultHandler holds one; nothing calls a member of it.
    /// </summary>
    public sealed class CommonDefauls
    {
    }
}
