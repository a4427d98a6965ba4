// Stand-in for the Crystal Reports runtime: the parameters of a report (see ReportDocument.cs).
using System.Collections.Generic;
using System.Linq;

namespace CrystalDecisions.Shared
{
    /// <summary>Items looked up by name; one is added the first time its name is asked for.</summary>
    public class NamedItems<T> : IEnumerable<T> where T : NamedItem, new()
    {
        private readonly List<T> items = new List<T>();

        public T this[string name]
        {
            get
            {
                T item = items.FirstOrDefault(i => i.Name == name);
                if (item == null)
                {
                    item = new T { Name = name };
                    items.Add(item);
                }
                return item;
            }
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NamedItem
    {
        public string Name { get; set; }
    }

    public class ParameterFields : NamedItems<ParameterField>
    {
    }

    public class ParameterField : NamedItem
    {
        public ParameterValues CurrentValues { get; } = new ParameterValues();

        public bool HasCurrentValue { get; set; }
    }

    public class ParameterValues
    {
        public bool IsNoValue { get; set; }

        public object Value { get; set; }
    }
}
