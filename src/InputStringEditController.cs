/*
 * Keeps the string list in CommandInfo.InputParameters and the editor list of an InputStringPane
 * in step. There is one editor per list position, bound by index rather than by value. The pane's
 * add, delete and move commands first change the list and raise ValueChanged. They then reload the
 * editors whose positions now hold different values, or add or drop an editor at the end. Edits
 * made inside any single editor are relayed through the same ValueChanged event.
 */
using System;

using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.CommandInterface.ServiceInterface;

namespace Agilent.B1500.CommandInterface.Operation {
	/// <summary>
	///  入力文字列入力の各編集時のイベントを制御するクラス
	/// </summary>
	public class InputStringEditController {

		/// <summary>
		///  InputStringを扱うプロパティの作成
		/// </summary>
		private CommandInfo info;

		/// <summary>
		///  ユーザインタフェースパネルを扱うクラス
		/// </summary>
		private InputStringPane pane;


		/// <summary>
		///  実行制御イベントのオブジェクトを生成します。
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <param name="argPane">入力文字列入力領域</param>
		/// <exception cref="System.ArgumentNullException">ArgInfo あるいは ArgPane が空ならスロー</exception>
		public InputStringEditController(CommandInfo argInfo, InputStringPane argPane) {
			// 情報取扱局所クラスインスタンス参照
			if (argInfo == null || argPane == null) {
				throw new System.ArgumentNullException();
			}
			info = argInfo;

			// パネルインスタンス参照
			this.pane = argPane;

			// インスタンスにイベントハンドラ登録
			this.pane.AddItem += this.Pane_AddItem;
			this.pane.DeleteItem += this.Pane_DeleteItem;
			this.pane.SortItem += this.Pane_SortItem;

			// InputStringの分だけ、InputStringプロキシインスタンス作成
			for (int i = 0; i < this.info.InputParameters.Count; i++) {
				// Each proxy set is tied to position i in InputParameters, which is why moves and
				// removals reload editors instead of rebuilding them.
				InputStringProxySet inputSet = new InputStringProxySet(this.info, i);

				// 作成したインスタンスをInputStringParamEditorPaneクラスのEditorsプロパティに格納
				int index = this.pane.Editors.Add(inputSet);

				// 生成したインスタンスにイベントハンドラ登録
				this.pane.Editors[index].ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
			}
		}

		/// <summary>
		///  イベント発火用フォールバック
		/// </summary>
		private static void Fallback(object sender, EventArgs e) {
			// nop
		}

		/// <summary>
		///  Pane_AddItem
		///  [追加]コマンドの発生によるイベント
		/// </summary>
		/// <param name="sender">イベント発行元のインスタンス参照</param>
		/// <param name="e">イベント発行元のインスタンス</param>
		private void Pane_AddItem(object sender, ParamEditEventArgs e) {
			// Appends an empty entry at the end of the list.
			this.AddEditor(string.Empty);
		}

		/// <summary>
		///  Pane_DeleteItem
		///  [削除]コマンドの発生によるイベント
		/// </summary>
		/// <param name="sender">イベント発行元のインスタンス参照</param>
		/// <param name="e">イベント発行元のインスタンス</param>
		private void Pane_DeleteItem(object sender, ParamEditEventArgs e) {
			int[] indices = this.pane.Editors.SelectedIndices;
			// Delete and move act only when exactly one editor is selected; with none or several
			// selected, nothing happens.
			if (1 == indices.Length) {
				this.RemoveEditor(indices[0]);
			}
		}

		/// <summary>
		///  Pane_SortItem
		///  [移動]コマンドによるイベント
		/// </summary>
		/// <param name="sender">イベント発行元のインスタンス参照</param>
		/// <param name="e">イベント発行元のインスタンス</param>
		private void Pane_SortItem(object sender, ParamEditSortEventArgs e) {
			int[] indices = this.pane.Editors.SelectedIndices;
			if (1 == indices.Length) {
				// Direction 1 moves the entry up and 2 moves it down; any other value is ignored.
				if (e.Direction.Equals(1)) {
					this.UpEditor(indices[0]);
				}
				if (e.Direction.Equals(2)) {
					this.DownEditor(indices[0]);
				}
			}
		}

		/// <summary>
		///  空のエディタを末尾に追加します。
		/// </summary>
		/// <param name="value">設定する値</param>
		private void AddEditor(string value) {
			// フィールドを追加する
			int index = this.info.InputParameters.Add(value);
			// ValueChanged is raised as soon as the list grows, before the matching editor exists.
			OnValueChanged();

			// 編集中のパネルに表示
			InputStringProxySet proxy = new InputStringProxySet(this.info, index);
			int i = this.pane.Editors.Add(proxy);

			// イベントハンドラセット
			this.pane.Editors[i].ValueChanged += this.Editor_ValueChanged;
			this.pane.Editors[i].Focus();
		}

		/// <summary>
		///  指定位置のエディタを削除します。
		/// </summary>
		/// <param name="index">指定位置</param>
		private void RemoveEditor(int index) {
			// Focus first moves to the previous editor; for index 0 it stays where it is.
			if (0 < index) {
				this.pane.Editors[index - 1].Focus();
			}
			this.info.InputParameters.RemoveAt(index);
			OnValueChanged();

			// 表示の同期をとる
			for (int i = index; i < this.pane.Editors.Count - 1; i++) {
				// For example, removing position 1 from [a, b, c] leaves [a, c]: editor 1 reloads
				// c, and editor 2 is unhooked and removed.
				this.pane.Editors[i].Reload();
			}

			int target = this.pane.Editors.Count - 1;
			this.pane.Editors[target].ValueChanged -= this.Editor_ValueChanged;
			this.pane.Editors.RemoveAt(target);
		}

		/// <summary>
		///  指定位置のエディタを上に移動します。
		/// </summary>
		/// <param name="index">指定位置</param>
		private void UpEditor(int index) {
			// Index 0 cannot move up.
			if (index <= 0) {
				return;
			}

			// 移動
			string value = this.info.InputParameters[index];
			this.info.InputParameters.RemoveAt(index);
			this.info.InputParameters.Insert(index - 1, value);
			OnValueChanged();

			// 表示の再描画
			this.pane.Editors[index].Reload();
			this.pane.Editors[index - 1].Reload();
			this.pane.Editors[index - 1].Focus();
		}

		/// <summary>
		///  指定位置のエディタを下に移動します。
		/// </summary>
		/// <param name="index">指定位置</param>
		private void DownEditor(int index) {
			// The last entry cannot move down.
			if (index >= this.info.InputParameters.Count - 1) {
				return;
			}

			// 移動
			string value = this.info.InputParameters[index];
			this.info.InputParameters.RemoveAt(index);
			this.info.InputParameters.Insert(index + 1, value);
			OnValueChanged();

			// 表示の再描画
			this.pane.Editors[index].Reload();
			this.pane.Editors[index + 1].Reload();
			this.pane.Editors[index + 1].Focus();
		}

		/// <summary>
		///  値の変更イベント
		/// </summary>
		internal event EventHandler ValueChanged = Fallback;

		/// <summary>
		///  ValueChanged イベントを発生させます。
		/// </summary>
		protected void OnValueChanged() {
			// Starts with Fallback, so it is never null.
			this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		///  エディタの編集イベント
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">空のイベント</param>
		private void Editor_ValueChanged(object sender, EventArgs e) {
			// CommandIOSetupUI turns this into its own InputValueChanged.
			OnValueChanged();
		}
	}
}
