/*
 * Implements the editor-pane interface with members that do nothing. Control returns null, IsDummy
 * returns true, and subscriptions to ValueChanged are ignored. CommandIOSetupUI can therefore keep
 * one in each pane slot and call setup methods on it before the real pane is built.
 */
namespace Agilent.B1500.CommandInterface.Operation
{
	using System;
	using System.Windows.Forms;

	using Agilent.B1500.GuiModels;

	/// <summary>
	///  ダミー用パネルを扱うクラス
	/// </summary>
	public class DummyCommandIOSetupEditorUI : ICommandIOSetupEditorUI, IItemizing, IMessaging, IDisposable
	{
		public Control Control
		{
			get
			{
				return null;
			}
		}

		public void Dispose()
		{
			// ダミーなので何もしない
		}

		/// <summary>
		/// CommandIOSetupUI's lazy pane properties test this to decide when to build the real pane.
		/// </summary>
		public bool IsDummy()
		{
			return true;
		}

		public void SetProxy(CommandIOSetupProxySuite proxySuite)
		{
			// ダミーなので何もしない
		}

		#region Itemizing Members
		public void SetItemizer(IItemizer itemizer)
		{
			// ダミーなので何もしない
		}
		#endregion

		#region Messaging Members
		public void SetMessenger(IMessenger messenger)
		{
			// ダミーなので何もしない
		}
		#endregion

		public event EventHandler ValueChanged
		{
			add
			{
				// ダミーなので何もしない
			}
			remove
			{
				// ダミーなので何もしない
			}
		}
	}
}
