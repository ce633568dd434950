/*
 * A console mode that announces itself when selected and then handles each key press.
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
