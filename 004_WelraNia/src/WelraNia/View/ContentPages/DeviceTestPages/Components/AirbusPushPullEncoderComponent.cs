/*
 * Holds the display state of one push-pull rotary encoder on a device test page and publishes it
 * to WPF bindings through PropertyChanged. A turn moves a counter kept in 0–500, may rotate a dial
 * angle, and lights one direction arrow. Push and pull button events light their own arrows. Every
 * arrow shown also shows an input notice. The notice, the counter value and the turn arrows each
 * get a deadline taken from DateTime.Now, and the owner must call UpdateArrowVisibility repeatedly
 * to hide those whose deadline has passed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WelraNia.View.ContentPages.DeviceTestPages.Components
{
    public class AirbusPushPullEncoderComponent : INotifyPropertyChanged
    {
        /// <summary>
        /// Display durations: the input notice lasts one second, the counter value three seconds
        /// and a turn arrow six seconds.
        /// </summary>
        private static readonly TimeSpan _1_second = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan _3_seconds = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan _6_seconds = TimeSpan.FromSeconds(6);

        /// <summary>
        /// Hide deadlines start at MinValue, which counts as already expired, so the first
        /// UpdateArrowVisibility call hides everything.
        /// </summary>
        private DateTime InputNotify_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_Value_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_CW_Arrow_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_CCW_Arrow_Visible_Until { get; set; } = DateTime.MinValue;


        public Visibility InputNotify_Visibility
        {
            get => _InputNotify_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _InputNotify_Visibility = value;
                if (value == Visibility.Visible)
                {
                    // Each new show pushes the deadline out from now, so steady input keeps the
                    // notice lit without a gap.
                    InputNotify_Visible_Until = DateTime.Now + _1_second;
                }
                OnPropertyChanged();
            }
        }

        private int _Encoder_Value_Raw = 0;
        internal int Encoder_Value_Raw
        {
            get => _Encoder_Value_Raw;
            // Assigning through this property always shows the counter for three seconds; Reset
            // calls Set_Encoder_Value directly so it can skip that.
            set => Set_Encoder_Value(value, true);
        }

        private string _Encoder_Value = "000";

        public string Encoder_Value
        {
            get => _Encoder_Value;
            // No notification is raised here; Set_Encoder_Value raises it itself after assigning.
            set => _Encoder_Value = value;
        }

        private double _Encoder_Angle = 0;

        public double Encoder_Angle
        {
            get => _Encoder_Angle;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Brings the angle into 0..360 in two steps, for example 350+20=370 becomes 10,
                // 350 becomes -10 and then back to 350, and 360 becomes 0.
                value = value > 180 ? value - 360 : value;
                value = value < 0 ? value + 360 : value;

                _Encoder_Angle = value;
                OnPropertyChanged();
            }
        }

        public Visibility Encoder_Value_Visibility
        {
            get => _Encoder_Value_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Encoder_Value_Visibility = value;
                if (value == Visibility.Visible)
                {
                    Encoder_Value_Visible_Until = DateTime.Now + _3_seconds;
                }
                OnPropertyChanged();
            }
        }

        public Visibility Encoder_CW_Arrow_Visibility
        {
            get => _Encoder_CW_Arrow_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Encoder_CW_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    // Hides the opposite arrow through its backing field and clears its deadline,
                    // so only one direction arrow is lit at a time. The second notification below
                    // tells bindings about that hidden arrow.
                    _Encoder_CCW_Arrow_Visibility = Visibility.Hidden;
                    Encoder_CCW_Arrow_Visible_Until = DateTime.MinValue;
                    InputNotify_Visibility = Visibility.Visible;
                    Encoder_CW_Arrow_Visible_Until = DateTime.Now + _6_seconds;
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(Encoder_CCW_Arrow_Visibility));
            }
        }

        public Visibility Encoder_CCW_Arrow_Visibility
        {
            get => _Encoder_CCW_Arrow_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Encoder_CCW_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    // Mirror of the clockwise case: the clockwise arrow is hidden with its
                    // deadline cleared, and its change is announced below.
                    _Encoder_CW_Arrow_Visibility = Visibility.Hidden;
                    Encoder_CW_Arrow_Visible_Until = DateTime.MinValue;
                    Encoder_CCW_Arrow_Visible_Until = DateTime.Now + _6_seconds;
                    InputNotify_Visibility = Visibility.Visible;
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(Encoder_CW_Arrow_Visibility));
            }
        }

        private void Set_Encoder_Value(int value, bool show_value = true)
        {
            // Applies a single wrap to keep the counter in 0..500, so 503 becomes 3, -2 becomes
            // 498, and 500 itself stays 500.
            value = value > 500 ? value - 500 : value;
            value = value < 0 ? value + 500 : value;

            _Encoder_Value_Raw = value;
            // The "000" format pads to three digits, so 7 is shown as "007".
            Encoder_Value = value.ToString("000");
            OnPropertyChanged(nameof(Encoder_Value));
            if (show_value)
            {
                Encoder_Value_Visibility = Visibility.Visible;
            }
        }


        private Visibility _InputNotify_Visibility = Visibility.Hidden;
        private Visibility _Encoder_Value_Visibility = Visibility.Hidden;
        private Visibility _Encoder_CW_Arrow_Visibility = Visibility.Hidden;
        private Visibility _Encoder_CCW_Arrow_Visibility = Visibility.Hidden;
        /// <summary>
        /// The push and pull arrows have no deadline; each stays visible until its button handler
        /// sets it back to Hidden.
        /// </summary>
        private Visibility _Button_Push_Arrow_Visibility = Visibility.Hidden;
        private Visibility _Button_Pull_Arrow_Visibility = Visibility.Hidden;


        public Visibility Button_Push_Arrow_Visibility
        {
            get => _Button_Push_Arrow_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Button_Push_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    InputNotify_Visibility = Visibility.Visible;
                }
                OnPropertyChanged();
            }
        }

        public Visibility Button_Pull_Arrow_Visibility
        {
            get => _Button_Pull_Arrow_Visibility;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Button_Pull_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    InputNotify_Visibility = Visibility.Visible;
                }
                OnPropertyChanged();
            }
        }

        private readonly double _step_size_multiplier;
        private readonly bool _reverse_direction;

        internal AirbusPushPullEncoderComponent(int stepSize = 0, bool reverseDirection = false)
        {
            // A stepSize of 0 turns off angle tracking. Otherwise this is degrees per step, for
            // example a stepSize of 24 gives 15 degrees.
            _step_size_multiplier = stepSize == 0 ? 0 : 360d / stepSize;
            _reverse_direction = reverseDirection;
        }

        internal void Reset()
        {
            // Zeroes the counter without showing it; the angle and arrows keep their current
            // state.
            Set_Encoder_Value(0, false);
        }

        internal void OnEncoderTurn(short parm)
        {
            // reverseDirection flips only the counter. The angle change and the choice of arrow
            // below use parm as given.
            Encoder_Value_Raw += _reverse_direction ? -parm : parm;
            if (_step_size_multiplier != 0)
            {
                Encoder_Angle = Encoder_Angle + parm * _step_size_multiplier;
            }
            // A parm of 0 falls to the else branch and shows the counter-clockwise arrow.
            if (parm > 0)
            {
                Encoder_CW_Arrow_Visibility = Visibility.Visible;
            }
            else
            {
                Encoder_CCW_Arrow_Visibility = Visibility.Visible;
            }
        }

        internal void SetCwArrowVisible(bool down)
        {
            // true shows the push arrow and with it the input notice; false hides only the arrow,
            // and the notice expires on its own deadline.
            Button_Push_Arrow_Visibility = down ? Visibility.Visible : Visibility.Hidden;
        }

        internal void SetCcwArrowVisible(bool up)
        {
            Button_Pull_Arrow_Visibility = up ? Visibility.Visible : Visibility.Hidden;
        }

        internal void UpdateArrowVisibility(DateTime change_time)
        {
            // change_time is compared with deadlines built from DateTime.Now, so it must come from
            // the same local clock. Each setter raises PropertyChanged even when the element is
            // already hidden.
            if (change_time >= InputNotify_Visible_Until)
            {
                InputNotify_Visibility = Visibility.Hidden;
            }
            if (change_time >= Encoder_Value_Visible_Until)
            {
                Encoder_Value_Visibility = Visibility.Hidden;
            }
            if (change_time >= Encoder_CW_Arrow_Visible_Until)
            {
                Encoder_CW_Arrow_Visibility = Visibility.Hidden;
            }
            if (change_time >= Encoder_CCW_Arrow_Visible_Until)
            {
                Encoder_CCW_Arrow_Visibility = Visibility.Hidden;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With CallerMemberName, a setter that calls this without an argument reports its own
            // property name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
