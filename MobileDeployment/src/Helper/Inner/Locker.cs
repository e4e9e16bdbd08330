/*
 * Bindable view models for a two-level selectable list. ViewModel supplies PropertyChanged, Family
 * holds an ObservableCollection of FamilyMember items, and change notifications are raised only
 * when IsSelected or a member's Name is set. All other properties are plain auto-properties, so
 * bound views are not told when they change.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MobileDeployment.Helper.Inner
{
    public abstract class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers pass the property name as a string, so renaming a property also requires
        /// updating its literal, or bound views stop refreshing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class Family : ViewModel
    {
        public Family()
        {
            // Members starts empty but non-null. Replacing it through the setter raises no
            // notification.
            Members = new ObservableCollection<FamilyMember>();
        }

        public string Name { get; set; }
        public int Index { get; set; }
        public bool Unlock { get; set; }
        public bool Sync { get; set; }

        bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Fires on every set, even when the value is unchanged.
                OnPropertyChanged("IsSelected");
            }
        }

        public ObservableCollection<FamilyMember> Members { get; set; }
    }

    public class FamilyMember : ViewModel
    {
        string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public int Index { get; set; }
        public bool Sync { get; set; }
    }
}
