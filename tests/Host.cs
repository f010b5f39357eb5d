/*
 * Test fixture that builds a command execution step, optionally lets a test adjust it, passes it
 * to the editor provider and shows the resulting editor Gui docked in a visible form. It counts
 * statement-change events and records every edit-menu change request with its list, so tests can
 * assert on them. Helpers find controls by name, press buttons or radio buttons, and read combo
 * box items. Test parallelization is disabled for the assembly, so tests run one after another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.CommandInterface.Operation;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Scripting.Operation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommandIOSetup.Tests
{
    /// <summary>
    /// Joins the editor as the host does: a step, the provider's editor, its Gui shown in a form.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        public readonly CommandExecutionStep Step = new CommandExecutionStep(new[] { "Ret", "Len" }, new[] { "Reply" }, new[] { "Volts", "Currents" });
        public readonly IObjectGuiMediator Editor;
        public readonly List<KeyValuePair<int[], IEditMenu>> MenuRequests = new List<KeyValuePair<int[], IEditMenu>>();
        public int StatementChanges;
        private readonly Form form = new Form();

        public Host(Action<CommandExecutionStep> prepare = null)
        {
            // The step is adjusted before Create, so the editor is built from the prepared step.
            if (prepare != null)
            {
                prepare(Step);
            }
            Editor = new CommandIOSetupEditorProvider().Create(Step);
            ((IStatementChangeReporter)Editor).StatementChanged += (sender, e) => StatementChanges++;
            ((IEditMenuChangeRequestReporter)Editor).EditMenuChangeRequest += (list, menu) => MenuRequests.Add(new KeyValuePair<int[], IEditMenu>(list, menu));
            Editor.Gui.Dock = DockStyle.Fill;
            form.Size = new Size(680, 760);
            form.Controls.Add(Editor.Gui);
            form.Show();
            // Processes pending window messages so the shown form and its controls are in place
            // before a test queries them.
            Application.DoEvents();
        }

        public Control Get(string name)
        {
            // Single throws unless exactly one control anywhere in the Gui has this name.
            return Editor.Gui.Controls.Find(name, true).Single();
        }

        public Control Get(string pane, string name)
        {
            return Get(pane).Controls.Find(name, true).Single();
        }

        public bool Shows(string pane)
        {
            return Editor.Gui.Controls.Find(pane, true).Length > 0;
        }

        public void Press(Control control)
        {
            // Any control that is not a RadioButton is cast to Button, so other types throw
            // InvalidCastException.
            if (control is RadioButton)
            {
                ((RadioButton)control).PerformClick();
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }

        public void Press(string name)
        {
            Press(Get(name));
        }

        /// <summary>
        /// A control of the Write String entry at the given index.
        /// </summary>
        public Control Entry(int index, string name)
        {
            // Passing false searches only the direct children of the entry at index.
            return Get("editors").Controls[index].Controls.Find(name, false).Single();
        }

        public string[] Choices(string pane, string name)
        {
            ComboBox field = (ComboBox)Get(pane, name);
            // Opens and closes the list, so the items read are those present after a drop-down.
            field.DroppedDown = true;
            field.DroppedDown = false;
            // Cast throws if any item is not a string.
            return field.Items.Cast<string>().ToArray();
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
