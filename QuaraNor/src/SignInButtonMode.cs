/*
 * Two states of the sign-in button: sign in or sign out.
 */
namespace QuaraNor
{
    public enum SignInButtonMode
    {
        SignIn, SignOut
    }
}
