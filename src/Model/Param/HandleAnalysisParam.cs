using RALNOZA.Base.Model.Dto;
using RALNOZA.Utils;
using System;
using System.Collections.Generic;

namespace RALNOZA.Base.Model.Param
{
    public class HandleAnalysisParam
    {
        /// <summary>
        /// 大区
        /// </summary>
        public Guid[] AreaIds { get; set; }

        /// <summary>
        /// 片区
        /// </summary>
        public Guid[] AreaStoreIds { get; set; }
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
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 对比开始时间
        /// </summary>
        public DateTime? CompareStartTime { get; set; }
        /// <summary>
        /// 对比结束时间
        /// </summary>
        public DateTime? CompareEndTime { get; set; }


        /// <summary>
        /// 分析开始时间  内部使用
        /// </summary>
        public DateTime AnalysisStartTime { get; set; }
        /// <summary>
        /// 分析结束时间 内部使用
        /// </summary>
        public DateTime AnalysisEndTime { get; set; }
        /// <summary>
        /// 分析时间列表 
        /// </summary>
        public AnalysisTime[] XaxisDates { get; set; }

        /// <summary>
        /// true  第一次会查询  app入参
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// 图例集 比如 大区  门店 客户选中的组合信息
        /// </summary>
        public List<AnalysisGroupDto> LegendList { get; set; }
        
    }
    /// <summary>
    /// 数据分析日期列表
    /// </summary>
    public class AnalysisTime
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
