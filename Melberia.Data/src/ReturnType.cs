namespace Melberia.Data
{
    /// <summary>
    /// What Command.ExecuteQuery hands back.
    /// </summary>
    public enum ReturnType
    {
        DataTable
    }
}
