/*
 * Scales an attached element up about its centre while the mouse is over it and back to normal
 * size on leave, raising its Panel.ZIndex for that time. Setup waits for the element's Loaded
 * event, installs a ScaleTransform, then hooks MouseEnter and MouseLeave. Enter and leave go
 * through ActivateAnimation and DeactivateAnimation, which share a flag so each direction runs
 * once per hover. Both call AnimateHoverZ, which starts separate ScaleX and ScaleY animations
 * through playAnimation. The ZIndex saved in oldZ on enter is the value put back on leave.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BehaviorLibrary
{
    public class MouseOverScale : Behavior<FrameworkElement>
    {
        /// <summary>
        /// The source element receives the mouse events and the target is the one scaled and
        /// re-layered. Both end up as the associated element, the target through the null fallback
        /// in the Loaded handler.
        /// </summary>
        private FrameworkElement feAssociatedObject;
        private FrameworkElement feSourceObject;
        private FrameworkElement feTargetObject;


        private Storyboard SB_HoverZ;
        /// <summary>
        /// Set on enter and cleared on leave. It stops a second enter or leave in a row from
        /// restarting the animation or overwriting oldZ.
        /// </summary>
        private bool bAnimationActivated;

        /// <summary>
        /// ZIndex the target had before the hover. It is only written after a successful
        /// activation, so a leave without a prior enter never restores a stale value.
        /// </summary>
        int oldZ;

        /// <summary>
        /// Category only groups these settings in a designer's property grid and has no effect at
        /// run time. Both durations default to 0.2 s through the fields further down.
        /// </summary>
        [Category("Mouse Over 3D - Going Up")]
        public TimeSpan HoverUp_duration
        {
            get { return hoverUp_duration; }
            set { hoverUp_duration = value; }
        }

        [Category("Mouse Over 3D - Going Down")]
        public TimeSpan HoverDown_Duration
        {
            get { return hoverDown_Duration; }
            set { hoverDown_Duration = value; }
        }
        /// <summary>
        /// A null easing function leaves the animation linear.
        /// </summary>
        private IEasingFunction hoverUp_Easing;

        [Category("Mouse Over 3D - Going Up")]
        public IEasingFunction HoverUp_Easing
        {
            get { return hoverUp_Easing; }
            set { hoverUp_Easing = value; }
        }
        private IEasingFunction hoverDown_Easing;

        [Category("Mouse Over 3D - Going Down")]
        public IEasingFunction HoverDown_Easing
        {
            get { return hoverDown_Easing; }
            set { hoverDown_Easing = value; }
        }

        private TimeSpan hoverUp_duration = TimeSpan.FromSeconds(0.2);
        private TimeSpan hoverDown_Duration = TimeSpan.FromSeconds(0.2);

        /// <summary>
        /// Scale factor while hovered. The default 1.2 grows the element to 120% in both
        /// directions; a value below 1 would shrink it instead.
        /// </summary>
        private double scaleOffset = 1.2;
        [Category("Mouse Over 3D - General")]
        public double ScaleOffset
        {
            get { return scaleOffset; }
            set { scaleOffset = value; }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            feAssociatedObject = AssociatedObject;

            feSourceObject = AssociatedObject;
            // Setup is deferred to Loaded, so no mouse handling exists until the element has
            // loaded.
            feSourceObject.Loaded += new RoutedEventHandler(feSourceObject_Loaded);          
        }

        void feSourceObject_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unsubscribing first makes the setup run only once, even though Loaded can fire
                // again when the element re-enters the tree; otherwise the mouse handlers would be
                // hooked twice.
                feSourceObject.Loaded -= new RoutedEventHandler(feSourceObject_Loaded);

               

                if (feTargetObject == null)
                    feTargetObject = feAssociatedObject;

                // The property paths in AnimateHoverZ require the RenderTransform to be a
                // ScaleTransform, so this replaces any transform the element already had. Origin
                // (0.5, 0.5) scales about the centre rather than the top-left corner.
                feTargetObject.RenderTransform = new ScaleTransform() { ScaleX = 1, ScaleY = 1 };
                feTargetObject.RenderTransformOrigin = new Point(0.5, 0.5);

                feSourceObject.MouseEnter += new MouseEventHandler(feSourceObject_MouseEnter);
                feSourceObject.MouseLeave += new MouseEventHandler(feSourceObject_MouseLeave);

            }
            catch (Exception exc)
            {
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
        }

        void feSourceObject_MouseLeave(object sender, MouseEventArgs e)
        {
            DeactivateAnimation();
        }

        void feSourceObject_MouseEnter(object sender, MouseEventArgs e)
        {
            ActivateAnimation();
        }

        private void ActivateAnimation()
        {
            if (bAnimationActivated == true)
                return;

            AnimateHoverZ(ScaleOffset, true);

            bAnimationActivated = true;

            // The current ZIndex is saved before being raised to 9999. ZIndex only orders children
            // of the same Panel, so this lifts the element above its siblings there.
            oldZ = Panel.GetZIndex(feTargetObject);
            Panel.SetZIndex(feTargetObject, 9999);
        }
        private void DeactivateAnimation()
        {
            if (bAnimationActivated == false)
                return;

            // Scale returns to 1, the normal size, whatever offset was used on the way up.
            AnimateHoverZ(1.0, false);
            bAnimationActivated = false;
            Panel.SetZIndex(feTargetObject, oldZ);
        }

        /// <summary>
        /// Z is the target scale only for the up direction; the down branch always animates to 1.
        /// ScaleX and ScaleY get their own animations with the same duration and easing, so they
        /// stay in step.
        /// </summary>
        private void AnimateHoverZ(double Z, bool HoverUp)
        {
            if (HoverUp)
            {
                playAnimation(feTargetObject, "(UIElement.RenderTransform).(ScaleTransform.ScaleX)", HoverUp_duration, Z, SB_HoverZ, HoverUp_Easing);
                playAnimation(feTargetObject, "(UIElement.RenderTransform).(ScaleTransform.ScaleY)", HoverUp_duration, Z, SB_HoverZ, HoverUp_Easing);

            }
            else
            {

                playAnimation(feTargetObject, "(UIElement.RenderTransform).(ScaleTransform.ScaleX)", HoverDown_Duration, 1, SB_HoverZ, HoverDown_Easing);
                playAnimation(feTargetObject, "(UIElement.RenderTransform).(ScaleTransform.ScaleY)", HoverDown_Duration, 1, SB_HoverZ, HoverDown_Easing);
            }           
        }

        /// <summary>
        /// Each call builds a fresh Storyboard holding one DoubleAnimation with only a To value, so
        /// it starts from the property's current animated value. A leave during a half-finished
        /// grow therefore reverses smoothly from wherever the scale is. Beginning the new
        /// storyboard on the same property hands off from the running one.
        /// </summary>
        public static void playAnimation(FrameworkElement element, string property, TimeSpan time, double value, Storyboard sb, IEasingFunction EasingFunction)
        {
            sb = new Storyboard();
            sb.Children.Clear();

            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.Duration = time;
            doubleAnimation.To = value;
            doubleAnimation.EasingFunction = EasingFunction;

            Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(property));
            Storyboard.SetTarget(doubleAnimation, element);

            sb.Children.Add(doubleAnimation);
            sb.Begin();
        }
    }
}
