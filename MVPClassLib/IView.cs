/*
 * Members every view shares: key, user, error message and validation.
 */
namespace MVPClassLib.Views
{
    public interface IView
    {
        int KeyId { get; }
        int UserId { get; set; }
        MVPClassLib.General.Message errorMessage { get; set; }
        bool validateUI();
    }
}
