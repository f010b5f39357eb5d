namespace Agilent.B1500.CommandInterface.Operation {

	/// <summary>
	///  定数定義クラス。
	/// </summary>
	public class Constant {

		/// <summary>
		///  入力文字列の最大値
		/// </summary>
		internal const int MAXCOUNT_INPUTSTRING = 20;
	}
}
