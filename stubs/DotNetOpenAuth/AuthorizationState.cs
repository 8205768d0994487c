// Stands in for DotNetOpenAuth.OAuth2's IAuthorizationState / AuthorizationState: the token a
// sign-in returns, with the members the program calls.
namespace DotNetOpenAuth.OAuth2
{
    public interface IAuthorizationState
    {
        string AccessToken { get; set; }
    }

    public class AuthorizationState : IAuthorizationState
    {
        public string AccessToken { get; set; }
    }
}
