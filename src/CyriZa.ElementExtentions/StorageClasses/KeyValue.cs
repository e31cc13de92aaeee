namespace CyriZa.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One setting stored on an element: its key and its value as text.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
