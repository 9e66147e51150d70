/*
 * Pairs a mouse event's arguments with the Canvas it came from, so the button, move and wheel
 * behaviours can each pass both as one value.
 */
using System.Windows.Controls;

namespace WPFNET5CANVAS.Commands
{
    // 汎用性向上を目的にマウス操作時の
    // 引数クラス作成
    public class SpecialMouseArgs<T>
    {
        // フィールド
        private Canvas selectedCanvas;
        private T mouseArgs;

        // プロパティー
        public Canvas SelectedCanvas { get { return selectedCanvas; } set { selectedCanvas = value; } }

        public T MouseArgs { get { return mouseArgs; } set { mouseArgs = value; } }

        // コンストラクタ
#pragma warning disable CS8618
        public SpecialMouseArgs() { }
#pragma warning restore CS8618
    }
}
