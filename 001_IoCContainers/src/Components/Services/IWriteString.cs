/*
 * Contract for writing text, used by modes to echo keys and prompts.
 */
namespace IoCContainers.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
