/*
 * The abstraction through which the modes write text to the output.
 */
namespace IoCContainers.Components.Services
{
    public interface IWriteString
    {
        void Write(string @string);
    }
}
