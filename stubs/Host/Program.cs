// Stand-in for the CAD host program. It loads the plug-in by path, calls its
// IExtensionApplication, and runs commands typed on standard input, one a line, on the UI thread:
// the plug-in's [CommandMethod]s by name, and NEW, SELECT [id ...], XDATA id and QUIT of its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace Host
{
    static class Program
    {
        static readonly Dictionary<string, MethodInfo> _commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);

        [STAThread]
        static void Main(string[] args)
        {
            IExtensionApplication app = null;
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                if (typeof(IExtensionApplication).IsAssignableFrom(type))
                {
                    app = (IExtensionApplication)Activator.CreateInstance(type);
                }
                foreach (MethodInfo method in type.GetMethods())
                {
                    foreach (CommandMethodAttribute command in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                    {
                        // Only the name is registered, so flags such as UsePickSet change nothing
                        // about how a command runs here.
                        _commands[command.GlobalName] = method;
                    }
                }
            }

            Control ui = new Control();
            ui.CreateControl();
            app.Initialize();

            // Each line waits for its command to end, so a prompt of the command reads the next line.
            Thread reader = new Thread(delegate()
            {
                string line;
                while (null != (line = Console.ReadLine()) && false == "QUIT".Equals(line.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    ui.Invoke((MethodInvoker)delegate { Run(line); });
                }
                ui.Invoke((MethodInvoker)Application.ExitThread);
            });
            reader.IsBackground = true;
            reader.Start();
            Application.Run();
            app.Terminate();
        }

        static void Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (0 == words.Length)
            {
                return;
            }
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            try
            {
                switch (words[0].ToUpperInvariant())
                {
                    case "NEW":
                        Console.WriteLine(doc.Database.Add(new DBObject()));
                        return;
                    case "SELECT":
                        doc.Editor.SetImpliedSelection(words.Skip(1).Select(w => new ObjectId(long.Parse(w))).ToArray());
                        return;
                    case "XDATA":
                        ResultBuffer xdata = doc.TransactionManager.StartTransaction().GetObject(new ObjectId(long.Parse(words[1])), OpenMode.ForRead).XData;
                        foreach (TypedValue tv in null == xdata ? new TypedValue[0] : xdata.AsArray())
                        {
                            Console.WriteLine(tv.TypeCode + " " + tv.Value);
                        }
                        return;
                }

                MethodInfo method;
                if (false == _commands.TryGetValue(words[0], out method))
                {
                    Console.WriteLine("Unknown command: " + words[0]);
                    return;
                }
                // A non-static command method gets a new instance of its class on every run here,
                // unlike the host, which keeps one instance of the class for each document.
                method.Invoke(method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType), null);
            }
            catch (System.Exception e)
            {
                Console.WriteLine((e.InnerException ?? e).Message);
            }
        }
    }
}
