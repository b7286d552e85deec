// Stand-in for the Facebook SDK (Facebook.Unity): the login state. Nobody logs in here, so
// IsLoggedIn is false unless a test sets it.
namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsLoggedIn { get; set; }

        internal static void Reset()
        {
            IsLoggedIn = false;
        }
    }
}
