/*
 * Writes text to the console's standard output as given, adding no newline.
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
