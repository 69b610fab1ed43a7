/*
 * Defines a paged event query. EventParam adds to the PageParam base an EventList of optional
 * filters: ID card number, event type, user ids, name, operator, event text and a creation-time
 * range.
 */
using System;
using System.Collections.Generic;
using RALNOZA.Utils;

namespace RALNOZA.Base.Model
{
    public class EventParam:RALNOZA.Utils.PageParam
    {
        /// <summary>
        /// 查询
        /// </summary>
        public EventList List { get; set; }
    }
    public class EventList
    {
        public string IdCardNo { get; set; }
        public EventType? EventType { get; set; }
        public Guid[] UserIds { get; set; }
        public string Name { get; set; }

        public string Operator { get; set; }
        public DateTime? StartCreationTime { get; set; }
        public DateTime? EndCreationTime { get; set; }
        public  string EventStr { get;set; }
    }
}
