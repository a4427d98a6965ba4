// Stand-in for the Crystal Reports runtime: the parameters of a report (see ReportDocument.cs).
using System.Collections.Generic;
using System.Linq;

namespace CrystalDecisions.Shared
{
    public class ParameterFields : IEnumerable<ParameterField>
    {
        private readonly List<ParameterField> fields = new List<ParameterField>();

        public ParameterField this[string name]
        {
            get
            {
                ParameterField field = fields.FirstOrDefault(f => f.Name == name);
                if (field == null)
                {
                    field = new ParameterField { Name = name };
                    fields.Add(field);
                }
                return field;
            }
        }

        public IEnumerator<ParameterField> GetEnumerator() => fields.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ParameterField
    {
        public string Name { get; set; }

        public ParameterValues CurrentValues { get; } = new ParameterValues();

        public bool HasCurrentValue { get; set; }
    }

    public class ParameterValues
    {
        public bool IsNoValue { get; set; }

        public object Value { get; set; }
    }
}
