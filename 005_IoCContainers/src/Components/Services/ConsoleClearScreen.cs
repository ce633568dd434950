/*
 * Blanks the line the cursor is on by writing spaces up to one short of the buffer width, then
 * returns the cursor to column zero.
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
