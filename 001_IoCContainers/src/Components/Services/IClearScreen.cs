/*
 * Contract for erasing the current console line before a mode prompt is written.
 */
namespace IoCContainers.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
