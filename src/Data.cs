/*
 * Holds the program's shared state as static auto-properties, so every part of the program reads
 * and writes one copy without an instance; the settings dialog loads Continuity and Tax from here
 * and writes them back as the user edits.
 */
using System;
using Sce.PlayStation.HighLevel.UI;

namespace Sample01
{
	public class Data   //データを書いたクラス
	{
		public static string BeforeButton{			//押した記号
			set;
			get;
		}
		public static double BeforeNumeral{			//前の数
			set;
			get;
		}
		public static bool Num_Push{				//数値を入力した時にtrue
			set;
			get;
		}
		public static double Memory{				//メモリリッド
			set;
			get;
		}
		public static bool Continuity{				//継続入力を可能にするかどうか
			set;
			get;
		}
		public static bool NonNumError{				//数値入力以外falseで数値入力when true
			set;
			get;
		}
		public static double Tax{					//Tax計算
			set;
			get;
		}
		public static double _Calculation_result{	//計算結果準備ヨシ
			set;
			get;
		}
		public static string ScreenImage{			//更新された画像の場所
			set;
			get;
		}
		public static int NowDil{					//更新されたDilogの場所
			set;
			get;
		}
		public static bool additional{				//追加機能サポート
			set;
			get;
		}
	}
}
