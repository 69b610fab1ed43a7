/*
 * Chart payload of legend names, x-axis labels and series. Each series has a name, a group, a
 * comparison flag and ChartData points, and each point pairs a time label with two numbers.
 */
using RALNOZA.Utils;

namespace RALNOZA.Base.Model.Dto;

public class ManageAnalysisDto
{
    public string[] LegendData { get; set; }

    public string[] XAxisData { get; set; }

    public ChartSeries[] ChartSeries { get; set; }
}

public class ChartSeries
{
    public string Name { get; set; }

    public bool IsCompare { get; set; }

    public string Group { get; set; }

    public ChartData[] Data { get; set; }
}

public class ChartData
{
    public double Data { get; set; }

    public string Time { get; set; }

    public double Value { get; set; }
}
