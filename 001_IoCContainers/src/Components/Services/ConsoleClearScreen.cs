using System;

namespace IoCContainers.Components.Services
{
    public class ConsoleClearScreen : IClearScreen
    {
        public void ClearCurrentLine()
        {
            // Clears the line the cursor is on and returns the cursor to its start.
            Console.SetCursorPosition(0, Console.CursorTop);

            //Going from BufferWidth to Length because when we clear the screen we should maintain
            //a new line. Otherwise this will destroy our usability.
            for (int i = 0; i < Console.BufferWidth - 1; i++)
            {
                Console.Write(' ');
            }

            Console.SetCursorPosition(0, Console.CursorTop);
        }
    }
}
