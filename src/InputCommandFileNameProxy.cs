using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.CommandInterface.ServiceInterface;

namespace Agilent.B1500.CommandInterface.Operation {
	/// <summary>
	///  コマンドファイル名を扱うプロキシ
	/// </summary>
	public class InputCommandFileNameProxy {

		/// <summary>
		///  情報取扱局所クラスを扱うフィールド
		/// </summary>
		private CommandInfo info;

		/// <summary>
		///  InputCommandFileNameの値を取得、設定するプロキシのインスタンスを作成するファクトリメソッド
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <returns>プロキシクラスのインスタンス参照</returns>
		internal static StringProxy Create(CommandInfo argInfo) {

			// プロキシインスタンス作成
			InputCommandFileNameProxy proxy = new InputCommandFileNameProxy(argInfo);

			// インスタンスに含まれるメソッドをStringProxyコンストラクタに渡しStringProxyインスタンス作成
			// The returned StringProxy reads and writes CommandFileName on the same CommandInfo,
			// so edits through it change the shared command data directly, with nothing held
			// separately.
			return new StringProxy(new StringProxy.SetValueMethod(proxy.SetValue), new StringProxy.GetValueMethod(proxy.GetValue), null, null, null);
		}

		/// <summary>
		///  情報取扱局所クラスを取得し、プロキシにセットします。
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <exception cref="System.ArgumentNullException">ArgInfo が空ならスロー</exception>
		private InputCommandFileNameProxy(CommandInfo argInfo) {

			// 情報取扱局所クラスインスタンス参照
			if (argInfo == null) {
				// Construction fails early on a null CommandInfo so that later reads and writes
				// through the StringProxy delegates cannot fail on it.
				throw new System.ArgumentNullException();
			}
			info = argInfo;
		}

		/// <summary>
		///  InputCommandFileNameの値を取得します。
		/// </summary>
		/// <returns>現在のInputCommandFileNameの値</returns>
		private string GetValue() {
			return this.info.CommandFileName;
		}

		/// <summary>
		///  InputCommandFileNameの値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		private void SetValue(string value) {
			this.info.CommandFileName = value;
		}
	}
}
