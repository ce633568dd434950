/*
 * The abstraction for handling one key read from the console.
 */
using System;

namespace IoCContainers.Components.Services
{
    public interface IConsoleInputService
    {
        void Handle(ConsoleKeyInfo consoleKey);
    }
}
