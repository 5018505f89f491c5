// Stand-in for Behavior/Behavior<T> of System.Windows.Interactivity (Blend SDK), which no package
// registry serves: the base class that UI.WPFComponents' MouseOverScale derives from.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// A behavior that Interaction.Behaviors attaches to one element.
    /// </summary>
    public abstract class Behavior : DependencyObject
    {
        internal abstract void Attach(DependencyObject obj);

        internal abstract void Detach();
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        internal override void Attach(DependencyObject obj)
        {
            AssociatedObject = (T)obj;
            OnAttached();
        }

        internal override void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }
    }
}
