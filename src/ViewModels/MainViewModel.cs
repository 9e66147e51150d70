/*
 * Exposes four Prism DelegateCommands. One receives the canvas on load, and the others receive the
 * SpecialMouseArgs wrappers that the mouse behaviours produce. The load command keeps the canvas
 * in CanvasWindow for later use. Every CanExecute returns true, so all four commands stay enabled,
 * and each Execute shows a message box naming its command.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Prism.Commands;
using WPFNET5CANVAS.Commands;

namespace WPFNET5CANVAS.ViewModels
{
    // ビューモデルを構成するクラス
    public class MainViewModel
    {
        // ICommand = Commandパターンの共通言語となるようなInterface
        // UIの命令をオブジェクト化することによって、履歴情報の保持、
        // 要求のスケジューリングと記録といった非常に強力な機能をデザインパターン上で扱うことができる。

        // -----------------------------------
        // プロパティ
        // -----------------------------------
        private Canvas CanvasWindow { get; set; }

        public ICommand CanvasLoadedCommand { get; private set; }

        public ICommand CanvasMouseDownCommand { get; private set; }

        public ICommand CanvasMoveMouseCommand { get; private set; }

        public ICommand CanvasWheelMouseCommand { get; private set; }


        // -----------------------------------
        // メソッド
        // -----------------------------------

        // -------------------
        // コンストラクタ
        // -------------------
#pragma warning disable CS8618
        public MainViewModel()
#pragma warning restore CS8618
        {
            // The generic type argument of each DelegateCommand fixes the parameter type that both
            // its execute and can-execute delegates receive; here it is the Canvas itself.
            CanvasLoadedCommand = new DelegateCommand<Canvas>(Execute_CanvasLoadedCommand, CanExecute_CanvasLoadedCommand);

            // Button and move commands share SpecialMouseArgs<MouseEventArgs>, matching the
            // property type of their behaviours.
            CanvasMouseDownCommand = new DelegateCommand<SpecialMouseArgs<MouseEventArgs>>(Execute_CanvasMouseDown, CanExecute_CanvasMouseDown);

            CanvasMoveMouseCommand = new DelegateCommand<SpecialMouseArgs<MouseEventArgs>>(Execute_CanvasMoveMouse, CanExecute_CanvasMoveMouse);

            // The wheel command uses MouseWheelEventArgs, so its handler can read the scroll delta
            // directly.
            CanvasWheelMouseCommand = new DelegateCommand<SpecialMouseArgs<MouseWheelEventArgs>>(Execute_CanvasWheelMouse, CanExecute_CanvasWheelMouse);
        }

        // --------------------
        // 各種イベント
        // --------------------

        // -------------------------------
        // MainWindowロード時イベント
        // -------------------------------
        private void Execute_CanvasLoadedCommand(Canvas canvas) 
        {
            //Canvasプロパティにバインドする
            CanvasWindow = canvas;
            // The canvas is stored before the message box, which blocks until it is dismissed.
            MessageBox.Show("LoadedCommand");
        }

        /// <summary>
        /// Always true, so the load command is never disabled.
        /// </summary>
        private bool CanExecute_CanvasLoadedCommand(Canvas canvas)
        {
            return true;
        }

        // ------------------------
        // MainWindowマウスクリック
        // ------------------------
        private void Execute_CanvasMouseDown(SpecialMouseArgs<MouseEventArgs> args)
        {
            MessageBox.Show("MouseDownCommand");
        }

        private bool CanExecute_CanvasMouseDown(SpecialMouseArgs<MouseEventArgs> args)
        {
            return true;
        }

        // --------------------
        // マウス移動時
        // --------------------
        private void Execute_CanvasMoveMouse(SpecialMouseArgs<MouseEventArgs> arg)
        {
            // MouseMove fires for every motion, so this message box opens each time the pointer
            // moves over the canvas.
            MessageBox.Show("MoveMouseCommand");
        }

        private bool CanExecute_CanvasMoveMouse(SpecialMouseArgs<MouseEventArgs> arg)
        {
            return true;
        }

        // --------------------
        // マウスのホイール操作
        // --------------------
        private void Execute_CanvasWheelMouse(SpecialMouseArgs<MouseWheelEventArgs> arg)
        {
            MessageBox.Show("WheelMouseCommand");
        }

        private bool CanExecute_CanvasWheelMouse(SpecialMouseArgs<MouseWheelEventArgs> arg)
        {
            return true;
        }
    }
}
