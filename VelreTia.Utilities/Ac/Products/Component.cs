using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// An installed product component and its named parameters.
    /// </summary>
    public class Component
    {
        public List<Parameter> Parameters { get; set; } = [];
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
