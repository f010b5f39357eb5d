using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.CommandInterface.ServiceInterface;

namespace Agilent.B1500.CommandInterface.Operation {
	/// <summary>
	///  コマンド実行引数を扱うプロキシクラス
	/// </summary>
	public class InputArgumentProxy {

		/// <summary>
		///  情報取扱局所クラスを扱うフィールド
		/// </summary>
		private CommandInfo info;

		/// <summary>
		///  情報取扱局所クラスを取得し、プロキシにセットします。
		/// </summary>
		/// <param name="argInfo">パラメータ情報</param>
		/// <exception cref="System.ArgumentNullException">ArgInfo が空ならスロー</exception>
		private InputArgumentProxy(CommandInfo argInfo) {
			// 情報取扱局所クラスインスタンス参照
			if (argInfo == null) {
				// The CommandInfo is required, because every get and set goes straight to it.
				throw new System.ArgumentNullException();
			}
			this.info = argInfo;
		}

		/// <summary>
		///  引数の値を取得します。
		/// </summary>
		/// <returns>現在の引数取得用の文字列表現</returns>
		private string GetValue() {
			return this.info.CommandArgument;
		}

		/// <summary>
		///  引数の値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		private void SetValue(string value) {
			this.info.CommandArgument = value;
		}

		/// <summary>
		///  コマンド実行引数プロキシのファクトリメソッド。
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <returns>プロキシクラスインスタンス</returns>
		internal static StringProxy Create(CommandInfo argInfo) {
			InputArgumentProxy p = new InputArgumentProxy(argInfo);
			// The StringProxy holds delegates bound to this instance, which keeps it and its
			// CommandInfo alive; reads and writes go straight to CommandArgument. The other three
			// arguments are passed as null.
			return new StringProxy(new StringProxy.SetValueMethod(p.SetValue), new StringProxy.GetValueMethod(p.GetValue), null, null, null);
		}
	}
}
