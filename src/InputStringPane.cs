/*
 * Provides the titled pane for editing the list of strings to write, wrapping an
 * InputStringEditorCollection with Add, Delete, Up and Down buttons. It enables or disables those
 * buttons as editors are added, removed or clicked. It forwards edit menu change requests, both
 * from the editors and from its own button focus changes, through a single EditMenuChangeRequest
 * event. When the edit menu calls Select, the focused button triggers the matching add, delete or
 * sort action, and the itemizer and messenger go straight to the collection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;


namespace Agilent.B1500.CommandInterface.Operation
{
	public class InputStringPane : TitledParamCollectionEditPane, ICommandIOSetupEditorUI, IItemizing, IMessaging, IEditMenu
	{
		#region リソース

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private InputStringEditorCollection editors;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.editors = new InputStringEditorCollection();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Write String";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Add.Location = new System.Drawing.Point(271, 3);
            this.button_Add.Size = new System.Drawing.Size(86, 24);
            this.button_Add.TabIndex = 101;
            this.button_Add.Enter += new System.EventHandler(this.button_Enter);
            this.button_Add.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Delete.Enabled = false;
            this.button_Delete.Location = new System.Drawing.Point(363, 3);
            this.button_Delete.Size = new System.Drawing.Size(86, 24);
            this.button_Delete.TabIndex = 102;
            this.button_Delete.Enter += new System.EventHandler(this.button_Enter);
            this.button_Delete.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Up
            // 
            this.button_Up.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Up.Enabled = false;
            this.button_Up.Location = new System.Drawing.Point(455, 3);
            this.button_Up.Size = new System.Drawing.Size(86, 24);
            this.button_Up.TabIndex = 103;
            this.button_Up.Enter += new System.EventHandler(this.button_Enter);
            this.button_Up.Leave += new System.EventHandler(this.button_Leave);
            // 
            // button_Down
            // 
            this.button_Down.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button_Down.Enabled = false;
            this.button_Down.Location = new System.Drawing.Point(547, 3);
            this.button_Down.Size = new System.Drawing.Size(86, 24);
            this.button_Down.TabIndex = 104;
            this.button_Down.Enter += new System.EventHandler(this.button_Enter);
            this.button_Down.Leave += new System.EventHandler(this.button_Leave);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(4, 48);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(586, 120);
            this.editors.TabIndex = 4;
            // 
            // InputStringPane
            // 
            this.Name = "InputStringPane";
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
        #endregion
        #region イベント

        #region editMenuChangeRequest
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value;}
			remove{ editMenuChangeRequest -= value;}
		}
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		#endregion

		public event EventHandler ValueChanged
		{
			add{}
			remove{}
		}

		#endregion

		#region コンストラクタ
		public InputStringPane()
		{
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the editors collection is
            // created there.
            this.editors.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.Editors_ControlAdded);
            this.editors.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Editors_ControlRemoved);
            this.editors.EntryClick += new ParamEditEventHandler(this.Editors_EntryClick);
            this.editors.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.editors_EditMenuChangeRequest);
		}
        #endregion

        #region プロパティ
        /// <summary>
        /// Exposes the collection so callers can add editors and read which one is selected.
        /// </summary>
        internal InputStringEditorCollection Editors
		{
			get{ return editors;}
		}
        #endregion

        #region イベントハンドラ
        private void Editors_ControlAdded(object sender, ControlEventArgs e)
		{
			// Add is disabled once the count reaches Constant.MAXCOUNT_INPUTSTRING; the equality
			// check relies on editors being added one at a time.
			if(editors.Count == Constant.MAXCOUNT_INPUTSTRING)
			{
				this.Add_Enabled = false;
			}
		}

		private void Editors_ControlRemoved(object sender, ControlEventArgs e)
		{
			// A removal always leaves room for another editor, so Add is re-enabled; with one
			// editor left Up and Down are disabled, and with none Delete is disabled as well.
			this.Add_Enabled = true;
			if(editors.Count <= 1)
			{	
				this.Up_Enabled = false; 
				this.Down_Enabled = false;
				if(editors.Count == 0)
				{
					this.Delete_Enabled = false;
				}
			}
		}

		private void Editors_EntryClick(object sender, ParamEditEventArgs target)
		{
			int[] selected = editors.SelectedIndices;
			// Button states are updated only when exactly one editor is selected.
			if(selected.Length != 1)
			{
				return;
			}
			this.Delete_Enabled = true;
			// For three editors with row 0 selected, Up becomes disabled and Down enabled; with
			// row 2 selected, Up is enabled and Down disabled.
			this.Up_Enabled = editors.Count >= 2 && selected[0] > 0;
			this.Down_Enabled = editors.Count >= 2 && selected[0] < editors.Count - 1;
		}

		private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}
		#endregion

		#region ICommandIOSetupEditorUI メンバ
		public Control Control 
		{
			[System.Diagnostics.DebuggerStepThrough()] 
			get{ return this;}
		}

		[System.Diagnostics.DebuggerStepThrough()] 
		public bool IsDummy()
		{
			return false;
		}

		public void SetProxy(CommandIOSetupProxySuite proxySuite)
		{	
		}

		#endregion

		#region IItemizing メンバ
		public void SetItemizer(IItemizer itemizer)
		{
			editors.SetItemizer(itemizer);
		}
		#endregion

		#region IMessaging メンバ
		public void SetMessenger(IMessenger messenger)
		{
			editors.SetMessenger(messenger);
		}
		#endregion




        #region IEditMenu メンバ
        MenuStateList stateList = new MenuStateList();

        private void button_Enter(object sender, EventArgs e)
        {
            // Focusing any of the four buttons requests the button selection menu state, and
            // leaving one restores the initial state, with this pane named as the menu target.
            changeMenu(stateList.MenuEditButtonSelectState, this);
        }

        private void button_Leave(object sender, EventArgs e)
        {
            changeMenu(stateList.MenuEditInitState, this);
        }

        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }
        #endregion

        #region IEditMenu メンバ

        public void Cut()
        {
        }

        public void Copy()
        {
        }

        public void Paste()
        {
        }

        public void Rename()
        {
        }

        public void Delete()
        {
        }

        public void DeleteAll()
        {
        }

        void IEditMenu.Select()
        {
            // Each focused button runs its own action: Add adds an item, Delete deletes the
            // selected item, and Up and Down sort with Direction 1 and 2 respectively.
            if (button_Add.Focused)
                this.OnAddItem();
            if (button_Delete.Focused)
                this.OnDeleteItem(new ParamEditEventArgs());
            if (button_Up.Focused)
            {
                ParamEditSortEventArgs pstea = new ParamEditSortEventArgs();
                pstea.Direction = 1;
                this.OnSortItem(pstea);
            }
            if (button_Down.Focused)
            {
                ParamEditSortEventArgs pstea = new ParamEditSortEventArgs();
                pstea.Direction = 2;
                this.OnSortItem(pstea);
            }
        }

        public void SelectAll()
        {
        }

        public void UnSelectAll()
        {
        }

        public void Extended()
        {
        }

        public void RemarkFlag()
        {
        }
        #endregion
    }
}
