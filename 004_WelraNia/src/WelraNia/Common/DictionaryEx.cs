using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WelraNia.Common
{
    public class DictionaryEx<TKey, TValue> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        public List<TKey> Keys
        {
            get;
            private set;
        } = new List<TKey>();


        public Action<TKey>? OnValueChanged;

        private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

        private readonly TValue _defaultValue;

        public DictionaryEx(TValue defaultValue)
        {
            _defaultValue = defaultValue;
        }

        public TValue this[TKey key]
        {
            get
            {
                if (_dictionary.TryGetValue(key, out TValue result))
                {
                    return result;
                }

                _dictionary.Add(key, _defaultValue);
                Keys.Add(key);
                return _defaultValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!_dictionary.ContainsKey(key))
                {
                    Keys.Add(key);
                }
                _dictionary[key] = value;
                PropertyChangedEventHandler? eventHandler = PropertyChanged;
                if (eventHandler != null)
                {
                    eventHandler(this, new PropertyChangedEventArgs("Item[]"));
                }
                Action<TKey>? onValueChanged = OnValueChanged;
                if (onValueChanged != null)
                {
                    onValueChanged(key);
                }
            }
        }
    }
}
