using RALNOZA.Utils;
using System;

namespace RALNOZA.Base.Model.Param
{
    public class ManageAnalysisParam
    {
        /// <summary>
        /// 大区
        /// </summary>
        public Guid[] AreaIds { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public Guid[] StoreIds { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        public Guid[] UserIds { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public Guid[] CustomerIds { get; set; }
        /// <summary>
        /// 拉取 10  补贴   20
        /// </summary>
        public Source[] Sources { get; set; }
        /// <summary>
        /// 非流失  10   流失   20
        /// </summary>
        public FlowRateConvert[] FlowRateConverts { get; set; }
        /// <summary>
        /// 入职时间
        /// </summary>
        public int? EntryDays { get; set; }
        /// <summary>
        /// 入职次数
        /// </summary>
        public EntryTimesKey? EntryTimes { get; set; }
        /// <summary>
        /// 数据对比
        /// </summary>
        public CompareHotKey? CompareHotKey { get; set; }
        /// <summary>
        /// 时间粒度
        /// </summary>
        public Granularity Granularity { get; set; }


        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// 对比开始时间
        /// </summary>
        public string CompareStartTime { get; set; }
        /// <summary>
        /// 对比结束时间
        /// </summary>
        public string CompareEndTime { get; set; }
    }
}
