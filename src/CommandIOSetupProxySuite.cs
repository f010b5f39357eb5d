/*
 * Groups the proxy sets that the setup UI binds to, each built once from the per-kind info objects
 * the editor passes in. String and vector input each get their own command-execution proxy, and
 * the vector input and the three output kinds also receive the command itself. Only the
 * string-input info is public; the proxies are internal to the assembly. No proxy is made for the
 * no-output case.
 */
namespace Agilent.B1500.CommandInterface.Operation
{
    using Agilent.B1500.CommandInterface.ServiceInterface;

    public class CommandIOSetupProxySuite
    {
        private CommandExecutionProxySet inputStringCommand;
        private CommandExecutionProxySet inputVectorCommand;
        private InputVectorProxySet inputVector;
        private OutputStringProxySet outputString;
        private OutputValueProxySet outputValue;
        private OutputVectorProxySet outputVector;
        private CommandInfo inputStringInfo;

        internal CommandIOSetupProxySuite(ICommandInterface command, CommandInfo inputStringInfo, CommandInfo inputVectorInfo, VariableInfo outputStringInfo, VariableInfo outputValueInfo, VariableInfo outputVectorInfo)
        {
            // String and vector input each get their own execution proxy over their own info. File
            // name and argument are kept alike only by the editor copying them into both infos.
            inputStringCommand = new CommandExecutionProxySet(inputStringInfo);
            inputVectorCommand = new CommandExecutionProxySet(inputVectorInfo);
            inputVector = new InputVectorProxySet(inputVectorInfo, command);
            outputString = new OutputStringProxySet(outputStringInfo, command);
            outputValue = new OutputValueProxySet(outputValueInfo, command);
            outputVector = new OutputVectorProxySet(outputVectorInfo, command);
            // Kept so callers can reach the string-input info directly; no matching accessor
            // exists for the vector input or the outputs.
            this.inputStringInfo = inputStringInfo;
        }

        public CommandInfo InputStringInfo
        {
            get { return inputStringInfo; }
        }

        internal CommandExecutionProxySet InputStringCommand
        {
            get { return inputStringCommand; }
        }
        internal CommandExecutionProxySet InputVectorCommand
        {
            get { return inputVectorCommand; }
        }
        internal InputVectorProxySet InputVector
        {
            get { return inputVector; }
        }
        internal OutputStringProxySet OutputString
        {
            get { return outputString; }
        }
        internal OutputValueProxySet OutputValue
        {
            get { return outputValue; }
        }
        internal OutputVectorProxySet OutputVector
        {
            get { return outputVector; }
        }
    }

}
