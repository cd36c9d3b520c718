using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WelraNia.View.ContentPages.DeviceTestPages.Components
{
    /// <summary>
    /// A rotary encoder of a test page: counts the steps the hardware reports (0..999, shown as
    /// three digits) and shows a turn arrow for the last direction. Update hides the value and the
    /// arrows once their time is over.
    /// </summary>
    public class EncoderComponent : INotifyPropertyChanged
    {
        private static readonly TimeSpan _1_second = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan _3_seconds = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan _6_seconds = TimeSpan.FromSeconds(6);

        private DateTime InputNotify_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_Value_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_CW_Arrow_Visible_Until { get; set; } = DateTime.MinValue;
        private DateTime Encoder_CCW_Arrow_Visible_Until { get; set; } = DateTime.MinValue;

        private Visibility _InputNotify_Visibility = Visibility.Hidden;
        private Visibility _Encoder_Value_Visibility = Visibility.Hidden;
        private Visibility _Encoder_CW_Arrow_Visibility = Visibility.Hidden;
        private Visibility _Encoder_CCW_Arrow_Visibility = Visibility.Hidden;

        private readonly bool _reverse_direction;

        /// <summary>
        /// buttonId is the id of the push button on the knob (ButtonIds), 0 for none.
        /// </summary>
        internal EncoderComponent(int buttonId, bool reverseDirection)
        {
            ButtonId = buttonId;
            _reverse_direction = reverseDirection;
        }

        public int ButtonId { get; }

        internal int Encoder_Value_Raw { get; private set; }

        public string Encoder_Value { get; private set; } = "000";

        public Visibility InputNotify_Visibility
        {
            get => _InputNotify_Visibility;
            private set
            {
                _InputNotify_Visibility = value;
                if (value == Visibility.Visible)
                {
                    InputNotify_Visible_Until = DateTime.Now + _1_second;
                }
                OnPropertyChanged();
            }
        }

        public Visibility Encoder_Value_Visibility
        {
            get => _Encoder_Value_Visibility;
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
            private set
            {
                _Encoder_CW_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    _Encoder_CCW_Arrow_Visibility = Visibility.Hidden;
                    Encoder_CCW_Arrow_Visible_Until = DateTime.MinValue;
                    Encoder_CW_Arrow_Visible_Until = DateTime.Now + _6_seconds;
                    InputNotify_Visibility = Visibility.Visible;
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(Encoder_CCW_Arrow_Visibility));
            }
        }

        public Visibility Encoder_CCW_Arrow_Visibility
        {
            get => _Encoder_CCW_Arrow_Visibility;
            private set
            {
                _Encoder_CCW_Arrow_Visibility = value;
                if (value == Visibility.Visible)
                {
                    _Encoder_CW_Arrow_Visibility = Visibility.Hidden;
                    Encoder_CW_Arrow_Visible_Until = DateTime.MinValue;
                    Encoder_CCW_Arrow_Visible_Until = DateTime.Now + _6_seconds;
                    InputNotify_Visibility = Visibility.Visible;
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(Encoder_CW_Arrow_Visibility));
            }
        }

        private void Set_Encoder_Value(int value, bool show_value)
        {
            value %= 1000;
            value = value < 0 ? value + 1000 : value;

            Encoder_Value_Raw = value;
            Encoder_Value = value.ToString("000");
            OnPropertyChanged(nameof(Encoder_Value));
            if (show_value)
            {
                Encoder_Value_Visibility = Visibility.Visible;
            }
        }

        internal void Reset()
        {
            Set_Encoder_Value(0, false);
        }

        /// <summary>
        /// Reversal applies to the value only; the arrow follows the raw sign of steps.
        /// </summary>
        internal void Rotate(int steps)
        {
            Set_Encoder_Value(Encoder_Value_Raw + (_reverse_direction ? -steps : steps), true);
            if (steps > 0)
            {
                Encoder_CW_Arrow_Visibility = Visibility.Visible;
            }
            else
            {
                Encoder_CCW_Arrow_Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// change_time must come from the same DateTime.Now clock as the deadlines.
        /// </summary>
        internal void Update(DateTime change_time)
        {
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
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
