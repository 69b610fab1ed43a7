/*
 * One dated numeric sample: a date paired with a double.
 */
using System;

namespace RALNOZA.Base.Model.Dto.ReportDtos
{
    public class DataModel
    {
        public DateTime Date { get; set; }
        
        public double Number { get; set; }
    }
}
