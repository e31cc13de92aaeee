namespace CyriZa.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// A value with the key that names it and the caption that shows it.
    /// </summary>
    public class DisplayModel<T>
    {
        public DisplayModel(string key, string displayName, T value)
        {
            Key = key;
            DisplayName = displayName;
            Value = value;
        }

        public string Key { get; }
        public string DisplayName { get; }
        public T Value { get; }
    }
}
