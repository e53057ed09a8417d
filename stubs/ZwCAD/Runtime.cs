// Stand-in for the CAD host's Runtime: how a plug-in declares its commands and its load entry.
using System;

namespace ZwSoft.ZwCAD.Runtime
{
    [Flags]
    public enum CommandFlags { Modal = 0, Redraw = 1, UsePickSet = 2 }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName)
        {
            Flags = flags;
        }

        public string GlobalName { get; private set; }

        public CommandFlags Flags { get; private set; }
    }

    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }
}
