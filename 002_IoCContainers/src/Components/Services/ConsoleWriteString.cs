/*
 * Implements IWriteString by passing text unchanged to Console.Write.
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
