/*
 * Contract for signing a named user in, optionally persistently, and out.
 */
namespace Cyvevo.Controllers
{
    public interface IFormsAuthentication
    {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
