// Stands in for Microsoft.Reporting.WinForms (ReportViewer): the report definition (.rdlc) is not
// rendered; the report, its parameters and the data sources handed to it are kept as given.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public ReportParameter(string name, string[] values)
        {
            Name = name;
            Values.AddRange(values);
        }

        public string Name { get; set; }

        public StringCollection Values { get; } = new StringCollection();
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public sealed partial class LocalReport
    {
        internal readonly Dictionary<string, ReportParameter> Parameters = new Dictionary<string, ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            // Any name is stored here and a repeated name replaces the earlier one, while the real
            // LocalReport throws when a parameter is not defined in its report.
            foreach (var parameter in parameters)
                Parameters[parameter.Name] = parameter;
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }
    }

    public sealed class RenderingCompleteEventArgs : EventArgs { }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);
}
