// Stand-in for the NuGet package Microsoft.Xaml.Behaviors.Wpf, which the package source here
// does not serve: the triggers and the action that MainWindow.xaml uses.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// The actions are the trigger's content, so the InvokeCommandAction nested in it lands there.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Attachable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
            "Actions",
            typeof(FreezableCollection<InvokeCommandAction>),
            typeof(TriggerBase),
            new PropertyMetadata(null));

        /// <summary>
        /// Held as this trigger's property value, the collection hands the trigger's inheritance
        /// context on to the actions.
        /// </summary>
        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new FreezableCollection<InvokeCommandAction>());
        }

        public FreezableCollection<InvokeCommandAction> Actions
        {
            get { return (FreezableCollection<InvokeCommandAction>)GetValue(ActionsPropertyKey.DependencyProperty); }
        }

        protected void InvokeActions()
        {
            foreach (InvokeCommandAction action in Actions)
            {
                action.Invoke();
            }
        }
    }

    public class EventTrigger : TriggerBase
    {
        private DependencyObject source;
        private Delegate handler;

        public string EventName { get; set; }

        /// <summary>
        /// OnEvent is bound through its MethodInfo, so the one (object, EventArgs) method fits any
        /// event's delegate type, such as Loaded's RoutedEventHandler.
        /// </summary>
        internal override void Attach(DependencyObject element)
        {
            source = element;
            EventInfo eventInfo = element.GetType().GetEvent(EventName);
            handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this,
                typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            eventInfo.AddEventHandler(element, handler);
        }

        internal override void Detach()
        {
            source.GetType().GetEvent(EventName).RemoveEventHandler(source, handler);
        }

        private void OnEvent(object sender, EventArgs e)
        {
            InvokeActions();
        }
    }

    public class PropertyChangedTrigger : TriggerBase
    {
        /// <summary>
        /// Each change of the bound value invokes the actions.
        /// </summary>
        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(
            "Binding",
            typeof(object),
            typeof(PropertyChangedTrigger),
            new PropertyMetadata(null, (d, e) => ((PropertyChangedTrigger)d).InvokeActions()));

        public object Binding
        {
            get { return GetValue(BindingProperty); }
            set { SetValue(BindingProperty, value); }
        }
    }

    public class InvokeCommandAction : Animatable
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command",
            typeof(ICommand),
            typeof(InvokeCommandAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter",
            typeof(object),
            typeof(InvokeCommandAction),
            new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        internal void Invoke()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new InvokeCommandAction();
        }
    }
}
