// Stand-in for the CAD host's Runtime: how a plug-in declares its commands and its load entry.
using System;

namespace ZwSoft.ZwCAD.Runtime
{
    [Flags]
    public enum CommandFlags { Redraw = 1, UsePickSet = 2 }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName)
        {
        }

        public string GlobalName { get; private set; }
    }

    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }
}
