/*
 * Holds a vertical list of InputStringEditor rows, one per InputStringProxySet passed to
 * AddEditor, and keeps at most one of them selected. Each new editor gets the collection's width
 * minus the scroll bar margin, any itemizer and messenger already set, and handlers that forward
 * its clicks and edit menu requests upward. Itemizer and messenger are stored so that editors
 * added later receive them too, while setting them also updates every existing editor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// InputStringEditorCollection の概要の説明です。
	/// </summary>
	public class InputStringEditorCollection : ParamEditorCollection, IItemizing, IMessaging
	{
		private IItemizer itemizer;
		private IMessenger messenger;

		public InputStringEditorCollection()
		{
			InitializeComponent();

			// A no-op subscriber is always present, so OnEntryClick can raise entryClick without a
			// null check.
			entryClick += new ParamEditEventHandler(Fallback);

			itemizer = null;
			messenger = null;
		}


		/// <summary>
		/// The cast assumes every child control is an InputStringEditor, which holds as long as
		/// children are added only through AddEditor.
		/// </summary>
		new internal InputStringEditor this[int index]
		{
			get{ return (InputStringEditor)Controls[index];}
		}


		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add{ editMenuChangeRequest += value;}
			remove{ editMenuChangeRequest -= value;}
		}

		private EditMenuChangeRequestEventHandler editMenuChangeRequest;


		public override int AddEditor(ParamProxy param)
		{
			if(param == null)
			{
				throw new ArgumentNullException();
			}
			if( ! (param is InputStringProxySet) )
			{
				// Any proxy other than InputStringProxySet is rejected, because the editor can
				// bind only to its StrValue.
				throw new ArgumentException();
			}
			InputStringEditor editor = new InputStringEditor();
			editor.SetProxy(param as InputStringProxySet);
			editor.Item_Clicked += new ParamEditEventHandler(Editor_Clicked);
			editor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(newEditor_EditMenuChangeRequest);

			editor.Width = this.Width - marginOfScrollBar;

			if(itemizer != null)
			{
				editor.SetItemizer(itemizer);
			}
			if(messenger != null)
			{
				editor.SetMessenger(messenger);
			}


			Controls.Add(editor);
			return editor.Index;
		}

		private void Editor_Clicked(object sender, ParamEditEventArgs target)
		{
			if(! (sender is IParamEditorUI) )
			{
				return;
			}
			// Selection is updated before EntryClick is raised, so subscribers that read the
			// selected indices already see the clicked row as the only selected one.
			SelectSingleEditor(this.IndexOf(sender as IParamEditorUI));
			OnEntryClick(target);
		}

		private void newEditor_EditMenuChangeRequest(int[] list,IEditMenu menu)
		{
			if(editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list,menu);
			}
		}

		private void SelectSingleEditor(int index)
		{
			// Checks only the row whose position equals index and unchecks every other; for three
			// rows and index 1 the result is unchecked, checked, unchecked.
			for(int i = 0; i < Controls.Count; i++)
			{
				this[i].Selected = (i == index);
			}
		}

		private static void Fallback(object sender, ParamEditEventArgs e)
		{}

		#region EntryClickイベント
		internal event ParamEditEventHandler EntryClick
		{
			add{ entryClick += value;}
			remove{ entryClick -= value;}
		}
		private event ParamEditEventHandler entryClick;


		protected void OnEntryClick(ParamEditEventArgs e)
		{
			entryClick(this, e);
		}
		#endregion


		#region IItemizing メンバ
		public void SetItemizer(IItemizer argItemizer)
		{
			itemizer = argItemizer;
			foreach(Control control in this.Controls)
			{
				if(control is InputStringEditor)
				{
					(control as InputStringEditor).SetItemizer(itemizer);
				}
			}
		}
		#endregion

		#region IMessaging メンバ
		public void SetMessenger(IMessenger argMessenger)
		{
			messenger = argMessenger;
			foreach(Control control in this.Controls)
			{
				if(control is InputStringEditor)
				{
					(control as InputStringEditor).SetMessenger(messenger);
				}
			}	
		}
		#endregion


		protected override void OnResize(EventArgs e)
		{
			foreach(InputStringEditor editor in this.Controls)
			{
				// Keeps each row as wide as the collection minus the scroll bar margin, which
				// matches the width set in AddEditor.
				editor.Width = this.Width - marginOfScrollBar;
			}
			base.OnResize (e);
		}


		#region リソース

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			this.SuspendLayout();
			// 
			// InputStringEditorCollection
			// 
			this.Name = "InputStringEditorCollection";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
