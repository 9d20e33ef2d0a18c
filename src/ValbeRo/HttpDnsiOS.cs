/*
 * Static lookup entry point taking a game object name and a domain; its body is empty.
 */
namespace ValbeRo
{
    public class HttpDnsiOS
    {
        public static void GetHostByNameAsync(string gameObj, string domain)
        {
        }
    }
}
