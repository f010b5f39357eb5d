/*
 * Drives the editor from CommandIOSetupEditorProvider through the Host helper: each test opens an
 * editor on a command step, sometimes filling the step first, then types into controls found by
 * name, presses radio buttons and collection buttons, and checks both what the controls show and
 * what the step's CommandInfo and VariableInfo hold. Switching the write or read type swaps the
 * whole info object, so several tests keep a reference to one and compare it later with
 * Assert.Same. Each Host sits in a using block and is disposed at the end of its test.
 */
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.CommandInterface.Operation;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Xunit;

namespace CommandIOSetup.Tests
{
    public class EditorTests
    {
        [Fact]
        public void ProviderAcceptsOnlyACommandStep()
        {
            // Test accepts the command step, and Create wraps that very object as Target; a plain
            // string is refused by Test, and Create then gives null rather than throwing.
            var provider = new CommandIOSetupEditorProvider();
            var step = new CommandExecutionStep(new string[0], new string[0], new string[0]);
            Assert.True(provider.Test(step));
            Assert.Same(step, provider.Create(step).Target);
            Assert.False(provider.Test("step"));
            Assert.Null(provider.Create("step"));
        }

        [Fact]
        public void OpensOnWhatTheStepHolds()
        {
            // The lambda fills the step that the editor then opens on, so every check below reads
            // state the editor took from the step.
            using (var host = new Host(step =>
            {
                step.CommandInfo.CommandFileName = "run.exe";
                step.CommandInfo.CommandArgument = "/q";
                step.CommandInfo.InputVector = "Volts";
                step.VariableInfo = new VariableInfo { ExitCodeOutput = "Ret", ValueOutput = "Len" };
            }))
            {
                Assert.Equal("run.exe", host.Get("commandField").Text);
                Assert.Equal("/q", host.Get("argumentField").Text);
                // A non-empty InputVector selects the list write type, and an ExitCodeOutput with
                // a ValueOutput selects the value read type; the theory near the end traces more
                // cases.
                Assert.True(((RadioButton)host.Get("writeListRadioButton")).Checked);
                Assert.True(((RadioButton)host.Get("readValueRadioButton")).Checked);
                // Two names look a control up inside a pane, because valueField and valuesField
                // each occur in more than one pane.
                Assert.Equal("Volts", host.Get("InputVectorPane", "valuesField").Text);
                Assert.Equal("Len", host.Get("OutputValuePane", "valueField").Text);
                // With the list write type chosen, the pane of string entries is not shown.
                Assert.False(host.Shows("InputStringPane"));
            }
        }

        [Fact]
        public void FileNameAndArgumentReachTheStep()
        {
            using (var host = new Host())
            {
                host.Get("commandField").Text = "run.exe";
                // Both fields write straight into the step's CommandInfo; the count is expected to
                // be 1 after the file name and to stay at 1 after the argument.
                Assert.Equal(1, host.StatementChanges);
                host.Get("argumentField").Text = "/q";
                Assert.Equal(1, host.StatementChanges);
                Assert.Equal("run.exe", host.Step.CommandInfo.CommandFileName);
                Assert.Equal("/q", host.Step.CommandInfo.CommandArgument);
            }
        }

        [Fact]
        public void WriteTypeSwapsPaneAndInfoAndKeepsEachFormsEntries()
        {
            using (var host = new Host())
            {
                host.Get("commandField").Text = "run.exe";
                host.Get("argumentField").Text = "/a";
                host.Press("button_Add");
                host.Entry(0, "valueField").Text = "hello";
                // Kept so that the string form's CommandInfo can later be checked to come back as
                // this same object, not a copy.
                var stringInfo = host.Step.CommandInfo;

                // Trace: the list form gets its own CommandInfo, which starts with the file name
                // run.exe and the argument /a carried over; /q and %f are then typed into it.
                host.Press("writeListRadioButton");
                Assert.True(host.Shows("InputVectorPane"));
                Assert.False(host.Shows("InputStringPane"));
                Assert.NotSame(stringInfo, host.Step.CommandInfo);
                Assert.Equal("run.exe", host.Step.CommandInfo.CommandFileName);
                Assert.Equal("/a", host.Get("argumentField").Text);
                host.Get("argumentField").Text = "/q";
                host.Get("formatField").Text = "%f";

                // Back on the string form the first CommandInfo returns, holding its entry hello,
                // the newer argument /q and the file name, but not %f, which stays with the list
                // form's info; so file name and argument follow the user across forms, while
                // entries and format stay with their form.
                host.Press("writeStringRadioButton");
                Assert.Same(stringInfo, host.Step.CommandInfo);
                Assert.Equal(new[] { "hello" }, stringInfo.InputParameters.Cast<string>());
                Assert.Equal("/q", stringInfo.CommandArgument);
                Assert.Equal("run.exe", stringInfo.CommandFileName);
                Assert.Equal("", stringInfo.InputFormat);

                // The list form's info returns too, still holding %f.
                host.Press("writeListRadioButton");
                Assert.Equal("%f", host.Step.CommandInfo.InputFormat);
            }
        }

        [Fact]
        public void ReadTypeSwapsPaneAndInfoAndKeepsEachKindsEntries()
        {
            using (var host = new Host())
            {
                Assert.False(host.Shows("OutputStringPane"));
                // Each read type visited here except none keeps its own VariableInfo: the Ret
                // typed under string does not show under value, and typing Len there fills a
                // different object.
                host.Press("readStringRadioButton");
                Assert.True(host.Shows("OutputStringPane"));
                host.Get("resultField").Text = "Ret";
                var stringInfo = host.Step.VariableInfo;

                host.Press("readValueRadioButton");
                Assert.True(host.Shows("OutputValuePane"));
                Assert.False(host.Shows("OutputStringPane"));
                Assert.Equal("", host.Get("resultField").Text);
                host.Get("resultField").Text = "Len";
                var valueInfo = host.Step.VariableInfo;
                Assert.NotSame(stringInfo, valueInfo);

                host.Press("readListRadioButton");
                Assert.True(host.Shows("OutputVectorPane"));
                // The list type also starts with an empty result.
                Assert.Equal("", host.Step.VariableInfo.ExitCodeOutput);

                host.Press("readNoneRadioButton");
                Assert.False(host.Shows("OutputVectorPane"));
                // Under none, VariableInfo is still an object, so reading ExitCodeOutput does not
                // throw, and its result is empty.
                Assert.Equal("", host.Step.VariableInfo.ExitCodeOutput);

                // Going back restores the string type's own object with Ret, and then the value
                // type's with Len as its ExitCodeOutput.
                host.Press("readStringRadioButton");
                Assert.Same(stringInfo, host.Step.VariableInfo);
                Assert.Equal("Ret", host.Get("resultField").Text);
                host.Press("readValueRadioButton");
                Assert.Equal("Len", host.Step.VariableInfo.ExitCodeOutput);
            }
        }

        [Fact]
        public void WriteStringEntriesFollowAddTypeDeleteUpAndDown()
        {
            using (var host = new Host())
            {
                foreach (var text in new[] { "a", "b", "c" })
                {
                    // Each Add appends an entry, so index Count - 1 is always the new one.
                    host.Press("button_Add");
                    host.Entry(host.Step.CommandInfo.InputParameters.Count - 1, "valueField").Text = text;
                }
                Assert.Equal(new[] { "a", "b", "c" }, host.Step.CommandInfo.InputParameters.Cast<string>());

                // Deleting the selected entry 1, b, leaves a, c and moves c's editor to index 1.
                host.Press(host.Entry(1, "selectRadioButton"));
                host.Press("button_Delete");
                Assert.Equal(new[] { "a", "c" }, host.Step.CommandInfo.InputParameters.Cast<string>());
                Assert.Equal("c", host.Entry(1, "valueField").Text);

                // Up on entry 1 swaps it with entry 0 in both the list and the editors; Down on
                // entry 0 then swaps them back.
                host.Press(host.Entry(1, "selectRadioButton"));
                host.Press("button_Up");
                Assert.Equal(new[] { "c", "a" }, host.Step.CommandInfo.InputParameters.Cast<string>());
                Assert.Equal("c", host.Entry(0, "valueField").Text);

                host.Press(host.Entry(0, "selectRadioButton"));
                host.Press("button_Down");
                Assert.Equal(new[] { "a", "c" }, host.Step.CommandInfo.InputParameters.Cast<string>());
                Assert.Equal("a", host.Entry(0, "valueField").Text);
            }
        }

        [Fact]
        public void WriteListTakesAVectorVariableAndAFormat()
        {
            using (var host = new Host())
            {
                host.Press("writeListRadioButton");
                // Picking a choice by index rather than typing must also reach InputVector; index
                // 1 of the two choices is Currents.
                Assert.Equal(new[] { "Volts", "Currents" }, host.Choices("InputVectorPane", "valuesField"));
                ((ComboBox)host.Get("InputVectorPane", "valuesField")).SelectedIndex = 1;
                host.Get("formatField").Text = "%f";
                Assert.Equal("Currents", host.Step.CommandInfo.InputVector);
                Assert.Equal("%f", host.Step.CommandInfo.InputFormat);
            }
        }

        [Fact]
        public void ReadStringTakesResultStringAndLength()
        {
            using (var host = new Host())
            {
                host.Press("readStringRadioButton");
                // The result and length fields offer the same two choices while the stdout field
                // offers only Reply; the three texts land in ExitCodeOutput, StdoutOutput and
                // StdoutLengthOutput.
                Assert.Equal(new[] { "Ret", "Len" }, host.Choices("OutputStringPane", "resultField"));
                Assert.Equal(new[] { "Reply" }, host.Choices("OutputStringPane", "stringOutField"));
                Assert.Equal(new[] { "Ret", "Len" }, host.Choices("OutputStringPane", "outLengthField"));
                host.Get("resultField").Text = "Ret";
                host.Get("stringOutField").Text = "Reply";
                host.Get("outLengthField").Text = "Len";
                Assert.Equal("Ret", host.Step.VariableInfo.ExitCodeOutput);
                Assert.Equal("Reply", host.Step.VariableInfo.StdoutOutput);
                Assert.Equal("Len", host.Step.VariableInfo.StdoutLengthOutput);
            }
        }

        [Fact]
        public void ReadValueTakesResultAndValue()
        {
            using (var host = new Host())
            {
                host.Press("readValueRadioButton");
                Assert.Equal(new[] { "Ret", "Len" }, host.Choices("OutputValuePane", "valueField"));
                // As under the string type, the result goes to ExitCodeOutput, while the value
                // goes to ValueOutput.
                host.Get("resultField").Text = "Ret";
                host.Get("OutputValuePane", "valueField").Text = "Len";
                Assert.Equal("Ret", host.Step.VariableInfo.ExitCodeOutput);
                Assert.Equal("Len", host.Step.VariableInfo.ValueOutput);
            }
        }

        [Fact]
        public void ReadListTakesResultAndAVectorVariable()
        {
            using (var host = new Host())
            {
                host.Press("readListRadioButton");
                Assert.Equal(new[] { "Volts", "Currents" }, host.Choices("OutputVectorPane", "valuesField"));
                host.Get("resultField").Text = "Ret";
                // Under the list type the vector variable goes to ValuesOutput, not ValueOutput.
                host.Get("OutputVectorPane", "valuesField").Text = "Volts";
                Assert.Equal("Ret", host.Step.VariableInfo.ExitCodeOutput);
                Assert.Equal("Volts", host.Step.VariableInfo.ValuesOutput);
            }
        }

        [Fact]
        public void EnteringAndLeavingAskForEditMenuStates()
        {
            using (var host = new Host())
            {
                var states = new MenuStateList();
                // Read once but checked after later selections, so it is the live list of
                // requests, each pairing a state list with the IEditMenu that it names.
                var requests = host.MenuRequests;
                host.Get("argumentField").Select();
                host.Get("commandField").Select();
                // Moving focus gives two requests: the init state naming the field being left,
                // then the new field's state naming the field entered.
                Assert.Equal(states.MenuEditInitState, requests[requests.Count - 2].Key);
                Assert.Same(host.Get("argumentField"), requests[requests.Count - 2].Value);
                Assert.Equal(states.MenuEditTextBoxSelectState, requests.Last().Key);
                Assert.Same(host.Get("commandField"), requests.Last().Value);

                host.Get("button_Add").Select();
                Assert.Equal(states.MenuEditInitState, requests[requests.Count - 2].Key);
                // A focused collection button asks for the button state and names its pane, not
                // the button, as the target.
                Assert.Equal(states.MenuEditButtonSelectState, requests.Last().Key);
                Assert.Same(host.Get("InputStringPane"), requests.Last().Value);

                // Value is typed as IEditMenu, so this runs the Edit menu's Select on the pane;
                // the test expects that to act as the focused Add button and leave one entry.
                requests.Last().Value.Select();
                Assert.Single(host.Step.CommandInfo.InputParameters);
            }
        }

        [Fact]
        public void ItemizerAndMessengerReachPanesBuiltLater()
        {
            using (var host = new Host())
            {
                var itemizer = new Itemizer();
                var messenger = new Messenger();
                ((IItemizing)host.Editor).SetItemizer(itemizer);
                ((IMessaging)host.Editor).SetMessenger(messenger);
                // The itemizer and messenger are set before the list pane exists, so the editor
                // has to keep them and hand them to each pane it builds later, down to the
                // coordinators of that pane's fields.
                host.Press("readListRadioButton");
                var coordinator = ((ComboBoxStringField)host.Get("OutputVectorPane", "valuesField")).Coordinator;
                Assert.Same(itemizer, coordinator.Itemizer);
                Assert.Same(messenger, coordinator.Messenger);
            }
        }

        /// <summary>
        /// Empty types that exist only to be compared by identity with Assert.Same.
        /// </summary>
        private class Itemizer : IItemizer
        {
        }

        private class Messenger : IMessenger
        {
        }

        /// <summary>
        /// Each row gives InputVector, ExitCodeOutput, ValueOutput and ValuesOutput, then the
        /// expected write and read buttons. Traced: writing is list only when InputVector is set;
        /// an empty ExitCodeOutput gives none even with Len and Volts set; with a result,
        /// ValueOutput wins over ValuesOutput in row three, ValuesOutput alone gives list, and
        /// neither gives string.
        /// </summary>
        [Theory]
        [InlineData("", "", "", "", "writeStringRadioButton", "readNoneRadioButton")]
        [InlineData("Volts", "", "Len", "Volts", "writeListRadioButton", "readNoneRadioButton")]
        [InlineData("", "Ret", "Len", "Volts", "writeStringRadioButton", "readValueRadioButton")]
        [InlineData("", "Ret", "", "Volts", "writeStringRadioButton", "readListRadioButton")]
        [InlineData("", "Ret", "", "", "writeStringRadioButton", "readStringRadioButton")]
        public void TypesAreReadFromTheStepOnOpening(string inputVector, string exitCode, string value, string values, string write, string read)
        {
            using (var host = new Host(step =>
            {
                step.CommandInfo.InputVector = inputVector;
                step.VariableInfo = new VariableInfo { ExitCodeOutput = exitCode, ValueOutput = value, ValuesOutput = values };
            }))
            {
                Assert.True(((RadioButton)host.Get(write)).Checked);
                Assert.True(((RadioButton)host.Get(read)).Checked);
            }
        }

        [Fact]
        public void EntriesMoveOnlyAsTheSelectionAllows()
        {
            using (var host = new Host())
            {
                var entries = host.Step.CommandInfo.InputParameters;
                foreach (var text in new[] { "a", "b", "c" })
                {
                    host.Press("button_Add");
                    host.Entry(entries.Count - 1, "valueField").Text = text;
                }
                host.Press(host.Entry(0, "selectRadioButton"));
                // Up is disabled for the first entry and Down for the last.
                Assert.False(host.Get("button_Up").Enabled);
                Assert.True(host.Get("button_Down").Enabled);
                host.Press(host.Entry(2, "selectRadioButton"));
                Assert.True(host.Get("button_Up").Enabled);
                Assert.False(host.Get("button_Down").Enabled);

                // Up and Down stay enabled while the selection moves to the ends without a click.
                host.Press(host.Entry(1, "selectRadioButton"));
                // Pressing them at the ends is expected to change nothing: Up with entry 0 checked
                // and Down with entry 2 checked leave a, b, c in order.
                SelectOnly(host, 0);
                host.Press("button_Up");
                SelectOnly(host, 2);
                host.Press("button_Down");
                Assert.Equal(new[] { "a", "b", "c" }, entries.Cast<string>());

                ((RadioButton)host.Entry(0, "selectRadioButton")).Checked = true;
                // Entry 2 is still checked from SelectOnly and entry 0 is now checked too, both
                // without a click; Delete and then Up are expected to leave all three entries in
                // place.
                host.Press("button_Delete");
                host.Press("button_Up");
                Assert.Equal(new[] { "a", "b", "c" }, entries.Cast<string>());

                // Add is expected to be disabled once there are 20 entries, and enabled again
                // after every delete below that.
                while (entries.Count < 20)
                {
                    host.Press("button_Add");
                }
                Assert.False(host.Get("button_Add").Enabled);
                while (entries.Count > 0)
                {
                    // Always deleting the last entry empties the list; with nothing left, Delete,
                    // Up and Down are all disabled.
                    host.Press(host.Entry(entries.Count - 1, "selectRadioButton"));
                    host.Press("button_Delete");
                    Assert.True(host.Get("button_Add").Enabled);
                }
                Assert.False(host.Get("button_Delete").Enabled);
                Assert.False(host.Get("button_Up").Enabled);
                Assert.False(host.Get("button_Down").Enabled);
            }
        }

        /// <summary>
        /// Sets Checked directly, with no click, on exactly three entries, so callers must have
        /// three; only the entry at index ends up checked.
        /// </summary>
        private static void SelectOnly(Host host, int index)
        {
            for (int i = 0; i < 3; i++)
            {
                ((RadioButton)host.Entry(i, "selectRadioButton")).Checked = i == index;
            }
        }
    }
}
