/*
 * Blanks the cursor's console row by writing spaces from column 0, stopping one short of the
 * buffer width. It then puts the cursor back at column 0, so the next write starts at the left of
 * the blank line.
 */
using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleClearScreen : IClearScreen
    {
        public void ClearCurrentLine()
        {
            Console.SetCursorPosition(0, Console.CursorTop);
            for (int i = 0; i < Console.BufferWidth - 1; i++)
            {
                Console.Write(' ');
            }
            Console.SetCursorPosition(0, Console.CursorTop);
        }
    }
}
