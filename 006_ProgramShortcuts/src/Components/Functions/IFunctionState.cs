/*
 * Contract for a selectable mode: announce itself, then handle keys.
 */
using System;

namespace ProgramShortcuts.Components.Functions
{
    public interface IFunctionState
    {
        void InteractWithUser(ConsoleKeyInfo consoleKeyInfo);
        void InformUserOfCurrentState();
    }
}
