using IoCContainers.Components.Services;
using Ninject;
using System;

namespace IoCContainers
{
    class Program
    {
        static void Main(string[] args)
        {
            var kernel = Bootstrap.Components();
            while (true)
            {
                var input = Console.ReadKey(true);
                // Each key asks the kernel again; because this binding is a singleton, every key
                // reaches the same service, so the selected mode carries over between keys.
                var consoleInputService = kernel.Get<IConsoleInputService>();
                consoleInputService.Handle(input);
                if (input.Key == ConsoleKey.Escape)
                {
                    return;
                }
            }
        }
    }
}
