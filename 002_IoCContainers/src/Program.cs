/*
 * Loads the Spring.NET context named spring.root. It then reads keys without echo and hands each
 * one to the ConsoleInput object until Escape is read.
 */
using System;
using Spring.Context.Support;
using IoCContainers.Components.Services;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            var context = ContextRegistry.GetContext("spring.root");
            while (true)
            {
                ConsoleKeyInfo keyInfo = Console.ReadKey(true);
                var consoleInputService = context.GetObject("ConsoleInput") as IConsoleInputService;
                // Escape is passed to Handle before the loop exits on it.
                consoleInputService.Handle(keyInfo);
                if (keyInfo.Key == ConsoleKey.Escape)
                {
                    break;
                }
            }
        }
    }
}
