/*
 * Abstraction for writing a piece of text to the output.
 */
namespace ProgramShortcuts.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
