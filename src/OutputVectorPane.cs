/*
 * A WinForms pane with two combo fields, Result and Values, for a vector output's settings.
 * SetProxy binds the fields to the suite's OutputVector proxies. An edit in either field is raised
 * as the pane's ValueChanged event. Focus entering or leaving a field asks listeners to switch the
 * edit menu state. The itemizer and messenger are handed to both field coordinators.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.CommandInterface.Operation {
    public class OutputVectorPane : TitledParamEditPane, ICommandIOSetupEditorUI {

        /// <summary>
        /// Raised only through changeMenu, which skips it when nothing has subscribed.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList stateList = new MenuStateList();
        private ITextFieldCoordinator[] fields;
        /// <summary>
        /// Starts out holding Fallback, so OnValueChanged can invoke it without a null check even
        /// when no outside handler is attached.
        /// </summary>
        private event EventHandler valueChanged;

        private System.ComponentModel.IContainer components;
        private Label resultLabel;
        private Label valuesLabel;
        private ComboBoxStringField resultField;
        private ComboBoxStringField valuesField;

        public OutputVectorPane() {
            // Must run first, because the coordinator array below reads from the fields it
            // creates.
            InitializeComponent();
            valueChanged = new EventHandler(Fallback);

            // Keeping both coordinators here lets the constructor, SetItemizer and SetMessenger
            // treat them alike.
            fields = new ITextFieldCoordinator[] {
                resultField.Coordinator,
                valuesField.Coordinator,
            };

            foreach (var fld in fields) {
                fld.ValueChanged += new EventHandler(FieldValueChanged);
            }
        }

        public Control Control {
            get { return this; }
        }

        public bool IsDummy() {
            return false;
        }

        public void SetProxy(CommandIOSetupProxySuite proxySuite) {
            // A null suite is ignored, and any proxies bound earlier stay in place.
            if (proxySuite == null) {
                return;
            }

            resultField.Coordinator.Proxy = proxySuite.OutputVector.Result;
            valuesField.Coordinator.Proxy = proxySuite.OutputVector.ReadVals;
        }

        void FieldValueChanged(Object sender, EventArgs e) {
            OnValueChanged();
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add { this.editMenuChangeRequest += value; }
            remove { this.editMenuChangeRequest -= value; }
        }

        public event EventHandler ValueChanged {
            add { this.valueChanged += value; }
            remove { this.valueChanged -= value; }
        }

        protected void OnValueChanged() {
            valueChanged(this, EventArgs.Empty);
        }

        public void SetItemizer(IItemizer itemizer) {
            foreach (var fld in fields) {
                fld.Itemizer = itemizer;
            }
        }

        public void SetMessenger(IMessenger messenger) {
            foreach (var fld in fields) {
                fld.Messenger = messenger;
            }
        }

        private static void Fallback(Object sender, EventArgs e) {}

        /// <summary>
        /// Fields are matched by Name; entering either one requests the various-box select state,
        /// with that field as the menu target.
        /// </summary>
        private void field_Enter(object sender, EventArgs e) {
            if (sender is ComboBoxStringField) {
                ComboBoxStringField fld = (ComboBoxStringField)sender;
                if (fld.Name.Equals(resultField.Name)) {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, resultField);
                }
                if (fld.Name.Equals(valuesField.Name)) {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, valuesField);
                }
            }
        }

        /// <summary>
        /// Leaving a field requests the initial menu state again for that field.
        /// </summary>
        private void field_Leave(object sender, EventArgs e) {
            if (sender is ComboBoxStringField) {
                ComboBoxStringField fld = (ComboBoxStringField)sender;
                if (fld.Name.Equals(resultField.Name)) {
                    changeMenu(stateList.MenuEditInitState, resultField);
                }
                if (fld.Name.Equals(valuesField.Name)) {
                    changeMenu(stateList.MenuEditInitState, valuesField);
                }
            }
        }

        private void changeMenu(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) {
                this.editMenuChangeRequest(list, menu);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels are right-aligned at x 34 and 322 and are 80 wide, so each field starts 6 pixels
        /// past its label (120 and 408), all on row y 20. Both fields share the Enter and Leave
        /// handlers.
        /// </summary>
        private void InitializeComponent() {
            this.resultLabel = new Label();
            this.valuesLabel = new Label();
            this.resultField = new ComboBoxStringField();
            this.valuesField = new ComboBoxStringField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            //
            // label_Caption
            //
            this.label_Caption.BackColor = Color.FromArgb(195, 194, 185);
            this.label_Caption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label_Caption.Text = "Read List";
            //
            // basepanel
            //
            this.basepanel.AutoScroll = true;
            this.basepanel.BackColor = Color.FromArgb(250, 250, 250);
            this.basepanel.Controls.Add(this.valuesField);
            this.basepanel.Controls.Add(this.resultField);
            this.basepanel.Controls.Add(this.valuesLabel);
            this.basepanel.Controls.Add(this.resultLabel);
            this.basepanel.Size = new Size(640, 64);
            //
            // resultLabel
            //
            this.resultLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.resultLabel.ImeMode = ImeMode.NoControl;
            this.resultLabel.Location = new Point(34, 20);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new Size(80, 24);
            this.resultLabel.TabIndex = 0;
            this.resultLabel.Text = "Result :";
            this.resultLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // valuesLabel
            //
            this.valuesLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.valuesLabel.ImeMode = ImeMode.NoControl;
            this.valuesLabel.Location = new Point(322, 20);
            this.valuesLabel.Name = "valuesLabel";
            this.valuesLabel.Size = new Size(80, 24);
            this.valuesLabel.TabIndex = 2;
            this.valuesLabel.Text = "Values :";
            this.valuesLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // resultField
            //
            this.resultField.DrawMode = DrawMode.Normal;
            this.resultField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.resultField.Items = new object[0];
            this.resultField.Location = new Point(120, 20);
            this.resultField.Name = "resultField";
            this.resultField.SelectedIndex = -1;
            this.resultField.SelectionLength = 0;
            this.resultField.SelectionOnly = false;
            this.resultField.SelectionStart = 0;
            this.resultField.Size = new Size(136, 24);
            this.resultField.TabIndex = 1;
            this.resultField.Enter += new EventHandler(this.field_Enter);
            this.resultField.Leave += new EventHandler(this.field_Leave);
            //
            // valuesField
            //
            this.valuesField.DrawMode = DrawMode.Normal;
            this.valuesField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.valuesField.Items = new object[0];
            this.valuesField.Location = new Point(408, 20);
            this.valuesField.Name = "valuesField";
            this.valuesField.SelectedIndex = -1;
            this.valuesField.SelectionLength = 0;
            this.valuesField.SelectionOnly = false;
            this.valuesField.SelectionStart = 0;
            this.valuesField.Size = new Size(136, 24);
            this.valuesField.TabIndex = 2;
            this.valuesField.Enter += new EventHandler(this.field_Enter);
            this.valuesField.Leave += new EventHandler(this.field_Leave);
            //
            // OutputVectorPane
            //
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "OutputVectorPane";
            this.Size = new Size(640, 88);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
