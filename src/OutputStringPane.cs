using System;
using System.Resources;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System.Windows.Forms;


namespace Agilent.B1500.CommandInterface.Operation {
    /// <summary>
    /// <para>
    /// Construction of <b>CONTROL_OUT</b> edit panel .
    /// </para>
    /// </summary>
    public class OutputStringPane : TitledParamEditPane, ICommandIOSetupEditorUI {

        #region ICommandIOSetupEditorUI interface implementation

        public System.Windows.Forms.Control Control {
            get { return this ; }
        }

        public bool IsDummy() {
            return false ;
        }

        public void SetProxy(CommandIOSetupProxySuite proxySuite) {
            if ( proxySuite == null ) { 
                return ;
            }
            resultField.Coordinator.Proxy = proxySuite.OutputString.Result ;
            stringOutField.Coordinator.Proxy = proxySuite.OutputString.StrValue ;
            outLengthField.Coordinator.Proxy = proxySuite.OutputString.ReadActually ;
        }
        #endregion ICommandIOSetupEditorUI interface implementation
        /// <summary>
        /// Event fired when a value has changed in this composite edit panel.
        /// </summary>
        public event EventHandler ValueChanged {
            add { this.valueChanged += value ; }
            remove { this.valueChanged -= value ; }
        }

        /// <summary>
        /// Notifies the occurrence of value change by firing <c>ValueChanged</c> event. 
        /// </summary>
        /// <remarks>
        /// This method is called when changed event of the selected field has given.
        /// </remarks>
        protected void OnValueChanged() {
            valueChanged (this,EventArgs.Empty) ;
        }

        /// <summary>
        /// Sets <see cref="Agilent.B1500.GuiModels.Itemizer">
        /// Itemizer</see> to controls of this edit panel.
        /// </summary>
        /// <param name="itemizer"><b>Itemizer</b> instance to be set.</param>
        public void SetItemizer(IItemizer itemizer) {
            foreach (ITextFieldCoordinator field in fields) { 
                field.Itemizer = itemizer ;
            }
        }

        /// <summary>
        /// Sets <see cref="Agilent.B1500.GuiModels.Messenger">
        /// Messager</see> to controls of of this edit panel.
        /// </summary>
        public void SetMessenger(IMessenger messenger) {
            foreach (ITextFieldCoordinator field in fields) { 
                field.Messenger = messenger ;
            }
        }

        /// <summary>
        /// Event fired when menu change is request from one of controls in 
        /// this composite edit panel.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { this.editMenuChangeRequest += value ; }
            remove { this.editMenuChangeRequest -= value ; }
        }

        /// <summary> 
        /// EventHandler to notify value has changed from one of its controls.
        /// 
        /// This method fires  event of value change by invoking 
        /// <see cref="OnValueChanged"/> method.
        /// </summary>
        private void FieldValueChanged(object sender, EventArgs e) {
            OnValueChanged() ;
        }

        /// <summary>
        /// Selection event handler. This method is called when a control in this
        /// composite edit panel has been selected.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void field_Enter(object sender, EventArgs e) {
            if (sender is ComboBoxStringField) {
                ComboBoxStringField field = (ComboBoxStringField)sender ;
               if (field.Name.Equals(resultField.Name)) {
                     changeMenu(stateList.MenuEditVariousBoxSelectState, resultField) ;
               }
               if (field.Name.Equals(stringOutField.Name)) {
                     changeMenu(stateList.MenuEditVariousBoxSelectState, stringOutField) ;
               }
               if (field.Name.Equals(outLengthField.Name)) {
                     changeMenu(stateList.MenuEditVariousBoxSelectState, outLengthField) ;
               }
             }
        }

        /// <summary>
        /// Leave event handler. This method is called when a control in this
        /// composite edit panel has been left.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void field_Leave(object sender, EventArgs e) {
            if (sender is ComboBoxStringField) {
                ComboBoxStringField field = (ComboBoxStringField)sender ;
                if (field.Name.Equals(resultField.Name)) {
                    changeMenu(stateList.MenuEditInitState, resultField) ;
                }
                if (field.Name.Equals(stringOutField.Name)) {
                    changeMenu(stateList.MenuEditInitState, stringOutField) ;
                }
                if (field.Name.Equals(outLengthField.Name)) {
                    changeMenu(stateList.MenuEditInitState, outLengthField) ;
                }
            }    
        }

        /// <summary>
        /// Changes menu in accordance with menu change.
        /// </summary>
        /// <param name="list">Menu state list.</param>
        /// <param name="menu">Editable menu instance.</param>
        private void changeMenu(int[] list,IEditMenu menu) {
            if ( editMenuChangeRequest != null ) {
                editMenuChangeRequest (list, menu) ;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
            this.outLengthLabel = new System.Windows.Forms.Label();
            this.stringOutLabel = new System.Windows.Forms.Label();
            this.resultLabel = new System.Windows.Forms.Label();
            this.resultField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.stringOutField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.outLengthField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Read String";
            // 
            // basepanel
            // 
            this.basepanel.AutoScroll = true;
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.basepanel.Controls.Add(this.outLengthField);
            this.basepanel.Controls.Add(this.stringOutField);
            this.basepanel.Controls.Add(this.resultField);
            this.basepanel.Controls.Add(this.outLengthLabel);
            this.basepanel.Controls.Add(this.stringOutLabel);
            this.basepanel.Controls.Add(this.resultLabel);
            this.basepanel.Size = new System.Drawing.Size(640, 96);
            // 
            // outLengthLabel
            // 
            this.outLengthLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.outLengthLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outLengthLabel.Location = new System.Drawing.Point(298, 52);
            this.outLengthLabel.Name = "outLengthLabel";
            this.outLengthLabel.Size = new System.Drawing.Size(168, 24);
            this.outLengthLabel.TabIndex = 4;
            this.outLengthLabel.Text = "Length Actually Read :";
            this.outLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stringOutLabel
            // 
            this.stringOutLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.stringOutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stringOutLabel.Location = new System.Drawing.Point(34, 52);
            this.stringOutLabel.Name = "stringOutLabel";
            this.stringOutLabel.Size = new System.Drawing.Size(80, 24);
            this.stringOutLabel.TabIndex = 2;
            this.stringOutLabel.Text = "String :";
            this.stringOutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resultLabel
            // 
            this.resultLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.resultLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.resultLabel.Location = new System.Drawing.Point(34, 12);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(80, 24);
            this.resultLabel.TabIndex = 0;
            this.resultLabel.Text = "Result :";
            this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resultField
            // 
            this.resultField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.resultField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultField.Items = new object[] {
            };
            this.resultField.Location = new System.Drawing.Point(120, 12);
            this.resultField.Name = "resultField";
            this.resultField.SelectedIndex = -1;
            this.resultField.SelectionLength = 0;
            this.resultField.SelectionOnly = false;
            this.resultField.SelectionStart = 0;
            this.resultField.Size = new System.Drawing.Size(136, 24);
            this.resultField.TabIndex = 1;
            this.resultField.Enter +=  new System.EventHandler (this.field_Enter );
            this.resultField.Leave +=  new System.EventHandler (this.field_Leave );
            // 
            // stringOutField
            // 
            this.stringOutField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.stringOutField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stringOutField.Items = new object[] {
            };
            this.stringOutField.Location = new System.Drawing.Point(120, 52);
            this.stringOutField.Name = "stringOutField";
            this.stringOutField.SelectedIndex = -1;
            this.stringOutField.SelectionLength = 0;
            this.stringOutField.SelectionOnly = false;
            this.stringOutField.SelectionStart = 0;
            this.stringOutField.Size = new System.Drawing.Size(136, 24);
            this.stringOutField.TabIndex = 2;
            this.stringOutField.Enter +=  new System.EventHandler (this.field_Enter );
            this.stringOutField.Leave +=  new System.EventHandler (this.field_Leave );
            // 
            // outLengthField
            // 
            this.outLengthField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.outLengthField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular,
                                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outLengthField.Items = new object[] {
            };
            this.outLengthField.Location = new System.Drawing.Point(472, 52);
            this.outLengthField.Name = "outLengthField";
            this.outLengthField.SelectedIndex = -1;
            this.outLengthField.SelectionLength = 0;
            this.outLengthField.SelectionOnly = false;
            this.outLengthField.SelectionStart = 0;
            this.outLengthField.Size = new System.Drawing.Size(136, 24);
            this.outLengthField.TabIndex = 3;
            this.outLengthField.Enter +=  new System.EventHandler (this.field_Enter );
            this.outLengthField.Leave +=  new System.EventHandler (this.field_Leave );
            // 
            // OutputStringPane
            // 
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "OutputStringPane";
            this.Size = new System.Drawing.Size(640, 120);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// <para>
        /// Event raised when menu change is requested from this edit panel.
        /// </para>
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest ;
        /// <summary>
        /// Menu change related resources.
        /// </summary>
        private MenuStateList stateList ;
        /// <summary>
        /// Coordinators of all edit fields contained in this edit pane.
        /// </summary>
        private ITextFieldCoordinator[] fields ;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Label stringOutLabel;
        private System.Windows.Forms.Label outLengthLabel;
        private Agilent.B1500.GuiModels.ComboBoxStringField resultField;
        private Agilent.B1500.GuiModels.ComboBoxStringField stringOutField;
        private Agilent.B1500.GuiModels.ComboBoxStringField outLengthField;
        /// <summary>
        /// <para>
        /// Event raised when value is changed in this edit panel.
        /// </para>
        /// </summary>
        private event EventHandler valueChanged ;
        /// <summary>
        /// Does nothing.
        /// </summary>
        static void Fallback(object sender, EventArgs e) {}

        /// <summary>
        /// Creates <c>OutputStringPane</c> instance .
        /// </summary>
        public OutputStringPane() {
            this.stateList = new MenuStateList() ;
            InitializeComponent(); 
            this.valueChanged = new EventHandler(Fallback) ;
            this.fields = new ITextFieldCoordinator[] {
                                                   resultField.Coordinator,
                                                   stringOutField.Coordinator,
                                                   outLengthField.Coordinator} ;
            foreach (ITextFieldCoordinator field in fields) {
                field.ValueChanged += new EventHandler(FieldValueChanged) ;
            }
        }

    }
}
