/*
 * Contract for handling one key press read from the console.
 */
using System;

namespace IoCContainers.Components.Services
{
    public interface IConsoleInputService
    {
        void Handle(ConsoleKeyInfo consoleKey);
    }
}
