/*
 * Report row for one named entry, with counts per event type in Items plus separate received,
 * management-side and app signup totals.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.Linq;

namespace RALNOZA.Base.Model.Dto.ReportDtos
{
    public class ReportDto
    {
        public Guid? Id { get; set; }
        public string Name { get; set; }
        
        public ReportItem[] Items { get; set; }

        /// <summary>
        /// 已领证人数
        /// </summary>
        public int ReceivedCount { get; set; }

        /// <summary>
        /// 管理端
        /// </summary>
        public int AirBorneCount { get; set; }


        /// <summary>
        /// 已经登记领证的人数（APP）
        /// </summary>
        public int SignupSum { get; set; }

        /// <summary>
        /// Derived from Items and left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public int SortCount
        {
            get 
            {
                // Matches EventType against the enum name by exact string equality. For example,
                // Items of {Sign,5} and one other item with a count of 2 give 5, and with no Sign
                // item the result is 0. Items must be non-null here.
                return Items.FirstOrDefault(i => i.EventType == EventType.Sign.ToString())?.Count ?? 0;
            }
        }

        public class ReportItem
        {
            public string EventType { get; set; }

            public int Count { get; set; }
        }
    }
}
