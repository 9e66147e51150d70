// Stand-in for the NuGet package Microsoft.Xaml.Behaviors.Wpf, which the package source here
// does not serve: only what MainWindow.xaml and the behaviours in src/Commands use.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
    public static class Interaction
    {
        /// <summary>
        /// Registered under other names than Triggers and Behaviors: WPF's XAML reader reads a
        /// dependency property of the member's own name directly instead of calling the getter,
        /// gets null and cannot add the items.
        /// </summary>
        private static readonly DependencyProperty TriggerCollectionProperty = DependencyProperty.RegisterAttached(
            "TriggerCollection",
            typeof(AttachableCollection),
            typeof(Interaction),
            new PropertyMetadata(null));

        private static readonly DependencyProperty BehaviorCollectionProperty = DependencyProperty.RegisterAttached(
            "BehaviorCollection",
            typeof(AttachableCollection),
            typeof(Interaction),
            new PropertyMetadata(null));

        public static AttachableCollection GetTriggers(DependencyObject obj)
        {
            return GetCollection(obj, TriggerCollectionProperty);
        }

        public static AttachableCollection GetBehaviors(DependencyObject obj)
        {
            return GetCollection(obj, BehaviorCollectionProperty);
        }

        /// <summary>
        /// Held as the element's property value, the collection takes the element as its
        /// inheritance context and hands it on to its items, so their bindings find the
        /// element's DataContext and name scope.
        /// </summary>
        private static AttachableCollection GetCollection(DependencyObject obj, DependencyProperty property)
        {
            var collection = (AttachableCollection)obj.GetValue(property);
            if (collection == null)
            {
                collection = new AttachableCollection(obj);
                obj.SetValue(property, collection);
            }
            return collection;
        }
    }

    /// <summary>
    /// What an element's collections attach to it: behaviours and triggers.
    /// </summary>
    public abstract class Attachable : Animatable
    {
        internal virtual void Attach(DependencyObject element) { }

        internal virtual void Detach() { }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// XAML adds the items after the getter has returned the collection, so each is attached to
    /// the element as it is added, and detached when removed.
    /// </summary>
    public class AttachableCollection : FreezableCollection<Attachable>
    {
        private readonly DependencyObject element;

        internal AttachableCollection(DependencyObject element)
        {
            this.element = element;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (Attachable item in e.OldItems)
                {
                    item.Detach();
                }
            }
            if (e.NewItems != null)
            {
                foreach (Attachable item in e.NewItems)
                {
                    item.Attach(element);
                }
            }
        }
    }
}
