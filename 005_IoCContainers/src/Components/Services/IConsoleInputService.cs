/*
 * Receives each key read from the console, one call per key.
 */
using System;
using IoCContainers.Components.Functions;

namespace IoCContainers.Components.Services
{
    public interface IConsoleInputService
    {
        void Handle(ConsoleKeyInfo consoleKey);
    }
}
