/*
 * Holds the two proxies for one vector output variable: a result proxy shared in kind with the
 * numeric set, and a read-values proxy over ValuesOutput. Both use the same VariableInfo and
 * command interface, are built on first access and are then cached.
 */
using Agilent.B1500.CommandInterface.ServiceInterface;
using System;

namespace Agilent.B1500.CommandInterface.Operation {
    public class OutputVectorProxySet {
        internal OutputVectorProxySet(VariableInfo argInfo, ICommandInterface argCommand) {
            if (argInfo == null || argCommand == null) {
                throw new System.ArgumentNullException();
            }
            result = null;
            readVals = null;
            info = argInfo;
            command = argCommand;
        }

        internal GuiModels.StringProxy Result {
            get {
                if (result == null) {
                    result = OutputResultProxy.Create(info, command);
                }
                return result;
            }
        }

        internal GuiModels.StringProxy ReadVals {
            get {
                // Null means not yet built, so OutputVectorProxy.Create runs at most once per set.
                if (readVals == null) {
                    readVals = OutputVectorProxy.Create(info, command);
                }
                return readVals;
            }
        }

        private GuiModels.StringProxy result;
        private GuiModels.StringProxy readVals;
        private VariableInfo info;
        private ICommandInterface command;
    }
}
