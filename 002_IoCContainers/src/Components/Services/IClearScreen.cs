/*
 * The abstraction the modes use to blank the current line before a prompt.
 */
namespace IoCContainers.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
