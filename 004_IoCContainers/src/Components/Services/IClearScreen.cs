/*
 * Blanks the current output line so a mode can redraw its label there.
 */
namespace IoCContainers.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
