/*
 * Receives every key that Program reads from the console.
 */
using System;

namespace IoCContainers.Components.Services
{
    public interface IConsoleInputService
    {
        void Handle(ConsoleKeyInfo consoleKey);
    }
}
