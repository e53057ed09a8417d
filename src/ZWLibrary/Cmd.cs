namespace ZWLibrary
{
    /// <summary>
    /// A command with a name, and the help file and topic that belong to it.
    /// </summary>
    public abstract class Cmd
    {
        public abstract string cmdname();

        public abstract string helppath();

        public abstract string helpID();
    }
}
