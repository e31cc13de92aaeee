/*
 * Holds the front, side and back flags for which sides of a part are shown, and keeps front forced
 * on and locked whenever side or back is chosen. SettingsChangeed is shaped as a PropertyChanged
 * handler that applies that rule; copies come from the copy constructor or GetCopy.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CyriZa.Revit.FramingExtensions4D.Forms.SmartAssemblies.ViewModels.Part
{
    public class VisibilityVM : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private bool _back;
        private bool _front = true;
        private bool _side = true;


        public VisibilityVM() { }

        /// <summary>
        /// Copies only the three side flags, through the setters, so each raises PropertyChanged on
        /// the new instance.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {
            Back = from.Back;
            Front = from.Front;
            Side = from.Side;
        }

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                OnPropertyChanged("Front");
            }
        }

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged("Side");
            }
        }

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged("Back");
            }
        }
        public bool IncludePrecastConcreateToConreate { get; set; }

        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }




        ///////////////SettingsChanged//////////////////////
        private bool _isMainGeomentryFrontEnabled = true;
        [XmlIgnore]
        public bool IsMainGeomentryFrontReadOnly
        {
            get => _isMainGeomentryFrontEnabled;
            set
            {
                _isMainGeomentryFrontEnabled = value;
                OnPropertyChanged("IsMainGeomentryFrontReadOnly");
            }
        }

        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Example: Side true and Front false gives IsMainGeomentryFrontReadOnly true and
                // Front set back to true; with Side and Back both false the lock is released and
                // Front keeps its value. Each assignment is guarded so it runs, and notifies, only
                // when the value actually changes.
                if (!Side && !Back)
                {
                    if (IsMainGeomentryFrontReadOnly)
                        IsMainGeomentryFrontReadOnly = false;
                }
                else
                {
                    if (!IsMainGeomentryFrontReadOnly)
                        IsMainGeomentryFrontReadOnly = true;

                    if (!Front)
                        Front = true;
                }
            }
            catch
            {
            }
        }


        public VisibilityVM GetCopy()
        {
            // A shallow copy of every field, including the PropertyChanged delegate, so the copy
            // starts with the same subscribers as the source.
            return (VisibilityVM)MemberwiseClone();
        }
    }
}
