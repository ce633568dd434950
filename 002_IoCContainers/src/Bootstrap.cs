/*
 * Holds a static Components method whose body is empty, so calling it has no effect.
 */
namespace IoCContainers
{
    public class Bootstrap
    {
        public static void Components()
        {
        }
    }
}
