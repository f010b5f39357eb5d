// Stand-in for the host program's CommandInterface.ServiceInterface: the command step that the
// host hands to the editor, and the settings it holds.
using System.Collections.Specialized;

namespace Agilent.B1500.CommandInterface.ServiceInterface
{
    /// <summary>
    /// What the step writes to the command: a list of strings, or a list variable with a format.
    /// </summary>
    public class CommandInfo
    {
        public string CommandFileName { get; set; } = "";
        public string CommandArgument { get; set; } = "";
        public string InputFormat { get; set; } = "";
        public string InputVector { get; set; } = "";
        public StringCollection InputParameters { get; } = new StringCollection();
    }

    /// <summary>
    /// The names of the variables that receive what the command returns.
    /// </summary>
    public class VariableInfo
    {
        public string ExitCodeOutput { get; set; } = "";
        public string ValueOutput { get; set; } = "";
        public string ValuesOutput { get; set; } = "";
        public string StdoutOutput { get; set; } = "";
        public string StdoutLengthOutput { get; set; } = "";
    }

    public interface ICommandInterface
    {
        CommandInfo CommandInfo { get; set; }
        VariableInfo VariableInfo { get; set; }
        string[] GetNumericVariables();
        string[] GetStringVariables();
        string[] GetVectorVariables();
    }

    /// <summary>
    /// The host's command step. It starts with a new CommandInfo and no VariableInfo.
    /// </summary>
    public class CommandExecutionStep : ICommandInterface
    {
        private string[] numericVariables;
        private string[] stringVariables;
        private string[] vectorVariables;

        public CommandExecutionStep(string[] numericVariables, string[] stringVariables, string[] vectorVariables)
        {
            this.numericVariables = numericVariables;
            this.stringVariables = stringVariables;
            this.vectorVariables = vectorVariables;
            CommandInfo = new CommandInfo();
        }

        public CommandInfo CommandInfo { get; set; }

        public VariableInfo VariableInfo { get; set; }

        public string[] GetNumericVariables()
        {
            return numericVariables;
        }

        public string[] GetStringVariables()
        {
            return stringVariables;
        }

        public string[] GetVectorVariables()
        {
            return vectorVariables;
        }
    }
}
