/*
 * Abstraction for blanking the line the cursor is on.
 */
namespace ProgramShortcuts.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
