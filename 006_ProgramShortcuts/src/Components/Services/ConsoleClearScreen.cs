/*
 * Blanks the cursor's row with spaces, then returns the cursor to column zero.
 */
using System;

namespace ProgramShortcuts.Components.Services
{
    public class ConsoleClearScreen : IClearScreen
    {
        public void ClearCurrentLine()
        {
            Console.SetCursorPosition(0, Console.CursorTop);
            // Stops one column short so the cursor cannot wrap onto the next row.
            for (int i = 0; i < Console.BufferWidth - 1; i++)
            {
                Console.Write(' ');
            }
            Console.SetCursorPosition(0, Console.CursorTop);
        }
    }
}
