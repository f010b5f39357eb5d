/*
 * Edits how a command-interface statement takes its input and returns its output. It keeps one
 * CommandInfo per input kind and one VariableInfo per output kind, so switching kinds in the UI
 * does not lose what was entered for another kind. The constructor puts the command's current
 * infos into the matching slots, builds a proxy suite over the slots and hands it to the UI with
 * the starting kinds. UI events then swap the working infos and write them back to the command. A
 * command change from the UI is raised again as StatementChanged, and edit-menu requests are
 * passed on to this class's own subscribers.
 */
namespace Agilent.B1500.CommandInterface.Operation
{
    using Agilent.B1500.CommandInterface.ServiceInterface;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.InterOpModels;
    using Agilent.B1500.Scripting.Operation;
    using System;
    using System.Windows.Forms;

    public class CommandIOSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging, IObjectGuiMediator, IStatementChangeReporter, IEditMenuChangeRequestReporter
    {
        private ICommandInterface command;
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// One object per input kind, built in the constructor and never replaced afterwards; the
        /// kind not selected keeps its values until it is selected again.
        /// </summary>
        private CommandInfo inputStringInfo;
        private CommandInfo inputVectorInfo;
        private CommandIOSetupUI editorUI;
        private CommandIOSetupProxySuite proxy;
        /// <summary>
        /// Unlike the other output slots, this one is not given to the proxy suite; it is only used
        /// as the working info when the UI selects no output.
        /// </summary>
        private VariableInfo outputNothingInfo;
        private VariableInfo outputStringInfo;
        private VariableInfo outputValueInfo;
        private VariableInfo outputVectorInfo;
        /// <summary>
        /// The infos in effect, always one of the per-kind slot objects, and the objects written
        /// back to the command.
        /// </summary>
        private CommandInfo workingCmdInfo;
        private VariableInfo workingVarInfo;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        public CommandIOSetupEditor(ICommandInterface command)
            : base(command)
        {
            Throw.ForNull(command);
            this.command = command;
            workingCmdInfo = command.CommandInfo;
            workingVarInfo = command.VariableInfo;
            // A command without variable info gets an empty one, because GetOutputType and the
            // slot logic below both reject null.
            if (workingVarInfo == null)
            {
                workingVarInfo = new VariableInfo();
            }
            // The slots must exist before the next two calls overwrite the matching ones with the
            // command's own objects; otherwise the kinds not in use would be null when the proxy
            // suite is built.
            InitializeInfoModule();
            SetCommandInfoModule(workingCmdInfo);
            SetVariableInfoModule(workingVarInfo);
            // Both input slots start with the same file name and argument, so switching between
            // string and vector input keeps the command line; one of the two targets is the
            // working info itself.
            inputStringInfo.CommandFileName = workingCmdInfo.CommandFileName;
            inputVectorInfo.CommandFileName = workingCmdInfo.CommandFileName;
            inputStringInfo.CommandArgument = workingCmdInfo.CommandArgument;
            inputVectorInfo.CommandArgument = workingCmdInfo.CommandArgument;
            proxy = new CommandIOSetupProxySuite(command, inputStringInfo, inputVectorInfo, outputStringInfo, outputValueInfo, outputVectorInfo);
            editorUI = new CommandIOSetupUI();
            editorUI.InputValueChanged += this.InputUI_ValueChanged;
            editorUI.OutputValueChanged += this.OutputUI_ValueChanged;
            editorUI.TypeChanged += this.UI_TypeChanged;
            editorUI.CommandChanged += this.UI_CommandChanged;
            editorUI.EditMenuChangeRequest += editorUI_EditMenuChangeRequest;
            // A no-op subscriber, so OnStatementChanged can invoke the event without a null check
            // even when no one else has subscribed.
            statementChanged = Fallback;
            editorUI.SetProxy(proxy, GetInputType(workingCmdInfo), GetOutputType(workingVarInfo));
        }

        /// <summary>
        /// Forwards the UI's edit-menu request unchanged to this editor's subscribers, and drops it
        /// when there are none.
        /// </summary>
        void editorUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
                editMenuChangeRequest(list, menu);
        }

        private void InitializeInfoModule()
        {
            inputStringInfo = new CommandInfo();
            inputVectorInfo = new CommandInfo();
            outputNothingInfo = new VariableInfo();
            outputStringInfo = new VariableInfo();
            outputValueInfo = new VariableInfo();
            outputVectorInfo = new VariableInfo();
        }

        /// <summary>
        /// Only the slot matching the info's own kind is replaced; the other input slot stays as
        /// the fresh object from InitializeInfoModule.
        /// </summary>
        private void SetCommandInfoModule(CommandInfo info)
        {
            switch (GetInputType(info))
            {
                case CommandInputType.None:
                default:
                    return;
                case CommandInputType.String:
                    inputStringInfo = info;
                    return;
                case CommandInputType.Vector:
                    inputVectorInfo = info;
                    return;
            }
        }

        private void SetVariableInfoModule(VariableInfo info)
        {
            switch (GetOutputType(info))
            {
                case CommandOutputType.None:
                    outputNothingInfo = info;
                    return;
                case CommandOutputType.String:
                    outputStringInfo = info;
                    return;
                case CommandOutputType.Value:
                    outputValueInfo = info;
                    return;
                case CommandOutputType.Vector:
                    outputVectorInfo = info;
                    return;
                default:
                    return;
            }
        }

        public object Target
        {
            get { return command; }
        }

        public Control Gui
        {
            get { return editorUI; }
        }

        /// <summary>
        /// Returns Vector when InputVector is non-empty and String otherwise, so None never comes
        /// from here.
        /// </summary>
        private static CommandInputType GetInputType(CommandInfo info)
        {
            Throw.ForNull(info);
            if (info.InputVector.Length > 0)
            {
                return CommandInputType.Vector;
            }
            else
            {
                return CommandInputType.String;
            }
        }

        /// <summary>
        /// An empty ExitCodeOutput means None whatever the other fields hold. Otherwise ValueOutput
        /// is checked before ValuesOutput: with ExitCodeOutput "e", ValueOutput "" and ValuesOutput
        /// "v", the result is Vector, and if ValueOutput were also set, Value would win.
        /// </summary>
        private static CommandOutputType GetOutputType(VariableInfo info)
        {
            Throw.ForNull(info);
            if (info.ExitCodeOutput.Length > 0)
            {
                if (info.ValueOutput.Length > 0)
                {
                    return CommandOutputType.Value;
                }
                else if (info.ValuesOutput.Length > 0)
                {
                    return CommandOutputType.Vector;
                }
                else
                {
                    return CommandOutputType.String;
                }
            }
            else
            {
                return CommandOutputType.None;
            }
        }

        /// <summary>
        /// Stores the working info on the command, then copies its file name and argument into both
        /// input slots, so a later switch of input kind carries the edited command line along.
        /// </summary>
        private void InputUI_ValueChanged(object sender, EventArgs e)
        {
            command.CommandInfo = workingCmdInfo;
            inputStringInfo.CommandFileName = workingCmdInfo.CommandFileName;
            inputVectorInfo.CommandFileName = workingCmdInfo.CommandFileName;
            inputStringInfo.CommandArgument = workingCmdInfo.CommandArgument;
            inputVectorInfo.CommandArgument = workingCmdInfo.CommandArgument;
        }

        private void OutputUI_ValueChanged(object sender, EventArgs e)
        {
            command.VariableInfo = workingVarInfo;
        }

        private void UI_TypeChanged(object sender, EventArgs e)
        {
            // Only type changes raised by this editor's own UI are handled.
            if (sender.Equals(editorUI))
            {
                switch (editorUI.InputType)
                {
                    // None or an unknown input type leaves the working command info as it is; it
                    // is still written back to the command below.
                    case CommandInputType.None:
                    default:
                        break;
                    case CommandInputType.String:
                        workingCmdInfo = inputStringInfo;
                        break;
                    case CommandInputType.Vector:
                        workingCmdInfo = inputVectorInfo;
                        break;
                }
                command.CommandInfo = workingCmdInfo;
                // An output type outside the four cases leaves workingVarInfo unchanged.
                switch (editorUI.OutputType)
                {
                    case CommandOutputType.String:
                        workingVarInfo = outputStringInfo;
                        break;
                    case CommandOutputType.Value:
                        workingVarInfo = outputValueInfo;
                        break;
                    case CommandOutputType.Vector:
                        workingVarInfo = outputVectorInfo;
                        break;
                    case CommandOutputType.None:
                        workingVarInfo = outputNothingInfo;
                        break;
                }
                command.VariableInfo = workingVarInfo;
            }
        }

        private void UI_CommandChanged(object sender, EventArgs e)
        {
            OnStatementChanged();
        }

        public void SetItemizer(IItemizer itemizer)
        {
            editorUI.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            editorUI.SetMessenger(messenger);
        }

        private event EventHandler statementChanged;
        event EventHandler IStatementChangeReporter.StatementChanged
        {
            add { statementChanged += value; }
            remove { statementChanged -= value; }
        }

        /// <summary>
        /// Relies on the Fallback subscription from the constructor; without it this call throws
        /// when there are no subscribers.
        /// </summary>
        protected void OnStatementChanged()
        {
            statementChanged(this, EventArgs.Empty);
        }

        static void Fallback(object sender, EventArgs e)
        {
        }

    }
}
