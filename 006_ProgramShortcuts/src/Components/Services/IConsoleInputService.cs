/*
 * Takes one key press at a time from the main loop.
 */
using System;

namespace ProgramShortcuts.Components.Services
{
    public interface IConsoleInputService
    {
        void Handle(ConsoleKeyInfo consoleKey);
    }
}
