namespace BRIVIMEX.ES.SWAT.Common
{
	using System.Windows.Forms;

	internal static class Structures
	{
		/// <summary>
		/// 独自キーフック用構造体
		/// </summary>
		public struct sctCustomKeyHook
		{
			/// <summary>
			/// 修飾キー
			/// </summary>
			public Keys Modifier;
			/// <summary>
			/// メインキー
			/// </summary>
			public Keys MainKey;
			/// <summary>
			/// 関連付け
			/// </summary>
			public System.Action KeyMethod;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="argModifier">修飾キー</param>
			/// <param name="argMainKey">メインキー</param>
			/// <param name="argKeyMethod">実行メソッド（処理）</param>
			public sctCustomKeyHook(Keys argModifier, Keys argMainKey, System.Action argKeyMethod)
			{
				// Modifier and MainKey together say which key combination runs KeyMethod.
				this.Modifier = argModifier;
				this.MainKey = argMainKey;
				this.KeyMethod = argKeyMethod;
			}

			public override bool Equals(object obj)
			{
				if (!(obj is sctCustomKeyHook)) return false;
				var me = (sctCustomKeyHook)obj;
				// A null KeyMethod on this instance throws here.
				return this.Modifier.Equals(me.Modifier)
					&& this.MainKey.Equals(me.MainKey)
					&& this.KeyMethod.Equals(me.KeyMethod);
			}

			public override int GetHashCode()
			{
				// The base hash is used, so equal instances are not given a matching hash by these
				// fields.
				return base.GetHashCode();
			}
		}
	}
}
