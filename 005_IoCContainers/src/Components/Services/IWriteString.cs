/*
 * Abstraction for writing text at the current output position.
 */
namespace IoCContainers.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
