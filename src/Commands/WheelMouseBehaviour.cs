/*
 * Publishes each wheel turn on the attached panel as a SpecialMouseArgs<MouseWheelEventArgs> in a
 * dependency property. Unlike the button and move behaviours, it keeps the wheel-specific argument
 * type, so Delta can be read without a cast.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFNET5CANVAS.Commands
{
    public class WheelMouseBehaviour : Behavior<Panel>
    {
        public static readonly DependencyProperty CanvasWheelMouseEventArgsProperty = DependencyProperty.Register(
            "CanvasWheelMouseEventArgs",
            typeof(SpecialMouseArgs<MouseWheelEventArgs>),
            typeof(WheelMouseBehaviour),
            new PropertyMetadata(null));

        public SpecialMouseArgs<MouseWheelEventArgs> CanvasWheelMouseEventArgs
        {
            get
            {
                return (SpecialMouseArgs<MouseWheelEventArgs>)GetValue(CanvasWheelMouseEventArgsProperty);
            }

            set
            {
                SetValue(CanvasWheelMouseEventArgsProperty, value);
            }

        }

        protected override void OnAttached()
        {
            AssociatedObject.MouseWheel += AssociatedObjectWheelMouse;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseWheel -= AssociatedObjectWheelMouse;
        }

        /// <summary>
        /// Builds a new wrapper for each wheel event, so every turn changes the property even when
        /// Delta repeats. The attached panel must be a Canvas, or the cast throws.
        /// </summary>
        private void AssociatedObjectWheelMouse(object sender, MouseWheelEventArgs mouseWheelEventArgs)
        {
            // MouseWheel操作
            CanvasWheelMouseEventArgs = new SpecialMouseArgs<MouseWheelEventArgs>
            {
                MouseArgs = mouseWheelEventArgs,
                SelectedCanvas = (Canvas)sender
            };

        }
    }
}
