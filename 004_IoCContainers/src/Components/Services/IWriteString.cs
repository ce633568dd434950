/*
 * Lets modes write text without using the console directly.
 */
namespace IoCContainers.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
