// Stand-in for the Crystal Reports runtime, which these machines cannot have. It holds only the
// members that StarFS calls. A report here is its title, its parameter values and the rows of each
// bound table, as plain text; a parameter with a value keeps only the rows of a bound table whose
// matching column (CategoryId: CATEGORY_ID) holds it. Printing writes the same text to standard
// output, the printer being a device.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        public Database Database { get; } = new Database();

        public List<ReportDocument> Subreports { get; } = new List<ReportDocument>();

        public ParameterFields ParameterFields { get; } = new ParameterFields();

        public SummaryInfo SummaryInfo { get; } = new SummaryInfo();

        public void SetParameterValue(string name, object value)
        {
            ParameterField field = ParameterFields[name];
            field.CurrentValues.Value = value;
            field.CurrentValues.IsNoValue = false;
            field.HasCurrentValue = true;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            for (int i = 0; i < nCopies; i++)
                Console.Out.Write(ToText());
            Console.Out.Flush();
        }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The report as text: title, parameter values and the rows it keeps of each table.</summary>
        public string ToText()
        {
            var text = new StringBuilder();
            text.AppendLine(SummaryInfo.ReportTitle);
            var values = ParameterFields.Where(f => f.HasCurrentValue && !f.CurrentValues.IsNoValue).ToList();
            foreach (ParameterField field in ParameterFields)
                text.AppendLine(field.Name + ": " + (values.Contains(field) ? Convert.ToString(field.CurrentValues.Value) : "(alla)"));
            // CategoryId names the column CATEGORY_ID.
            var filters = values.Select(f => new
            {
                Column = Regex.Replace(f.Name, "(?<=[a-z])(?=[A-Z])", "_").ToUpperInvariant(),
                Value = Convert.ToString(f.CurrentValues.Value)
            }).ToList();
            foreach (ReportDocument report in new[] { this }.Concat(Subreports))
            {
                foreach (Table table in report.Database.Tables.Where(t => t.DataSource != null))
                {
                    text.AppendLine();
                    text.AppendLine("[" + table.Name + "]");
                    DataColumnCollection columns = table.DataSource.Columns;
                    text.AppendLine(string.Join(" | ", columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow row in table.DataSource.Rows)
                    {
                        if (filters.All(f => !columns.Contains(f.Column) || Convert.ToString(row[f.Column]) == f.Value))
                            text.AppendLine(string.Join(" | ", row.ItemArray.Select(v => Convert.ToString(v))));
                    }
                }
            }
            return text.ToString();
        }
    }

    public class ReportClass : ReportDocument
    {
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; set; }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class Tables : NamedItems<Table>
    {
    }

    public class Table : NamedItem
    {
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }
    }
}
