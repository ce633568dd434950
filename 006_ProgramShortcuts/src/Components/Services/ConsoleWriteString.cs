/*
 * Writes text to the console with no added line break.
 */
using System;

namespace ProgramShortcuts.Components.Services
{
    public class ConsoleWriteString : IWriteString
    {
        public void Write(string @string)
        {
            Console.Write(@string);
        }
    }
}
