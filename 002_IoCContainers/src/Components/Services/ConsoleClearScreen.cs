/*
 * Blanks the current console line with spaces up to one column short of the buffer width, then
 * returns the cursor to column 0.
 */
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleClearScreen : IClearScreen
    {
        public void ClearCurrentLine()
        {
            Console.SetCursorPosition(0, Console.CursorTop);
            for (int index = 0; index < Console.BufferWidth - 1; index++)
            {
                Console.Write(' ');
            }
            Console.SetCursorPosition(0, Console.CursorTop);
        }
    }
}
