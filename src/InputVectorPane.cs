/*
 * Edits a command's input vector through two fields: a combo box for the values and a text box for
 * the format. The constructor builds the controls, puts a no-op handler into valueChanged, and
 * gathers the two field coordinators into one array. Each coordinator's ValueChanged is forwarded
 * to the pane's own ValueChanged event. SetProxy, SetItemizer and SetMessenger push the same
 * collaborators onto both coordinators. When a field gains or loses focus, the pane raises
 * EditMenuChangeRequest with a menu state taken from stateList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// Edit pane for the input vector of the command.
	/// </summary>
	public class InputVectorPane : TitledParamEditPane, ICommandIOSetupEditorUI
	{
		/// <summary>
		/// Stays null until someone subscribes, which is why each Enter/Leave handler checks it
		/// before invoking.
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Must exist before any focus event, because the Enter/Leave handlers read their menu
		/// states from it.
		/// </summary>
		private MenuStateList stateList;
		/// <summary>
		/// Holds the coordinators of valuesField and formatField, so each loop below applies one
		/// action to both fields.
		/// </summary>
		private ITextFieldCoordinator[] fields;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label valuesLabel;
		private System.Windows.Forms.Label formatLabel;
		private TextBoxStringField formatField;
		private ComboBoxStringField valuesField;

		#region Operator of ValueChanged event

		private event EventHandler valueChanged;
		private static void Fallback( object sender, EventArgs e ){}

		#endregion // Operator of ValueChanged event

		public InputVectorPane()
		{
			// Created before InitializeComponent, which wires up the Enter/Leave handlers that use
			// it.
			this.stateList = new MenuStateList();
			this.InitializeComponent();

			// Seeding the delegate means valueChanged is never null, so OnValueChanged can invoke
			// it without a null check.
			this.valueChanged = new EventHandler( Fallback );

			// create field array
			this.fields = new GuiModels.ITextFieldCoordinator[]
			{
				this.valuesField.Coordinator,
				this.formatField.Coordinator
			};

			// register event handler to each fields
			foreach ( ITextFieldCoordinator field in this.fields )
			{
				// An edit in either field therefore raises the pane's single ValueChanged event.
				field.ValueChanged += new EventHandler( this.FieldValueChanged );
			}
		}

		#region Support of ICommandIOSetup

		public Control Control
		{
			get { return this; }
		}

		public bool IsDummy()
		{
			return false;
		}

		public void SetProxy( CommandIOSetupProxySuite proxySuite )
		{
			// A null suite leaves whatever proxies are already bound untouched.
			if ( proxySuite == null )
			{
				return;
			}

			// Each field gets its own proxy from the suite's input-vector group: values here,
			// format on the next line.
			this.valuesField.Coordinator.Proxy = proxySuite.InputVector.Values;
			this.formatField.Coordinator.Proxy = proxySuite.InputVector.Format;
		}

		#endregion

		#region Event handling

		private void FieldValueChanged( object sender, EventArgs e )
		{
			this.OnValueChanged();
		}

		public event EventHandler ValueChanged
		{
			add { this.valueChanged += value; }
			remove { this.valueChanged -= value; }
		}

		protected void OnValueChanged()
		{
			// The pane, not the edited field, is passed as the sender.
			this.valueChanged( this, System.EventArgs.Empty );
		}

		#endregion

		#region Support of IItemizing

		public void SetItemizer( IItemizer itemizer )
		{
			foreach ( ITextFieldCoordinator field in this.fields )
			{
				field.Itemizer = itemizer;
			}
		}

		#endregion

		#region Support of IMessaging

		public void SetMessenger( IMessenger messenger )
		{
			foreach ( ITextFieldCoordinator field in this.fields )
			{
				field.Messenger = messenger;
			}
		}

		#endregion

		#region Support of EditMenuChange

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add { this.editMenuChangeRequest += value; }
			remove { this.editMenuChangeRequest -= value; }
		}

		private void valuesField_Enter(object sender, System.EventArgs e)
		{
			if ( this.editMenuChangeRequest != null )
			{
				// The combo box requests a different menu state from the text box, which uses
				// MenuEditTextBoxSelectState below.
				this.editMenuChangeRequest( this.stateList.MenuEditVariousBoxSelectState, this.valuesField );
			}
		}

		private void valuesField_Leave(object sender, System.EventArgs e)
		{
			if ( this.editMenuChangeRequest != null )
			{
				// Leaving either field restores MenuEditInitState.
				this.editMenuChangeRequest( this.stateList.MenuEditInitState, this.valuesField );
			}
		}

		private void formatField_Enter(object sender, System.EventArgs e)
		{
			if ( this.editMenuChangeRequest != null )
			{
				this.editMenuChangeRequest( this.stateList.MenuEditTextBoxSelectState, this.formatField );
			}
		}

		private void formatField_Leave(object sender, System.EventArgs e)
		{
			if ( this.editMenuChangeRequest != null )
			{
				this.editMenuChangeRequest( this.stateList.MenuEditInitState, this.formatField );
			}
		}

		#endregion // Support of EditMenuChange

		/// <summary>
		/// Implementation of Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the designer container; a finalizer call skips it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Runs in both cases so the base pane can release its own resources.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.formatLabel = new System.Windows.Forms.Label();
			this.valuesLabel = new System.Windows.Forms.Label();
			this.formatField = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.valuesField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(624, 22);
			this.label_Caption.Text = "Write List";
			// 
			// basepanel
			// 
			this.basepanel.AutoScroll = true;
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.valuesField);
			this.basepanel.Controls.Add(this.formatField);
			this.basepanel.Controls.Add(this.valuesLabel);
			this.basepanel.Controls.Add(this.formatLabel);
			this.basepanel.Size = new System.Drawing.Size(624, 88);
			// 
			// formatLabel
			// 
			this.formatLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.formatLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.formatLabel.Location = new System.Drawing.Point(24, 44);
			this.formatLabel.Name = "formatLabel";
			this.formatLabel.Size = new System.Drawing.Size(80, 24);
			this.formatLabel.TabIndex = 2;
			this.formatLabel.Text = "Format :";
			this.formatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valuesLabel
			// 
			this.valuesLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.valuesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.valuesLabel.Location = new System.Drawing.Point(24, 12);
			this.valuesLabel.Name = "valuesLabel";
			this.valuesLabel.Size = new System.Drawing.Size(80, 24);
			this.valuesLabel.TabIndex = 0;
			this.valuesLabel.Text = "Values :";
			this.valuesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// formatField
			// 
			this.formatField.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formatField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.formatField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.formatField.Location = new System.Drawing.Point(112, 44);
			this.formatField.Name = "formatField";
			this.formatField.ReadOnly = false;
			this.formatField.Size = new System.Drawing.Size(472, 24);
			this.formatField.TabIndex = 3;
			this.formatField.Enter += new System.EventHandler(this.formatField_Enter);
			this.formatField.Leave += new System.EventHandler(this.formatField_Leave);
			// 
			// valuesField
			// 
			this.valuesField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.valuesField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.valuesField.Items = new object[0];
			this.valuesField.Location = new System.Drawing.Point(112, 12);
			this.valuesField.Name = "valuesField";
			this.valuesField.SelectedIndex = -1;
			this.valuesField.SelectionLength = 0;
			this.valuesField.SelectionOnly = false;
			this.valuesField.SelectionStart = 0;
			this.valuesField.Size = new System.Drawing.Size(144, 24);
			this.valuesField.TabIndex = 1;
			this.valuesField.Enter += new System.EventHandler(this.valuesField_Enter);
			this.valuesField.Leave += new System.EventHandler(this.valuesField_Leave);
			// 
			// InputVectorPane
			// 
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "InputVectorPane";
			this.Size = new System.Drawing.Size(624, 112);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
