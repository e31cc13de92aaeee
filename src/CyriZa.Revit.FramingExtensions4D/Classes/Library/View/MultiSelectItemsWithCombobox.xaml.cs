namespace CyriZa.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox
    {
        public MultiSelectItemsWithCombobox()
        {
            // Builds the control from its XAML. Without this call the view stays empty and named
            // elements stay null.
            InitializeComponent();
    }
    }
}
