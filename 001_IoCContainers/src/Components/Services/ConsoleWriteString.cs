/*
 * Sends text straight to the console, with no buffering or formatting.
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
