/*
 * A Windows Forms pane that edits one command-execution step: a command file name, an argument
 * string, a write type and a read type. Clicks on the radio buttons store the chosen type and
 * raise SelectionChanged. Edits in either text field raise ValueChanged, and edits in the command
 * field also raise CommandChanged. SetProxy binds both fields to the proxy pair for the current
 * write type, taken from a CommandExecutionProxySet that builds its proxies on first access. When
 * focus enters or leaves either field, an edit-menu change request goes to any subscriber.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.CommandInterface.Operation
{
    public class CommandExecutionPane : TitledParamEditPane , ICommandIOSetupEditorUI, IItemizing, IMessaging
    {
        /// <summary>
        /// Has no default handler, so changeMenu must check it for null before raising it.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        /// <summary>
        /// Starts as String and changes through the write radio buttons or the InputType setter.
        /// SetProxy reads it to pick which proxy set to bind.
        /// </summary>
        private CommandInputType inputType;
        /// <summary>
        /// Starts as None and changes through the read radio buttons or the OutputType setter.
        /// </summary>
        private CommandOutputType outputType;
        /// <summary>
        /// Starts with the private Fallback handler, which outside code cannot remove, so the
        /// delegate is never null and the On... methods can raise it directly.
        /// </summary>
        private event EventHandler valueChanged = Fallback;
        private event EventHandler selectionChanged = Fallback;
        private event EventHandler commandChanged = Fallback;

        /// <summary>
        /// Does nothing. It is only a permanent subscriber that keeps the three events below
        /// non-null.
        /// </summary>
        private static void Fallback(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Supplies the menu state arrays sent with edit-menu requests when a field gains or loses
        /// focus.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();

        /// <summary>
        /// InitializeComponent must run first because it creates the radio buttons and text fields
        /// that are wired up below.
        /// </summary>
        public CommandExecutionPane()
        {
            InitializeComponent();
            this.inputType = CommandInputType.String;
            this.outputType = CommandOutputType.None;
            writeStringRadioButton.Click += new EventHandler(this.WriteStringRadioButton_Click);
            writeListRadioButton.Click += new EventHandler(this.WriteListRadioButton_Click);
            readStringRadioButton.Click += new EventHandler(this.ReadStringRadioButton_Click);
            readValueRadioButton.Click += new EventHandler(this.ReadValueRadioButton_Click);
            readListRadioButton.Click += new EventHandler(this.ReadListRadioButton_Click);
            readNoneRadioButton.Click += new EventHandler(this.ReadNoneRadioButton_Click);

            // Gathering both coordinators lets the value-change wiring, SetItemizer and
            // SetMessenger treat the two fields in one loop.
            fields = new ITextFieldCoordinator[] {
                commandField.Coordinator,
                argumentField.Coordinator
            };
            foreach (ITextFieldCoordinator coordinator in fields) {
                coordinator.ValueChanged += new EventHandler(this.FieldValueChanged);
            }
            // The command field gets a second handler, so one command edit raises both
            // ValueChanged and CommandChanged. An argument edit raises only ValueChanged.
            commandField.Coordinator.ValueChanged += new EventHandler(this.CommandField_ValueChanged);
        }

        /// <summary>
        /// The pane itself is the control that hosts the editor.
        /// </summary>
        public Control Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Always false: this pane is a working editor.
        /// </summary>
        public bool IsDummy()
        {
            return false;
        }

        /// <summary>
        /// A null suite is ignored. String input binds to InputStringCommand and Vector input binds
        /// to InputVectorCommand. Any other type returns early, so the fields keep whatever proxies
        /// they had. Changing the write type later does not rebind the fields: after a click on
        /// List, inputType is Vector, but the fields stay on the string proxies until SetProxy is
        /// called again.
        /// </summary>
        public void SetProxy(CommandIOSetupProxySuite proxySuite)
        {
            if (proxySuite == null) {
                return;
            }
            CommandExecutionProxySet proxy;
            switch (inputType) {
                case CommandInputType.String:
                    proxy = proxySuite.InputStringCommand;
                    break;
                case CommandInputType.Vector:
                    proxy = proxySuite.InputVectorCommand;
                    break;
                default:
                    return;
            }
            // Reading these properties is what first creates the proxies in the set; later calls
            // return the same instances.
            commandField.Coordinator.Proxy = proxy.CommandName;
            argumentField.Coordinator.Proxy = proxy.Argument;
        }

        /// <summary>
        /// The setter stores the value and checks the matching radio button. Setting Checked in
        /// code does not raise Click, so no SelectionChanged is raised. For a value with no case,
        /// the value is stored and the old check mark stays.
        /// </summary>
        internal CommandInputType InputType
        {
            get
            {
                return this.inputType;
            }
            set
            {
                this.inputType = value;
                switch (value) {
                    case CommandInputType.String:
                        this.writeStringRadioButton.Checked = true;
                        break;
                    case CommandInputType.Vector:
                        this.writeListRadioButton.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Works like InputType: it stores the value and checks one of the four read buttons, but
        /// raises no SelectionChanged. An unlisted value leaves the old check mark.
        /// </summary>
        internal CommandOutputType OutputType
        {
            get
            {
                return this.outputType;
            }
            set
            {
                this.outputType = value;
                switch (value) {
                    case CommandOutputType.None:
                        this.readNoneRadioButton.Checked = true;
                        break;
                    case CommandOutputType.String:
                        this.readStringRadioButton.Checked = true;
                        break;
                    case CommandOutputType.Value:
                        this.readValueRadioButton.Checked = true;
                        break;
                    case CommandOutputType.Vector:
                        this.readListRadioButton.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Event handler for method WriteStringRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void WriteStringRadioButton_Click(object sender, EventArgs e)
        {
            // Every click stores the type and raises SelectionChanged, even when the button was
            // already selected.
            this.inputType = CommandInputType.String;
            OnSelectionChanged();
        }

        /// <summary>
        /// Event handler for method WriteListRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void WriteListRadioButton_Click(object sender, EventArgs e)
        {
            // The list write type maps to CommandInputType.Vector, which SetProxy binds to
            // InputVectorCommand.
            this.inputType = CommandInputType.Vector;
            OnSelectionChanged();
        }

        /// <summary>
        /// Event handler for method ReadStringRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void ReadStringRadioButton_Click(object sender, EventArgs e)
        {
            this.outputType = CommandOutputType.String;
            OnSelectionChanged();
        }
        
        /// <summary>
        /// Event handler for method ReadValueRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void ReadValueRadioButton_Click(object sender, EventArgs e)
        {
            this.outputType = CommandOutputType.Value;
            OnSelectionChanged();
        }

        /// <summary>
        /// Event handler for method ReadListRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void ReadListRadioButton_Click(object sender, EventArgs e)
        {
            // The list read type maps to CommandOutputType.Vector.
            this.outputType = CommandOutputType.Vector;
            OnSelectionChanged();
        }

        /// <summary>
        /// Event handler for method ReadNoneRadioButton_Click.
        /// </summary>
        /// <param name="sender"> see RadioButton class method Click().</param>
        /// <param name="e">see RadioButton class method Click().</param>
        private void ReadNoneRadioButton_Click(object sender, EventArgs e)
        {
            // None means no output is read back from the command.
            this.outputType = CommandOutputType.None;
            OnSelectionChanged();
        }

        /// <summary>
        /// Shared by both coordinators, so an edit in either field raises ValueChanged.
        /// </summary>
        void FieldValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Only the command field's coordinator is wired to this handler.
        /// </summary>
        void CommandField_ValueChanged(object sender, EventArgs e)
        {
            OnCommandChanged();
        }

        /// <summary>
        /// If the current text names an existing file, the dialog opens on that file's folder with
        /// its name preselected; otherwise the dialog keeps its earlier settings. Cancel leaves the
        /// text as it was. Focus returns to the command field either way, which runs field_Enter
        /// again.
        /// </summary>
        private void commandBrowseButton_Click(object sender, EventArgs e)
        {
            string path = this.commandField.Text;
            if (System.IO.File.Exists(path)) {
                this.commandFileDialog.FileName = System.IO.Path.GetFileName(path);
                this.commandFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
            }
            if (this.commandFileDialog.ShowDialog() == DialogResult.OK) {
                this.commandField.Text = this.commandFileDialog.FileName;
            }
            this.commandField.Focus();
        }

        #region Fields

        private IContainer components;
        private Label commandLabel;
        private Label argumentLabel;
        private Label writeTypeLabel;
        private Label readTypeLabel;
        private TextBoxStringField commandField;
        private TextBoxStringField argumentField;
        private ITextFieldCoordinator[] fields;
        /// <summary>
        /// Each radio group sits in its own panel, so write and read choices are exclusive only
        /// within their own group.
        /// </summary>
        private Panel writeTypesPanel;
        private RadioButton writeListRadioButton;
        private RadioButton writeStringRadioButton;
        private Panel readTypesPanel;
        private RadioButton readNoneRadioButton;
        private RadioButton readValueRadioButton;
        private RadioButton readListRadioButton;
        private RadioButton readStringRadioButton;
        private Button commandBrowseButton;
        /// <summary>
        /// Defaults to .exe files. RestoreDirectory puts the process's working directory back after
        /// the dialog closes.
        /// </summary>
        private OpenFileDialog commandFileDialog;

        #endregion Fields
        
        #region Event Handlers

        public event EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        /// <summary>
        /// Raises the Value Changed Event
        /// </summary>
        protected void OnValueChanged()
        {
            // Needs no null check because Fallback is always subscribed.
            valueChanged(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged
        {
            add { selectionChanged += value; }
            remove { selectionChanged -= value; }
        }

        /// <summary>
        /// Raises the Selection Changed Event
        /// </summary>
        protected void OnSelectionChanged()
        {
            // Raised only by radio-button clicks, not by the InputType or OutputType setters.
            selectionChanged(this, EventArgs.Empty);
        }

        public event EventHandler CommandChanged
        {
            add { commandChanged += value; }
            remove { commandChanged -= value; }
        }

        /// <summary>
        /// Raises the Command Changed Event
        /// </summary>
        protected void OnCommandChanged()
        {
            // Raised in addition to ValueChanged whenever the command field's coordinator reports
            // a change.
            commandChanged(this, EventArgs.Empty);
        }
        #endregion Event Handlers

        #region Implements IItemizing

        /// <summary>
        /// Both coordinators get the same itemizer. Fields created later would need to be added to
        /// the fields array to receive it.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            foreach (ITextFieldCoordinator c in fields) {
                c.Itemizer = itemizer;
            }
        }
        #endregion Implements IItemizing

        #region Implements IMessaging

        /// <summary>
        /// Same fan-out as SetItemizer, but for the messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            foreach (ITextFieldCoordinator c in fields) {
                c.Messenger = messenger;
            }
        }
        #endregion

        /// <summary>
        /// The sender is matched to a field by its Name. The request carries the text-box-select
        /// state and the focused field as the edit-menu target.
        /// </summary>
        private void field_Enter(object sender, EventArgs e)
        {
            if (sender is TextBoxStringField) {
                TextBoxStringField textfield = (TextBoxStringField)sender;
                if (textfield.Name.Equals(this.commandField.Name)) {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, commandField);
                }
                if (textfield.Name.Equals(this.argumentField.Name)) {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, argumentField); 
                }
            }
        }

        /// <summary>
        /// Sends the initial menu state with the field that lost focus, which undoes the request
        /// made by field_Enter.
        /// </summary>
        private void field_Leave(object sender, EventArgs e)
        {
            if (sender is TextBoxStringField) {
                TextBoxStringField textfield = (TextBoxStringField)sender;
                if (textfield.Name.Equals(this.commandField.Name)) {
                    this.changeMenu(this.stateList.MenuEditInitState, commandField);
                }
                if (textfield.Name.Equals(this.argumentField.Name)) {
                    this.changeMenu(this.stateList.MenuEditInitState, argumentField);
                }
            }
        }

        /// <summary>
        /// With no subscriber the request is dropped silently.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null) { editMenuChangeRequest(list, menu); }
        }

        #region ForDesigner

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases only the components container, when it exists and disposal is explicit,
            // before the base class cleans up.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.commandLabel = new System.Windows.Forms.Label();
            this.commandField = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.argumentField = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.argumentLabel = new System.Windows.Forms.Label();
            this.writeTypeLabel = new System.Windows.Forms.Label();
            this.readTypeLabel = new System.Windows.Forms.Label();
            this.writeTypesPanel = new System.Windows.Forms.Panel();
            this.writeListRadioButton = new System.Windows.Forms.RadioButton();
            this.writeStringRadioButton = new System.Windows.Forms.RadioButton();
            this.readTypesPanel = new System.Windows.Forms.Panel();
            this.readNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.readValueRadioButton = new System.Windows.Forms.RadioButton();
            this.readListRadioButton = new System.Windows.Forms.RadioButton();
            this.readStringRadioButton = new System.Windows.Forms.RadioButton();
            this.commandBrowseButton = new System.Windows.Forms.Button();
            this.commandFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.basepanel.SuspendLayout();
            this.writeTypesPanel.SuspendLayout();
            this.readTypesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Windows Command Execution";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.basepanel.Controls.Add(this.commandBrowseButton);
            this.basepanel.Controls.Add(this.readTypesPanel);
            this.basepanel.Controls.Add(this.writeTypesPanel);
            this.basepanel.Controls.Add(this.readTypeLabel);
            this.basepanel.Controls.Add(this.writeTypeLabel);
            this.basepanel.Controls.Add(this.argumentLabel);
            this.basepanel.Controls.Add(this.argumentField);
            this.basepanel.Controls.Add(this.commandField);
            this.basepanel.Controls.Add(this.commandLabel);
            // 
            // commandLabel
            // 
            this.commandLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.commandLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.commandLabel.Location = new System.Drawing.Point(3, 20);
            this.commandLabel.Name = "commandLabel";
            this.commandLabel.Size = new System.Drawing.Size(151, 24);
            this.commandLabel.TabIndex = 0;
            this.commandLabel.Text = "Command Filename :";
            this.commandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // commandField
            // 
            this.commandField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.commandField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.commandField.Location = new System.Drawing.Point(154, 20);
            this.commandField.Name = "commandField";
            this.commandField.ReadOnly = false;
            this.commandField.Size = new System.Drawing.Size(376, 24);
            this.commandField.TabIndex = 1;
            this.commandField.Enter += new System.EventHandler(this.field_Enter);
            this.commandField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // argumentField
            // 
            this.argumentField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.argumentField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.argumentField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.argumentField.Location = new System.Drawing.Point(154, 52);
            this.argumentField.Name = "argumentField";
            this.argumentField.ReadOnly = false;
            this.argumentField.Size = new System.Drawing.Size(376, 24);
            this.argumentField.TabIndex = 3;
            this.argumentField.Enter += new System.EventHandler(this.field_Enter);
            this.argumentField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // argumentLabel
            // 
            this.argumentLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.argumentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.argumentLabel.Location = new System.Drawing.Point(10, 52);
            this.argumentLabel.Name = "argumentLabel";
            this.argumentLabel.Size = new System.Drawing.Size(144, 24);
            this.argumentLabel.TabIndex = 2;
            this.argumentLabel.Text = "Argument :";
            this.argumentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // writeTypeLabel
            // 
            this.writeTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.writeTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.writeTypeLabel.Location = new System.Drawing.Point(54, 88);
            this.writeTypeLabel.Name = "writeTypeLabel";
            this.writeTypeLabel.Size = new System.Drawing.Size(100, 32);
            this.writeTypeLabel.TabIndex = 4;
            this.writeTypeLabel.Text = "Write Type :";
            this.writeTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readTypeLabel
            // 
            this.readTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.readTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readTypeLabel.Location = new System.Drawing.Point(54, 120);
            this.readTypeLabel.Name = "readTypeLabel";
            this.readTypeLabel.Size = new System.Drawing.Size(100, 32);
            this.readTypeLabel.TabIndex = 6;
            this.readTypeLabel.Text = "Read Type :";
            this.readTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // writeTypesPanel
            // 
            this.writeTypesPanel.Controls.Add(this.writeListRadioButton);
            this.writeTypesPanel.Controls.Add(this.writeStringRadioButton);
            this.writeTypesPanel.Location = new System.Drawing.Point(154, 88);
            this.writeTypesPanel.Name = "writeTypesPanel";
            this.writeTypesPanel.Size = new System.Drawing.Size(448, 32);
            this.writeTypesPanel.TabIndex = 5;
            // 
            // writeListRadioButton
            // 
            this.writeListRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.writeListRadioButton.Location = new System.Drawing.Point(112, 4);
            this.writeListRadioButton.Name = "writeListRadioButton";
            this.writeListRadioButton.Size = new System.Drawing.Size(56, 24);
            this.writeListRadioButton.TabIndex = 105;
            this.writeListRadioButton.Text = "List";
            // 
            // writeStringRadioButton
            // 
            this.writeStringRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.writeStringRadioButton.Location = new System.Drawing.Point(8, 4);
            this.writeStringRadioButton.Name = "writeStringRadioButton";
            this.writeStringRadioButton.Size = new System.Drawing.Size(64, 24);
            this.writeStringRadioButton.TabIndex = 104;
            this.writeStringRadioButton.Text = "String";
            // 
            // readTypesPanel
            // 
            this.readTypesPanel.Controls.Add(this.readNoneRadioButton);
            this.readTypesPanel.Controls.Add(this.readValueRadioButton);
            this.readTypesPanel.Controls.Add(this.readListRadioButton);
            this.readTypesPanel.Controls.Add(this.readStringRadioButton);
            this.readTypesPanel.Location = new System.Drawing.Point(154, 120);
            this.readTypesPanel.Name = "readTypesPanel";
            this.readTypesPanel.Size = new System.Drawing.Size(448, 32);
            this.readTypesPanel.TabIndex = 7;
            // 
            // readNoneRadioButton
            // 
            this.readNoneRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readNoneRadioButton.Location = new System.Drawing.Point(312, 4);
            this.readNoneRadioButton.Name = "readNoneRadioButton";
            this.readNoneRadioButton.Size = new System.Drawing.Size(56, 24);
            this.readNoneRadioButton.TabIndex = 109;
            this.readNoneRadioButton.Text = "None";
            // 
            // readValueRadioButton
            // 
            this.readValueRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readValueRadioButton.Location = new System.Drawing.Point(112, 4);
            this.readValueRadioButton.Name = "readValueRadioButton";
            this.readValueRadioButton.Size = new System.Drawing.Size(56, 24);
            this.readValueRadioButton.TabIndex = 107;
            this.readValueRadioButton.Text = "Value";
            // 
            // readListRadioButton
            // 
            this.readListRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readListRadioButton.Location = new System.Drawing.Point(216, 4);
            this.readListRadioButton.Name = "readListRadioButton";
            this.readListRadioButton.Size = new System.Drawing.Size(56, 24);
            this.readListRadioButton.TabIndex = 108;
            this.readListRadioButton.Text = "List";
            // 
            // readStringRadioButton
            // 
            this.readStringRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readStringRadioButton.Location = new System.Drawing.Point(8, 4);
            this.readStringRadioButton.Name = "readStringRadioButton";
            this.readStringRadioButton.Size = new System.Drawing.Size(64, 24);
            this.readStringRadioButton.TabIndex = 106;
            this.readStringRadioButton.Text = "String";
            // 
            // commandBrowseButton
            // 
            this.commandBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.commandBrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.commandBrowseButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.commandBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.commandBrowseButton.Location = new System.Drawing.Point(538, 20);
            this.commandBrowseButton.Name = "commandBrowseButton";
            this.commandBrowseButton.Size = new System.Drawing.Size(86, 24);
            this.commandBrowseButton.TabIndex = 102;
            this.commandBrowseButton.TabStop = false;
            this.commandBrowseButton.Text = "B&rowse...";
            this.commandBrowseButton.UseVisualStyleBackColor = false;
            this.commandBrowseButton.Click += new System.EventHandler(this.commandBrowseButton_Click);
            // 
            // commandFileDialog
            // 
            this.commandFileDialog.DefaultExt = "exe";
            this.commandFileDialog.Filter = "Executable Files|*.exe|All Files|*.*";
            this.commandFileDialog.RestoreDirectory = true;
            // 
            // CommandExecutionPane
            // 
            this.Name = "CommandExecutionPane";
            this.basepanel.ResumeLayout(false);
            this.writeTypesPanel.ResumeLayout(false);
            this.readTypesPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds one CommandInfo and builds the command-name and argument proxies for it lazily,
    /// caching each once made.
    /// </summary>
    public class CommandExecutionProxySet
    {
        private StringProxy commandName;
        private StringProxy argument;
        private ServiceInterface.CommandInfo info;

        /// <summary>
        /// A null info throws at once, so the lazy getters can pass info without checking it. Both
        /// proxies start unset until first use.
        /// </summary>
        internal CommandExecutionProxySet(ServiceInterface.CommandInfo argInfo)
        {
            if (argInfo == null) {
                throw new ArgumentNullException();
            }
            this.commandName = null;
            this.argument = null;
            this.info = argInfo;
        }

        /// <summary>
        /// The first read creates the proxy from info; later reads return the cached instance, so
        /// every caller shares one proxy.
        /// </summary>
        internal StringProxy CommandName
        {
            get
            {
                if (this.commandName == null) {
                    this.commandName = InputCommandFileNameProxy.Create(this.info);
                }
                return this.commandName;
            }
        }

        /// <summary>
        /// Same lazy caching as CommandName, built with InputArgumentProxy.
        /// </summary>
        internal StringProxy Argument
        {
            get
            {
                if (this.argument == null) {
                    this.argument = InputArgumentProxy.Create(this.info);
                }
                return this.argument;
            }
        }
    }
}
