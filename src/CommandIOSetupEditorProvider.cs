/*
 * Creates a CommandIOSetupEditor for any target that implements ICommandInterface. Create returns
 * null for every other target, including null, because Test fails for it.
 */
namespace Agilent.B1500.CommandInterface.Operation
{
    using Agilent.B1500.CommandInterface.ServiceInterface;
    using Agilent.B1500.GuiModels;

    public class CommandIOSetupEditorProvider : IObjectGuiMediatorProvider
    {
        private CommandIOSetupEditor CreateEditor(ICommandInterface command)
        {
            return new CommandIOSetupEditor(command);
        }

        public IObjectGuiMediator Create(object target)
        {
            CommandIOSetupEditor editorModel;
            if (Test(target))
            {
                editorModel = CreateEditor(target as ICommandInterface);
            }
            else
            {
                editorModel = null;
            }
            return editorModel;
        }

        public bool Test(object target)
        {
            return target is ICommandInterface;
        }
    }
}
