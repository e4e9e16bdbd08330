/*
 * Wraps a list of LanguageDetail entries in an observable collection and exposes a filtered WPF
 * collection view over it. A grid bound to ItemsView shows only the entries whose Original or
 * Localized text contains the search string. Setting SearchString re-runs the filter through
 * ItemsView.Refresh.
 */
using MobileDeployment.Helper.Inner;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

namespace MobileDeployment.Helper.Extern
{
    public class DataGridSearchViewModel : PropertyChangedBase
    {
        private string _searchString;
        public string SearchString
        {
            get { return _searchString; }
            set
            {
                SetProperty(ref _searchString, value);
                // Refresh runs even when SetProperty found the value unchanged, so every
                // assignment re-filters.
                ItemsView.Refresh();
            }
        }

        private ICollectionView _itemsView;

        public ICollectionView ItemsView
        {
            get { return _itemsView; }
        }

        private ObservableCollection<LanguageDetail> _items;

        public ObservableCollection<LanguageDetail> Items
        {
            get
            {
                return _items ?? (_items = new ObservableCollection<LanguageDetail>());
            }
        }

        public DataGridSearchViewModel(List<LanguageDetail> list)
        {
            _itemsView = CollectionViewSource.GetDefaultView(Items);
            _itemsView.Filter = x => Filter(x as LanguageDetail);
            foreach (LanguageDetail st in list)
            {
                Items.Add(st);
            }
        }

        private bool Filter(LanguageDetail model)
        {
            // A null or empty search becomes "", and Contains("") is true, so every non-null item
            // matches. The match ignores case, so "abc" finds an Original of "xABCx".
            string s = (SearchString ?? string.Empty).ToLower();
            return model != null &&
                ( 
                  (model.Original ?? string.Empty).ToLower().Contains(s) 
                  || (model.Localized ?? string.Empty).ToLower().Contains(s)
                );
        }
    }
}
