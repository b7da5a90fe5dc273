// Stands in for the AldaVio application: the command registry and the command runner.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AldaVio.Translation;

namespace AldaVio
{
    /// <summary>
    /// A command: the public static method NameSpaceAndClass.MethodName(Workspace) in Assembly,
    /// typed as CommandLongName, CommandAlt or ShortCut.
    /// </summary>
    public class CommandInfo
    {
        public string Assembly { get; set; }
        public string NameSpaceAndClass { get; set; }
        public string MethodName { get; set; }
        public string CommandLongName { get; set; }
        public string CommandAlt { get; set; }
        public string ShortCut { get; set; }

        /// <summary>
        /// True when the typed text names this command (any case).
        /// </summary>
        public bool Matches(string typed)
        {
            return Is(ShortCut, typed) || Is(CommandLongName, typed) || Is(CommandAlt, typed);
        }

        private static bool Is(string name, string typed)
        {
            return !string.IsNullOrEmpty(name) && string.Equals(name.Trim(), typed, StringComparison.OrdinalIgnoreCase);
        }

    }

    /// <summary>
    /// The workspace's commands: one registry (RegisterCommand or CommandInfos), run by name.
    /// </summary>
    public class Commands
    {
        private readonly Workspace workSpace;

        public Commands(Workspace ws)
        {
            workSpace = ws;
            CommandInfos = new List<CommandInfo>();
        }

        public IList<CommandInfo> CommandInfos { get; private set; }

        public void RegisterCommand(CommandInfo ci)
        {
            if (!CommandInfos.Contains(ci))
                CommandInfos.Add(ci);
        }

        public void UnRegisterCommand(CommandInfo ci)
        {
            CommandInfos.Remove(ci);
        }

        /// <summary>
        /// The command whose ShortCut, CommandLongName or CommandAlt is the typed text; null if none.
        /// </summary>
        public CommandInfo FindCommand(string typed)
        {
            if (string.IsNullOrWhiteSpace(typed))
                return null;
            typed = typed.Trim();
            return CommandInfos.FirstOrDefault(c => c.Matches(typed));
        }

        /// <summary>
        /// Runs the command the text names. False (and a history line) when no command has that name.
        /// </summary>
        public bool CommandExecute(string name)
        {
            CommandInfo ci = FindCommand(name);
            if (ci == null)
            {
                Echo(string.Format(xlate.TR("Unknown command: {0}"), name));
                return false;
            }
            MethodInfo method = FindMethod(ci);
            if (method == null)
            {
                Echo(string.Format(xlate.TR("Cannot find {0}.{1} in {2}"), ci.NameSpaceAndClass, ci.MethodName, ci.Assembly));
                return false;
            }
            try
            {
                method.Invoke(null, new object[] { workSpace });
            }
            catch (TargetInvocationException ex)
            {
                Echo(string.Format("{0}: {1}", ci.CommandLongName, ex.InnerException.Message));
                Gibraltar.Agent.Log.TraceInformation(ex.InnerException, "Command {0} failed", ci.CommandLongName);
            }
            return true;
        }

        /// <summary>
        /// public static void MethodName(Workspace) of the command's class: the loaded assembly of that name first,
        /// then the file in the plug-ins folder.
        /// </summary>
        private MethodInfo FindMethod(CommandInfo ci)
        {
            string asmName = ci.Assembly ?? "";
            if (asmName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || asmName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                asmName = asmName.Substring(0, asmName.Length - 4);
            Assembly asm = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => string.Equals(a.GetName().Name, asmName, StringComparison.OrdinalIgnoreCase));
            if (asm == null && workSpace.PluginsFolder != null)
            {
                string file = Path.Combine(workSpace.PluginsFolder, asmName + ".dll");
                if (File.Exists(file))
                    asm = System.Reflection.Assembly.LoadFrom(file);
            }
            Type type = asm?.GetType(ci.NameSpaceAndClass, false, true);
            return type?.GetMethod(ci.MethodName, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(Workspace) }, null);
        }

        /// <summary>
        /// Progress in percent, shown in the main window's progress bar.
        /// </summary>
        public void SetProgress(int percent)
        {
            SetProgress(100, percent);
        }

        public void SetProgress(int max, int val)
        {
            workSpace.MainForm?.SetProgress(max, val);
        }

        public static bool IsActiveDrawing(Workspace ws, bool bEcho)
        {
            if (ws.ActiveDrawing != null)
                return true;
            if (bEcho)
                ws.MainForm.CommandLine.AppendHistory(xlate.TR("No active drawing. Open a drawing first."));
            return false;
        }

        public static bool IsActiveProject(Workspace ws, bool echo)
        {
            if (ws.CurrentProjectLocation != null && ws.CurrentProjectConnection != null)
                return true;
            if (echo)
                ws.MainForm.CommandLine.AppendHistory(xlate.TR("No active project. Open a project first."));
            return false;
        }

        private void Echo(string text)
        {
            workSpace.MainForm?.CommandLine.AppendHistory(text);
        }
    }
}
