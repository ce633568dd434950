/*
 * Abstraction for blanking the console line the cursor is on.
 */
namespace IoCContainers.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
