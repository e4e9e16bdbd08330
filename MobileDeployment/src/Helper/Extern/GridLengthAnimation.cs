/*
 * Animates a GridLength property, such as a grid row or column size, between the From and To
 * dependency properties. WPF calls GetCurrentValue on each clock tick with the clock's progress,
 * and the method interpolates linearly between the two numeric values. The result always uses star
 * units, whatever units From and To were given in.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace MobileDeployment.Helper.Extern
{
    class GridLengthAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty FromProperty;
        public static readonly DependencyProperty ToProperty;

        static GridLengthAnimation()
        {
            FromProperty = DependencyProperty.Register("From", typeof(GridLength),
                typeof(GridLengthAnimation));

            ToProperty = DependencyProperty.Register("To", typeof(GridLength),
                typeof(GridLengthAnimation));
        }

        public override Type TargetPropertyType
        {
            get
            {
                return typeof(GridLength);
            }
        }

        /// <summary>
        /// WPF's Freezable machinery calls this to create the instances it copies the animation
        /// into.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new GridLengthAnimation();
        }

        public GridLength From
        {
            get
            {
                return (GridLength)GetValue(GridLengthAnimation.FromProperty);
            }
            set
            {
                SetValue(GridLengthAnimation.FromProperty, value);
            }
        }

        public GridLength To
        {
            get
            {
                return (GridLength)GetValue(GridLengthAnimation.ToProperty);
            }
            set
            {
                SetValue(GridLengthAnimation.ToProperty, value);
            }
        }

        public override object GetCurrentValue(object defaultOriginValue,
            object defaultDestinationValue, AnimationClock animationClock)
        {
            double fromVal = ((GridLength)GetValue(GridLengthAnimation.FromProperty)).Value;
            double toVal = ((GridLength)GetValue(GridLengthAnimation.ToProperty)).Value;

            // Both branches give From + progress × (To − From). From 3 and To 1 at progress 0.25
            // yields 0.75 × 2 + 1 = 2.5 star, and From 1 and To 3 yields 1.5 star.
            if (fromVal > toVal)
                return new GridLength((1 - animationClock.CurrentProgress.Value)
                      * (fromVal - toVal) + toVal, GridUnitType.Star);
            else
                return new GridLength(animationClock.CurrentProgress.Value
                         * (toVal - fromVal) + fromVal, GridUnitType.Star);
        }
    }
}
