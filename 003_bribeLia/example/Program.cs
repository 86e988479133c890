// Example: does the report designer's part for the dialogs and controls of RdlDesign.
// Usage: RdlDesign.Example.exe <command> [arguments]
using System;
using System.Windows.Forms;

namespace bribeLia.RdlDesign.Example
{
    static class Program
    {
        /// <summary>
        /// The WinForms dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // With no argument the command is "", which reaches the default case and exits with 1.
            string command = args.Length > 0 ? args[0] : "";
            // Commands are matched exactly and case-sensitively. Each command's return value
            // becomes the exit code, and only action receives the arguments.
            switch (command)
            {
                case "expr":
                    return ExprCommand.Run();
                case "visibility":
                    return VisibilityCommand.Run();
                case "selector":
                    return SelectorCommand.Run();
                case "groupfilter":
                    return FilterCommands.GroupFilter();
                case "wizard":
                    return FilterCommands.Wizard();
                case "action":
                    return ActionCommand.Run(args);
                default:
                    Console.WriteLine("Usage: RdlDesign.Example.exe <command> [arguments]");
                    return 1;
            }
        }
    }
}
