/*
 * Holds the two proxies for one numeric output variable: a result proxy and a read-value proxy,
 * both built from the same VariableInfo and command interface. Each proxy is created on first
 * access and cached, so later reads return the same instance. A null argument is rejected at
 * construction.
 */
using Agilent.B1500.CommandInterface.ServiceInterface;
using System;

namespace Agilent.B1500.CommandInterface.Operation {
    public class OutputValueProxySet {
        internal OutputValueProxySet(VariableInfo argInfo, ICommandInterface argCommand) {
            if (argInfo == null || argCommand == null) {
                throw new System.ArgumentNullException();
            }
            result = null;
            readVal = null;
            info = argInfo;
            command = argCommand;
        }

        internal GuiModels.StringProxy Result {
            get {
                // Null means not yet built, so OutputResultProxy.Create runs at most once per set.
                if (result == null) {
                    result = OutputResultProxy.Create(info, command);
                }
                return result;
            }
        }

        internal GuiModels.StringProxy ReadVal {
            get {
                if (readVal == null) {
                    readVal = OutputValueProxy.Create(info, command);
                }
                return readVal;
            }
        }

        private GuiModels.StringProxy result;
        private GuiModels.StringProxy readVal;
        private VariableInfo info;
        private ICommandInterface command;
    }
}
