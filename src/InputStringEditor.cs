/*
 * Edits one string parameter as a row holding a selection radio button and a text field. SetProxy
 * binds the field to a string proxy, after which text edits raise the internal ValueChanged event.
 * Clicking the button or entering the field reports the row as clicked to the owner, and focusing
 * or leaving it asks listeners to switch the edit menu state. SetItemizer and SetMessenger pass
 * their objects to every coordinator in the fields array, so that array must be filled before
 * either is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// InputStringEditor の概要の説明です。
	/// </summary>
	public class InputStringEditor : ParamEditor, IItemizing, IMessaging
	{
		private RadioButton selectRadioButton;
		private TextBoxStringField valueField;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;


		public InputStringEditor()
		{
			InitializeComponent();

			// A no-op handler is always subscribed, so OnValueChanged can invoke valueChanged
			// without a null check.
			valueChanged += new EventHandler(Fallback);

			selectRadioButton.Click += new EventHandler(SelectRadioButton_Click);
			valueField.Enter += new EventHandler(ValueField_Click);

			// Coordinators listed here are the ones that receive the itemizer, the messenger and
			// change notifications, so a new text field must be added to this array to take part.
			fields = new ITextFieldCoordinator[]
			{
				valueField.Coordinator
			};

			foreach(ITextFieldCoordinator field in fields)
			{
				field.ValueChanged += new EventHandler(FieldValueChanged);
			}
		}


		MenuStateList stateList = new MenuStateList();


		public override bool Selected
		{
			get{ return selectRadioButton.Checked;}
			set{ selectRadioButton.Checked = value;}
		}


		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value;}
			remove{ editMenuChangeRequest -= value;}
		}
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		

		internal void SetProxy(InputStringProxySet proxy)
		{
			valueField.Coordinator.Proxy = proxy.StrValue;
		}


		internal void Reload()
		{
			(valueField.Coordinator.Proxy as IStringProxyManip).AssertValueChange();
		}



		public void SetItemizer(IItemizer itemizer)
		{
			foreach(ITextFieldCoordinator field in this.fields)
			{
				field.Itemizer = itemizer;
			}
		}


		public void SetMessenger(IMessenger messenger)
		{
			foreach(ITextFieldCoordinator field in this.fields)
			{
				field.Messenger = messenger;
			}
		}


		private void FieldValueChanged(object sender, EventArgs e)
		{
			OnValueChanged();	
		}


		private void SelectRadioButton_Click(object sender, EventArgs e)
		{
			// Both clicking the radio button and entering the text field report this editor as
			// clicked, which lets the owning collection make it the single selected row.
			base.OnItemClicked(new ParamEditEventArgs(this));
		}


		private void ValueField_Click(object sender, EventArgs e)
		{
			base.OnItemClicked(new ParamEditEventArgs(this));
		}


		internal event EventHandler ValueChanged
		{
			add{ valueChanged += value;}
			remove{ valueChanged -= value;}
		}
		private event EventHandler valueChanged;


		protected void OnValueChanged()
		{
			valueChanged(this, EventArgs.Empty);
		}

		private static void Fallback(object sender, EventArgs e)
		{}




		#region UIを構成するフィールドを列挙
		// For Itemizer
		private ITextFieldCoordinator[] fields;
		#endregion

		private void valueField_Leave(object sender, EventArgs e)
		{
			// This is wired to the Leave of the whole editor, not just the text field, and
			// restores the initial menu state; nothing happens when there are no subscribers.
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(stateList.MenuEditInitState,valueField);
			}
		}

		private void valueField_Enter(object sender, EventArgs e)
		{
			if(editMenuChangeRequest != null)
			{				
				editMenuChangeRequest(stateList.MenuEditTextBoxSelectState,valueField);
			}		
		}

		/// <summary> 使用されているリソースに後処理を実行します。</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.selectRadioButton = new System.Windows.Forms.RadioButton();
			this.valueField = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.SuspendLayout();
			// 
			// selectRadioButton
			// 
			this.selectRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.selectRadioButton.Location = new System.Drawing.Point(16, 4);
			this.selectRadioButton.Name = "selectRadioButton";
			this.selectRadioButton.Size = new System.Drawing.Size(16, 24);
			this.selectRadioButton.TabIndex = 0;
			// 
			// valueField
			// 
			this.valueField.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.valueField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.valueField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.valueField.Location = new System.Drawing.Point(48, 4);
			this.valueField.Name = "valueField";
			this.valueField.ReadOnly = false;
			this.valueField.Size = new System.Drawing.Size(512, 24);
			this.valueField.TabIndex = 1;
			this.valueField.Enter += new System.EventHandler(this.valueField_Enter);
			// 
			// InputStringEditor
			// 
			this.Controls.Add(this.valueField);
			this.Controls.Add(this.selectRadioButton);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "InputStringEditor";
			this.Size = new System.Drawing.Size(560, 32);
			this.Leave += new System.EventHandler(this.valueField_Leave);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
