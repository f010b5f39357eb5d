/*
 * Adapts one variable's ValuesOutput string into a StringProxy. The proxy's setter and getter
 * write and read info.ValuesOutput, and its choices come from the command's vector variables,
 * fetched on each request for the list.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.CommandInterface.ServiceInterface;

namespace Agilent.B1500.CommandInterface.Operation {
    public class OutputVectorProxy {
        /// <summary>
        /// Private, so only Create builds instances and wraps their methods as delegates; a null
        /// argument throws ArgumentNullException.
        /// </summary>
        private OutputVectorProxy(VariableInfo argInfo, ICommandInterface argCommand) {
            if (argInfo == null || argCommand == null) {
                throw new System.ArgumentNullException();
            }
            info = argInfo;
            command = argCommand;
        }
        private string GetValue() {
            return info.ValuesOutput;
        }
        private void SetValue(string value) {
            info.ValuesOutput = value;
        }
        private string[] EnumValue() {
            return command.GetVectorVariables();
        }
        internal static StringProxy Create(VariableInfo argInfo, ICommandInterface argCommand) {
            OutputVectorProxy x = new OutputVectorProxy(argInfo, argCommand);
            return new StringProxy(x.SetValue, x.GetValue, null, null, x.EnumValue);
        }
        private VariableInfo info;
        private ICommandInterface command;
    }
}
