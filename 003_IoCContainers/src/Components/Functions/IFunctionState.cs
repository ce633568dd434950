/*
 * Contract for a keyboard mode: announce itself, then handle each key.
 */
using System;

namespace IoCContainers.Components.Functions
{
    public interface IFunctionState
    {
        void InteractWithUser(ConsoleKeyInfo consoleKeyInfo);

        void InformUserOfCurrentState();
    }
}
