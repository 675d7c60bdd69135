/*
 * Declares bool-returning delegate types for data operation hooks. All of them take no arguments
 * except ValidatingHandler.
 */
namespace Melberia.Data
{
    #region Event Delegates
    public delegate bool CommitDeletedHandler();
    public delegate bool CommitInsertedHandler();
    public delegate bool CommitUpdatedHandler();
    public delegate bool DeletedHandler();
    public delegate bool DeletingHandler();
    public delegate bool GettingHandler();
    public delegate bool GotHandler();
    public delegate bool InsertedHandler();
    public delegate bool InsertingHandler();
    public delegate bool UpdatedHandler();
    public delegate bool UpdatingHandler();
    /// <summary>
    /// Only this delegate receives the Persist.Operation being validated.
    /// </summary>
    public delegate bool ValidatingHandler(Persist.Operation operation);
    #endregion
}
