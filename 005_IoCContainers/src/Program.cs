/*
 * Configures the container, then reads keys without echoing them and hands each one to the input
 * service. Escape is passed on first and then ends the loop.
 */
using System;
using IoCContainers.Components.Services;
using StructureMap;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            Bootstrap.Components();
            while (true)
            {
                ConsoleKeyInfo consoleKey = Console.ReadKey(true);
                IConsoleInputService consoleInputService = ObjectFactory.GetInstance<IConsoleInputService>();
                consoleInputService.Handle(consoleKey);
                if (consoleKey.Key == ConsoleKey.Escape) break;
            }
        }
    }
}
