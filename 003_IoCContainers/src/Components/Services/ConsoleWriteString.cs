/*
 * Sends text to the console as given, adding no newline.
 */
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleWriteString : IWriteString
    {
        public void Write(string @string)
        {
            Console.Write(@string);
        }
    }
}
