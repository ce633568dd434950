/*
 * The modes call this to blank the line before drawing their label.
 */
namespace IoCContainers.Components.Services
{
    public interface IClearScreen
    {
        void ClearCurrentLine();
    }
}
