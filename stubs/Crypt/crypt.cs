// Stand-in for the Crypt library that Settings.cs calls to hide the FTP user name and password.
// By the owner's rule no working decoder is written: the value is returned unchanged both ways,
// so the settings hold the values as they are written.
namespace Crypt
{
    public static class crypt
    {
        public static string kryptera(string value, string key, bool encrypt)
        {
            return value;
        }
    }
}
