/*
 * An ObservableCollection of change-notifying items that also reports an item's property change as
 * a collection change. It listens to its own CollectionChanged to subscribe each added item and
 * unsubscribe each removed one. Each item property change is re-raised as a Replace of that item
 * with itself at its current index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace WelraNia.Common
{
    public sealed class ObservableCollectionEx<T> : ObservableCollection<T>
        where T : INotifyPropertyChanged
    {
        public ObservableCollectionEx()
        {
            CollectionChanged += ContentCollectionChanged;
        }

        public ObservableCollectionEx(IEnumerable<T> items)
            : this()
        {
            // Going through Add, after this() has hooked the handler, subscribes the initial items
            // too.
            foreach (var item in items)
                Add(item);
        }

        private void ContentCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (T item in e.OldItems)
                    item.PropertyChanged -= EntityViewModelPropertyChanged;
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (T item in e.NewItems)
                    item.PropertyChanged += EntityViewModelPropertyChanged;

            }
        }

        public void EntityViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, IndexOf((T)sender));
            // The Replace raised here re-enters ContentCollectionChanged but matches neither
            // branch, so the item subscriptions stay unchanged.
            OnCollectionChanged(args);
        }

    }
}
