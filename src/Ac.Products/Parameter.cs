namespace Ac.Products
{
    /// <summary>
    /// One named value of a component.
    /// </summary>
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
