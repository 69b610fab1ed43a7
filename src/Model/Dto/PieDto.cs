/*
 * Pie chart payload: a total count, an average in days, and named slices with numeric values.
 */
namespace RALNOZA.Base.Model.Dto;

public class PieDto
{
    public int TotalCount { get; set; }
    
    public double AvgDays { get; set; }
    
    public PieSeries[] Series { get; set; }
}

public class PieSeries
{
    public string Name { get; set; }
    
    public double Value { get; set; }
}
