/*
 * Puts a command-execution pane above a bottom panel, and fills that panel with the input and
 * output editor panes that match the command's input and output types. Each editor slot starts as
 * a dummy that does nothing. SetWorkingPane replaces a slot with a real pane the first time it
 * reads that pane's property, so SetProxy must run before any pane can be shown. When a pane is
 * built, it receives the stored proxy suite, itemizer and messenger. Value, command and selection
 * changes from the panes are raised again as this control's own events, and edit-menu requests
 * from every pane go to one subscriber list.
 */
using Agilent.B1500.CommandInterface.ServiceInterface;
using System.Collections.Generic;

namespace Agilent.B1500.CommandInterface.Operation
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Agilent.B1500.GuiModels;
	using Agilent.B1500.GuiModels.Composition;

	/// <summary>
	///  Command %IO定義用のユーザコントロールクラス
	/// </summary>
	public class CommandIOSetupUI : UserControl, IItemizing, IMessaging
	{
		#region Command %IO Pane
		/// <summary>
		///  入力/出力領域を含めたコマンドI/O全体を一望できるパネル
		/// </summary>
		private CommandExecutionPane commandPane;

		/// <summary>
		///  入出力領域を配置するパネル
		/// </summary>
		private Panel bottomPanel;
		#endregion

		#region IO Pane
		// 入出力領域各SSPパネル
		private ICommandIOSetupEditorUI inputStringPane = new DummyCommandIOSetupEditorUI();  // 実データは、入力：文字列
		private ICommandIOSetupEditorUI inputVectorPane = new DummyCommandIOSetupEditorUI();  // 実データは、入力：配列（文字列の配列）
		private ICommandIOSetupEditorUI outputStringPane = new DummyCommandIOSetupEditorUI();  // 実データは、出力：文字列
		private ICommandIOSetupEditorUI outputValuePane = new DummyCommandIOSetupEditorUI();  // 実データは、出力：（コレクション内の）値
		private ICommandIOSetupEditorUI outputVectorPane = new DummyCommandIOSetupEditorUI();  // 実データは、出力：配列（〃の配列）
		/// <summary>
		/// These are the real pane controls now in bottomPanel, kept so that SetWorkingPane can
		/// remove them before it adds the next pair. When a later output type of None adds no
		/// output pane, workingOutputPane keeps its previous value.
		/// </summary>
		private Control workingInputPane = null;
		private Control workingOutputPane = null;
		#endregion

		/// <summary>
		///  文字列入力情報のコントローラを扱うフィールド
		/// </summary>
		private InputStringEditController inputStringController = null;

		/// <summary>
		///  関連するプロキシの集合を管理するフィールド
		/// </summary>
		private CommandIOSetupProxySuite proxySuite = null;

		/// <summary>
		///  入力/出力名、値の編集可能判別器を扱うフィールド
		/// </summary>
		private IItemizer itemizer = null;

		/// <summary>
		///  メッセージング処理を行うプロパティ
		/// </summary>
		private IMessenger messenger = null;

		/// <summary>
		///  デザイナ変数
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Event
		/// <summary>
		///  編集メニューの変更を要求するイベント
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest = null;

		/// <summary>
		///  編集メニューの変更を要求するイベント
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				this.editMenuChangeRequest += value;
			}
			remove
			{
				this.editMenuChangeRequest -= value;
			}
		}

		/// <summary>
		///  入力値の変更を通知するイベント
		/// </summary>
		internal event EventHandler InputValueChanged = Fallback;

		/// <summary>
		///  InputValueChanged イベントを発生させます。
		/// </summary>
		protected void OnInputValueChanged()
		{
			// InputValueChanged starts with the Fallback handler, so it is never null and can be
			// invoked without a check; the same holds for the other three events below.
			this.InputValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		///  出力値の変更を通知するイベント
		/// </summary>
		internal event EventHandler OutputValueChanged = Fallback;

		/// <summary>
		///  OutputValueChanged イベントを発生させます。
		/// </summary>
		protected void OnOutputValueChanged()
		{
			this.OutputValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		///  入出力種別の変更を通知するイベント
		/// </summary>
		internal event EventHandler TypeChanged = Fallback;

		/// <summary>
		///  TypeChanged イベントを発生させます。
		/// </summary>
		protected void OnTypeChanged()
		{
			this.TypeChanged(this, EventArgs.Empty);
		}

		/// <summary>
		///  コマンドの変更を通知するイベント
		/// </summary>
		internal event EventHandler CommandChanged = Fallback;

		/// <summary>
		///  CommandChanged イベントを発生させます。
		/// </summary>
		protected void OnCommandChanged()
		{
			this.CommandChanged(this, EventArgs.Empty);
		}
		#endregion

		/// <summary>
		///  イベント発火用フォールバック
		/// </summary>
		private static void Fallback(object sender, EventArgs e)
		{
			// nop
		}

		#region Initialize
		/// <summary>
		///  CommandIOSetupUI クラスのデフォルト初期化を行います。
		/// </summary>
		public CommandIOSetupUI()
		{
			// フォーム デザイナ (Visual Studio .NET) のサポートに必要です。
			InitializeComponent();

			// These replace the designer's tab order but keep the same sequence: the command pane
			// comes first, then the bottom panel that holds the editors.
			commandPane.TabIndex = 1;
			bottomPanel.TabIndex = 2;

			// イベントハンドラ登録
			this.commandPane.SelectionChanged += Command_SelectionChanged;
			// Edits in the command pane are reported as input-value changes, the same event that
			// the input editor panes feed.
			this.commandPane.ValueChanged += InputPane_ValueChanged;
			this.commandPane.CommandChanged += CommandPane_CommandChanged;
			this.commandPane.EditMenuChangeRequest += commandPane_EditMenuChangeRequest;
		}

		/// <summary>
		///  プロキシを設定します。
		/// </summary>
		/// <param name="proxySuite">プロキシ集合</param>
		/// <param name="input">入力</param>
		/// <param name="output">出力</param>
		/// <exception cref="ArgumentNullException">プロキシ集合が null だった。</exception>
		public void SetProxy(CommandIOSetupProxySuite proxySuite, CommandInputType input, CommandOutputType output)
		{
			// 必須パラメータの検査
			Throw.ForNull(proxySuite);

			// プロキシ取得
			this.proxySuite = proxySuite;

			// 事前生成部分へのプロキシ設定
			this.inputVectorPane.SetProxy(proxySuite);
			// These slots may still hold dummies, whose SetProxy does nothing. The call reaches
			// only panes built before this SetProxy, and panes built afterwards get the suite
			// through RegisterPane.
			this.outputStringPane.SetProxy(proxySuite);
			this.outputValuePane.SetProxy(proxySuite);
			this.outputVectorPane.SetProxy(proxySuite);

			// CommandExecutionPaneへのプロキシ設定
			this.commandPane.InputType = input;
			// The types are stored before commandPane.SetProxy runs. SetWorkingPane then picks the
			// editor panes from the same two arguments.
			this.commandPane.OutputType = output;
			this.commandPane.SetProxy(proxySuite);
			SetWorkingPane(input, output);
		}
		#endregion

		/// <summary>
		///  入力型を取得します。
		/// </summary>
		internal CommandInputType InputType
		{
			get
			{
				return this.commandPane.InputType;
			}
		}

		/// <summary>
		///  出力型を取得します。
		/// </summary>
		internal CommandOutputType OutputType
		{
			get
			{
				return this.commandPane.OutputType;
			}
		}

		/// <summary>
		///  ワーキングパネルを入出力種別に合わせてセットします。
		/// </summary>
		/// <param name="input">入力種別</param>
		/// <param name="output">出力種別</param>
		private void SetWorkingPane(CommandInputType input, CommandOutputType output)
		{
			// オブジェクト未設定ならば何もしない
			if (this.proxySuite == null)
			{
				// Building the real panes needs the proxy suite, so the bottom panel stays
				// unchanged until SetProxy has stored one.
				return;
			}

			// 入出力のワーキングパネル決定
			Control wip = null;
			Control wop = null;
			// Reading a pane property here creates that pane on first use. For example, input
			// Vector with output Value puts the input-vector pane at the top and fills the rest
			// with the output-value pane.
			switch (input)
			{
				case CommandInputType.String:
					wip = this.InputStringPane.Control;
					break;

				case CommandInputType.Vector:
					wip = this.InputVectorPane.Control;
					break;
			}
			switch (output)
			{
				case CommandOutputType.String:
					wop = this.OutputStringPane.Control;
					break;

				case CommandOutputType.Value:
					wop = this.OutputValuePane.Control;
					break;

				case CommandOutputType.Vector:
					wop = this.OutputVectorPane.Control;
					break;

				// With None there is no output pane, so the input pane alone fills the bottom
				// panel.
				case CommandOutputType.None:
					wop = null;
					break;
			}

			// ドッキングスタイルの設定
			if (wop != null)
			{
				// The output pane fills whatever space the input pane, docked at the top, leaves
				// free. Tab order goes from the input pane to the output pane.
				wop.Dock = DockStyle.Fill;
				wip.Dock = DockStyle.Top;
				wip.TabIndex = 1;   // top
				wop.TabIndex = 2;   // bottom
			}
			else
			{
				wip.Dock = DockStyle.Fill;
				wip.TabIndex = 1;
			}

			// 表示の更新
			this.SuspendLayout();
			try
			{
				// 表示パネルのの差し替え
				bottomPanel.Controls.Remove(workingInputPane);
				bottomPanel.Controls.Remove(workingOutputPane);
				if (wop != null)
				{
					// The output pane is added before the input pane. Windows Forms docks controls
					// from the end of the collection backward, so the top-docked input pane takes
					// its strip first and the fill pane gets the rest. InitializeComponent adds
					// bottomPanel and commandPane in the same order.
					bottomPanel.Controls.Add(this.workingOutputPane = wop);
				}
				bottomPanel.Controls.Add(this.workingInputPane = wip);
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		///  編集メニューの変更を要求する
		/// </summary>
		/// <param name="list">項目インデックス一覧</param>
		/// <param name="menu">編集メニュー</param>
		private void Pane_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			// Passes the item indices and menu on unchanged; with no subscriber the request is
			// dropped.
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(list, menu);
			}
		}

		#region Editor Pane
		private InputStringPane InputStringPane
		{
			get
			{
				// On first access the dummy is replaced by a real pane. The proxy suite must
				// already be set, because the controller below reads its InputStringInfo;
				// otherwise Throw.ForNull stops here.
				if (this.inputStringPane.IsDummy())
				{
					Throw.ForNull(this.proxySuite);

					this.inputStringPane = new InputStringPane();
					((InputStringPane)this.inputStringPane).EditMenuChangeRequest += Pane_EditMenuChangeRequest;
					RegisterPane(this.inputStringPane);
					// Unlike the other panes, this pane's value changes reach InputValueChanged
					// through the controller, which also relays item add, delete and move edits.
					this.inputStringController = new InputStringEditController(proxySuite.InputStringInfo, this.inputStringPane as InputStringPane);
					this.inputStringController.ValueChanged += InputPane_ValueChanged;
				}
				return this.inputStringPane as InputStringPane;
			}
		}

		private InputVectorPane InputVectorPane
		{
			get
			{
				if (this.inputVectorPane.IsDummy())
				{
					InputVectorPane pane = new InputVectorPane();
					pane.EditMenuChangeRequest += Pane_EditMenuChangeRequest;
					// The pane is stored in its field before RegisterPane runs, so the slot stops
					// being a dummy and every later access returns this same instance.
					this.inputVectorPane = pane;
					RegisterPane(this.inputVectorPane);
					this.inputVectorPane.ValueChanged += InputPane_ValueChanged;
				}
				return this.inputVectorPane as InputVectorPane;
			}
		}

		private OutputStringPane OutputStringPane
		{
			get
			{
				if (this.outputStringPane.IsDummy())
				{
					OutputStringPane pane = new OutputStringPane();
					pane.EditMenuChangeRequest += Pane_EditMenuChangeRequest;
					this.outputStringPane = pane;
					RegisterPane(this.outputStringPane);
					// Output panes raise OutputValueChanged, while input panes raise
					// InputValueChanged.
					this.outputStringPane.ValueChanged += OutputPane_ValueChanged;
				}
				return this.outputStringPane as OutputStringPane;
			}
		}

		private OutputValuePane OutputValuePane
		{
			get
			{
				if (this.outputValuePane.IsDummy())
				{
					OutputValuePane pane = new OutputValuePane();
					pane.EditMenuChangeRequest += Pane_EditMenuChangeRequest;
					this.outputValuePane = pane;
					RegisterPane(this.outputValuePane);
					this.outputValuePane.ValueChanged += OutputPane_ValueChanged;
				}
				return this.outputValuePane as OutputValuePane;
			}
		}

		private OutputVectorPane OutputVectorPane
		{
			get
			{
				if (this.outputVectorPane.IsDummy())
				{
					OutputVectorPane pane = new OutputVectorPane();
					pane.EditMenuChangeRequest += Pane_EditMenuChangeRequest;
					this.outputVectorPane = pane;
					RegisterPane(this.outputVectorPane);
					this.outputVectorPane.ValueChanged += OutputPane_ValueChanged;
				}
				return this.outputVectorPane as OutputVectorPane;
			}
		}

		/// <summary>
		/// Gives a newly built pane the current proxy suite, itemizer and messenger, so a pane
		/// created after SetItemizer or SetMessenger still receives them.
		/// </summary>
		private void RegisterPane(ICommandIOSetupEditorUI pane)
		{
			Throw.ForNull(pane);
			pane.SetProxy(proxySuite);
			pane.SetItemizer(this.itemizer);
			pane.SetMessenger(this.messenger);
		}

		private void InputPane_ValueChanged(object sender, EventArgs e)
		{
			OnInputValueChanged();
		}

		private void OutputPane_ValueChanged(object sender, EventArgs e)
		{
			OnOutputValueChanged();
		}

		private void Command_SelectionChanged(object sender, EventArgs e)
		{
			// Handles the event only when the command pane itself raised it.
			if (sender.Equals(this.commandPane) == false)
			{
				return;
			}

			// Applies the proxy suite again and rebuilds the bottom panel from the command pane's
			// current types, then raises TypeChanged for listeners.
			this.commandPane.SetProxy(this.proxySuite);
			SetWorkingPane(this.commandPane.InputType, this.commandPane.OutputType);

			OnTypeChanged();
		}

		private void CommandPane_CommandChanged(object sender, EventArgs e)
		{
			OnCommandChanged();
		}

		private void commandPane_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (this.editMenuChangeRequest != null)
			{
				this.editMenuChangeRequest(list, menu);
			}
		}
		#endregion

		#region Itemizing Members
		public void SetItemizer(IItemizer itemizer)
		{
			// Stored so that RegisterPane can pass it to panes built later; slots that still hold
			// dummies ignore the call.
			this.itemizer = itemizer;
			this.commandPane.SetItemizer(itemizer);
			this.inputStringPane.SetItemizer(itemizer);
			this.inputVectorPane.SetItemizer(itemizer);
			this.outputStringPane.SetItemizer(itemizer);
			this.outputValuePane.SetItemizer(itemizer);
			this.outputVectorPane.SetItemizer(itemizer);
		}
		#endregion

		#region Messaging Members
		public void SetMessenger(IMessenger messenger)
		{
			// Kept for panes built later, just as the itemizer is.
			this.messenger = messenger;
			this.commandPane.SetMessenger(messenger);
			this.inputStringPane.SetMessenger(messenger);
			this.inputVectorPane.SetMessenger(messenger);
			this.outputStringPane.SetMessenger(messenger);
			this.outputValuePane.SetMessenger(messenger);
			this.outputVectorPane.SetMessenger(messenger);
		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Controls.Remove(this.commandPane);
				this.Controls.Remove(this.workingInputPane);
				if (this.workingOutputPane != null)
				{
					this.Controls.Remove(this.workingOutputPane);
				}
				// Disposes every editor slot, whether it holds a dummy or a real pane; Dispose on
				// a dummy does nothing.
				this.inputStringPane.Dispose();
				this.inputVectorPane.Dispose();
				this.outputStringPane.Dispose();
				this.outputValuePane.Dispose();
				this.outputVectorPane.Dispose();
				this.commandPane.Dispose();
				if (components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.commandPane = new CommandExecutionPane();
			this.bottomPanel = new Panel();
			this.SuspendLayout();
			// 
			// commandPane
			// 
			this.commandPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.commandPane.Dock = System.Windows.Forms.DockStyle.Top;
			this.commandPane.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.commandPane.Location = new System.Drawing.Point(0, 0);
			this.commandPane.Name = "commandPane";
			this.commandPane.Size = new System.Drawing.Size(640, 200);
			this.commandPane.TabIndex = 0;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.Location = new System.Drawing.Point(0, 200);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(640, 464);
			this.bottomPanel.TabIndex = 1;
			// 
			// CommandIOSetupUI
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.commandPane);
			this.Name = "CommandIOSetupUI";
			this.Size = new System.Drawing.Size(640, 664);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
