/*
 * Does for pointer movement what the button behaviour does for presses. Every MouseMove on the
 * attached panel replaces the CanvasMoveMouseEventArgs dependency property with a new
 * SpecialMouseArgs that holds the event and the panel as a Canvas.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFNET5CANVAS.Commands
{
    public class MoveMouseBehaviour : Behavior<Panel>
    {
        /// <summary>
        /// The default is null, so the property holds nothing until the first move arrives.
        /// </summary>
        public static readonly DependencyProperty CanvasMoveMouseEventArgsProperty = DependencyProperty.Register(
            "CanvasMoveMouseEventArgs",
            typeof(SpecialMouseArgs<MouseEventArgs>),
            typeof(MoveMouseBehaviour),
            new PropertyMetadata(null));

        public SpecialMouseArgs<MouseEventArgs> CanvasMoveMouseEventArgs
        {
            get
            {
                return (SpecialMouseArgs<MouseEventArgs>)GetValue(CanvasMoveMouseEventArgsProperty);
            }
            set
            {
                SetValue(CanvasMoveMouseEventArgsProperty, value);
            }
        }

        protected override void OnAttached()
        {
            AssociatedObject.MouseMove += AssociatedObjectOnMouseMove;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseMove -= AssociatedObjectOnMouseMove;
        }

        /// <summary>
        /// Runs for every movement, so the property changes as often as the mouse reports motion. A
        /// Panel that is not a Canvas makes the cast throw.
        /// </summary>
        private void AssociatedObjectOnMouseMove(object sender, MouseEventArgs mouseEventArgs)
        {
            CanvasMoveMouseEventArgs = new SpecialMouseArgs<MouseEventArgs>
            {
                MouseArgs = mouseEventArgs,
                SelectedCanvas = (Canvas)sender
            };

        }
    }
}
