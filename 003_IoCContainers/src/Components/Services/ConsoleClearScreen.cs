/*
 * Blanks the cursor's line with spaces and returns to column 0. It writes one less than the buffer
 * width, stopping short of the last column.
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
