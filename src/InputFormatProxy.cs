using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.CommandInterface.ServiceInterface;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	///  コマンドフォーマットを扱うプロキシクラス
	/// </summary>
	public class InputFormatProxy
	{
		/// <summary>
		///  情報取扱局所クラスを扱うフィールド
		/// </summary>
		private CommandInfo info;

		/// <summary>
		///  情報取扱局所クラスを取得し、プロキシにセットします。
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <exception cref="System.ArgumentNullException">ArgInfo が空ならスロー</exception>
		private InputFormatProxy(CommandInfo argInfo)
		{
			// 情報取扱局所クラスインスタンス参照
			if (argInfo == null)
			{
				throw new System.ArgumentNullException();
			}
			this.info = argInfo;
		}

		/// <summary>
		///  入力フォーマットの値を取得します。
		/// </summary>
		/// <returns>現在の入力フォーマットの値</returns>
		private string GetValue()
		{
			return this.info.InputFormat;
		}

		/// <summary>
		///  入力フォーマットの値を設定します。
		/// </summary>
		/// <param name="value">設定する値</param>
		private void SetValue(string value)
		{
			this.info.InputFormat = value;
		}

		/// <summary>
		///  入力フォーマットの値を取得、設定するプロキシのインスタンスを作成するファクトリメソッド
		/// </summary>
		/// <param name="argInfo">コマンド情報情報</param>
		/// <returns>プロキシクラスのインスタンス参照</returns>
		internal static StringProxy Create(CommandInfo argInfo)
		{
			// プロキシインスタンス作成
			InputFormatProxy proxy = new InputFormatProxy(argInfo);

			// インスタンスに含まれるメソッドをStringProxyコンストラクタに渡しStringProxyインスタンス作成
			// Reads and writes to InputFormat go straight to the shared CommandInfo, which every
			// other proxy built on the same info also sees.
			return new StringProxy(new StringProxy.SetValueMethod(proxy.SetValue), new StringProxy.GetValueMethod(proxy.GetValue), null, null, null);
		}
	}
}
