/*
 * Text output used by the modes for echoes, prompts and results.
 */
namespace IoCContainers.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
