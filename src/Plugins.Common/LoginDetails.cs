/*
 * Holds the user name returned by ILoginPlugin.Login.
 */
namespace Plugins.Common
{
    public class LoginDetails
    {
        public string UserName { get; set; }
    }
}
