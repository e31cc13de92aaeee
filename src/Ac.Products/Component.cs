using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component with its named parameters.
    /// </summary>
    public class Component
    {
        public IList<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}
