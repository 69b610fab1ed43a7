/*
 * Chart payload that holds legend names and an array of chart points for each date key.
 */
using System;
using System.Collections.Generic;

namespace RALNOZA.Base.Model.Dto;

public class HandleAnalysisDto
{
    public string[] LegendData { get; set; }
    
    public Dictionary<DateTime, ChartData[]> Data { get; set; }
}
