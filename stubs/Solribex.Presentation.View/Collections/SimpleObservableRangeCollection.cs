// Stand-in for Solribex.Presentation.View.Collections (the maker's framework): an ObservableCollection that can swap
// all its items at once, with one Reset notification.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Solribex.Presentation.View.Collections
{
    public class SimpleObservableRangeCollection<T> : ObservableCollection<T>
    {
        public SimpleObservableRangeCollection()
        {
        }

        public SimpleObservableRangeCollection(IEnumerable<T> itens)
            : base(itens)
        {
        }

        /// <summary>Troca todos os itens pelos dados, avisando uma vez só.</summary>
        public void ReplaceRange(IEnumerable<T> itens)
        {
            Items.Clear();
            foreach (var item in itens) Items.Add(item);
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
