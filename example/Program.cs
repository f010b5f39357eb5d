// Stand-in for the host program: it hands one command step to the editor provider, shows the
// editor, runs the Edit menu as the editor asks, and prints the step's settings.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.CommandInterface.Operation;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Operation;

namespace ExampleHost
{
    /// <summary>
    /// Runs as a plain Windows Forms window: the Edit items are built before the first editor
    /// opens, each click is forwarded by name to the IEditMenu that the editor named last, and the
    /// step's settings go to the console both on Reopen and when the window closes.
    /// </summary>
    public class HostForm : Form
    {
        // IEditMenu's commands, in the order that MenuStateList counts them.
        private static readonly string[] commands = { "Cut", "Copy", "Paste", "Rename", "Delete", "DeleteAll", "Select", "SelectAll", "UnSelectAll", "Extended", "RemarkFlag" };

        /// <summary>
        /// The three arrays are the step's numeric, string and vector variable names, handed back
        /// as they are by GetNumericVariables, GetStringVariables and GetVectorVariables.
        /// </summary>
        private ICommandInterface step = new CommandExecutionStep(new[] { "Ret", "Len" }, new[] { "Reply" }, new[] { "Volts", "Currents" });
        private IObjectGuiMediatorProvider provider = new CommandIOSetupEditorProvider();
        /// <summary>
        /// Runs parallel to commands, so editItems[i] is the item for the command at the IEditMenu
        /// index i that MenuStateList's lists name.
        /// </summary>
        private ToolStripMenuItem[] editItems = new ToolStripMenuItem[commands.Length];
        private IObjectGuiMediator editor;
        /// <summary>
        /// Set only by Editor_EditMenuChangeRequest; it is null after every Open, because the
        /// initial request passes no menu.
        /// </summary>
        private IEditMenu menuTarget;

        public HostForm()
        {
            Text = "Windows Command Execution";
            Size = new Size(680, 760);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem edit = new ToolStripMenuItem("Edit");
            for (int i = 0; i < commands.Length; i++)
            {
                // Copied into a local so each handler keeps its own command; a handler that
                // captured i would read commands.Length at click time and fail.
                string command = commands[i];
                // The method is looked up on IEditMenu by the item's text and invoked on
                // menuTarget at click time, so it reaches whichever field or pane the editor named
                // last, not the one current when the item was built.
                editItems[i] = new ToolStripMenuItem(command, null, (sender, e) => typeof(IEditMenu).GetMethod(command).Invoke(menuTarget, null));
                edit.DropDownItems.Add(editItems[i]);
            }
            menu.Items.Add(edit);
            menu.Items.Add(new ToolStripMenuItem("Reopen", null, (sender, e) => Reopen()));
            MainMenuStrip = menu;
            Controls.Add(menu);
            // Must come after the loop: Open sets Enabled on every entry of editItems, and those
            // entries are still null before the loop fills them.
            Open();
            FormClosed += (sender, e) => PrintStep();
        }

        private void Open()
        {
            // Test is asked first because Create is expected to give null, not an editor, for a
            // target the provider refuses.
            if (!provider.Test(step))
            {
                throw new InvalidOperationException("The provider refuses the step.");
            }
            editor = provider.Create(step);
            ((IStatementChangeReporter)editor).StatementChanged += (sender, e) => Console.WriteLine("StatementChanged");
            ((IEditMenuChangeRequestReporter)editor).EditMenuChangeRequest += Editor_EditMenuChangeRequest;
            // Starts the Edit menu from the init state, an empty list with no target, so every
            // item is disabled until the editor asks otherwise; on Reopen this also drops the
            // target that belonged to the disposed editor.
            Editor_EditMenuChangeRequest(new MenuStateList().MenuEditInitState, null);
            editor.Gui.Dock = DockStyle.Fill;
            Controls.Add(editor.Gui);
            // Windows Forms docks controls from the back of the z-order to the front, so bringing
            // the editor to the front lets it fill only the space left below the menu strip.
            editor.Gui.BringToFront();
        }

        private void Reopen()
        {
            // The old editor is removed and disposed before a new one is built on the same step,
            // so the new editor shows only what the step itself holds, which PrintStep shows in
            // between.
            Controls.Remove(editor.Gui);
            editor.Gui.Dispose();
            PrintStep();
            Open();
        }

        private void Editor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            menuTarget = menu;
            for (int i = 0; i < editItems.Length; i++)
            {
                // An item is enabled only if its index is in the list; MenuEditButtonSelectState,
                // { 6 }, enables Select alone.
                editItems[i].Enabled = list.Contains(i);
            }
        }

        private void PrintStep()
        {
            CommandInfo info = step.CommandInfo;
            Console.WriteLine("CommandFileName: " + info.CommandFileName);
            Console.WriteLine("CommandArgument: " + info.CommandArgument);
            // InputParameters is a StringCollection, so Cast gives LINQ a sequence of strings; the
            // quotes keep empty entries visible.
            Console.WriteLine("InputParameters: " + string.Join(", ", info.InputParameters.Cast<string>().Select(p => "\"" + p + "\"")));
            Console.WriteLine("InputVector: " + info.InputVector);
            Console.WriteLine("InputFormat: " + info.InputFormat);
            VariableInfo variables = step.VariableInfo;
            // VariableInfo can be null, and then the output names are skipped.
            if (variables != null)
            {
                Console.WriteLine("ExitCodeOutput: " + variables.ExitCodeOutput);
                Console.WriteLine("StdoutOutput: " + variables.StdoutOutput);
                Console.WriteLine("StdoutLengthOutput: " + variables.StdoutLengthOutput);
                Console.WriteLine("ValueOutput: " + variables.ValueOutput);
                Console.WriteLine("ValuesOutput: " + variables.ValuesOutput);
            }
        }

        /// <summary>
        /// Windows Forms, including the clipboard that the fields' Edit commands use, needs a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new HostForm());
        }
    }
}
