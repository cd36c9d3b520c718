using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace WelraNia.View.ContentPages.DeviceTestPages.Components
{
    /// <summary>
    /// A rotary or toggle switch with a fixed number of positions. The page sets the position from
    /// the hardware input; the view shows the marker of the current position and a short input
    /// notice, which Update hides again once its time is over.
    /// </summary>
    public class MultiPositionComponent : INotifyPropertyChanged
    {
        private static readonly TimeSpan _1_second = TimeSpan.FromSeconds(1);

        private DateTime InputNotify_Visible_Until { get; set; } = DateTime.MinValue;

        private readonly Visibility[] _Position_Visibility;
        private Visibility _InputNotify_Visibility = Visibility.Hidden;
        private int _Index;

        internal MultiPositionComponent(int positions, int initialPosition)
        {
            _Position_Visibility = new Visibility[positions];
            for (int i = 0; i < positions; i++)
            {
                _Position_Visibility[i] = (i == initialPosition) ? Visibility.Visible : Visibility.Hidden;
            }
            _Index = initialPosition;
        }

        public int Positions => _Position_Visibility.Length;

        /// <summary>
        /// Positions outside 0..Positions-1 are ignored.
        /// </summary>
        public int Index
        {
            get => _Index;
            set
            {
                if (value < 0 || value >= _Position_Visibility.Length)
                {
                    return;
                }
                for (int i = 0; i < _Position_Visibility.Length; i++)
                {
                    _Position_Visibility[i] = (i == value) ? Visibility.Visible : Visibility.Hidden;
                }
                _Index = value;
                InputNotify_Visibility = Visibility.Visible;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Position_Visibility));
            }
        }

        public Visibility[] Position_Visibility => _Position_Visibility;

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

        internal void SetPosition(int position)
        {
            Index = position;
        }

        /// <summary>
        /// change_time must come from the same DateTime.Now clock as the deadline.
        /// </summary>
        internal void Update(DateTime change_time)
        {
            if (change_time >= InputNotify_Visible_Until)
            {
                InputNotify_Visibility = Visibility.Hidden;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
