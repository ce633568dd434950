/*
 * Writes text straight to the console at the cursor, adding no newline.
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
