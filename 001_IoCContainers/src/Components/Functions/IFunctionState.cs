/*
 * Contract for a console mode: react to keys and announce itself.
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
