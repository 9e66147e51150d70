/*
 * Turns each mouse-button press on the attached panel into a new SpecialMouseArgs value and stores
 * it in a bindable dependency property. Listeners react to that property changing rather than to
 * an event handler. OnAttached and OnDetaching add and remove the subscription together with the
 * behaviour's lifetime.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFNET5CANVAS.Commands
{
    // ------------------------
    // マウスのボタン操作クラス
    // ------------------------
    class ButtonMouseBehaviour : Behavior<Panel>
    {
        public static readonly DependencyProperty CanvasMouseEventArgsProperty = DependencyProperty.Register(
            "CanvasMouseEventArgs",
            typeof(SpecialMouseArgs<MouseEventArgs>),
            typeof(ButtonMouseBehaviour),
            new PropertyMetadata(null));

        public SpecialMouseArgs<MouseEventArgs> CanvasMouseEventArgs
        {
            get
            {
                return (SpecialMouseArgs<MouseEventArgs>)GetValue(CanvasMouseEventArgsProperty);
            }

            set
            {
                SetValue(CanvasMouseEventArgsProperty, value);
            }
        }

        protected override void OnAttached()
        {
            AssociatedObject.MouseDown += AssociatedObjectButtonMouse;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseDown -= AssociatedObjectButtonMouse;
        }

        /// <summary>
        /// MouseDown supplies MouseButtonEventArgs, which this handler accepts as MouseEventArgs
        /// through delegate contravariance. A new instance is built for every press, so the
        /// property value changes each time. The attached panel must be a Canvas, or the cast
        /// throws.
        /// </summary>
        private void AssociatedObjectButtonMouse(object sender, MouseEventArgs mouseEventArgs)
        {
            // Mouse操作
            CanvasMouseEventArgs = new SpecialMouseArgs<MouseEventArgs>
            {
                MouseArgs = mouseEventArgs,
                SelectedCanvas = (Canvas)sender
            };

        }
    }
}
