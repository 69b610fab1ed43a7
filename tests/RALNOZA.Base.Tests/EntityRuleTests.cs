/*
 * Checks computed properties of entities and DTOs in memory, with no database. It covers how
 * TagInfo decodes its stored content for each TagType and how BlackUserInfo derives Sex from the
 * ID number. It also checks that DataChangeLogsEntity keeps Logs and LogInfos in step, and it
 * checks the small projections on EmployeeEvent, ReportDto, DataDictionaryDto, Users and
 * VersionEntity.
 */
using MongoDB.Bson;
using RALNOZA.Base.Model.Dto.ReportDtos;
using RALNOZA.Base.Model.Entity;
using RALNOZA.Base.Model.Entity.Employee;
using RALNOZA.Base.Model.Entity.Sys;
using RALNOZA.Base.Model.Mongo;
using RALNOZA.Utils;
using RALNOZA.Utils.Model;
using System;
using Xunit;

namespace RALNOZA.Base.Tests
{
    public class EntityRuleTests
    {
        /// <summary>
        /// Source content comes back as raw text. BlackIdCardNoMsg yields the Msg of its JSON, or
        /// the raw text when that is not JSON. SignUpCount "3" becomes "报名3次", and an unknown type
        /// (99) falls back to the raw text.
        /// </summary>
        [Theory]
        [InlineData(TagType.Source, "7", "7")]
        [InlineData(TagType.BlackIdCardNoMsg, "{\"Msg\":\"已拉黑\"}", "已拉黑")]
        [InlineData(TagType.BlackIdCardNoMsg, "已拉黑", "已拉黑")]
        [InlineData(TagType.SignUpCount, "3", "报名3次")]
        [InlineData((TagType)99, "原文", "原文")]
        public void TagContentIsDecodedByType(TagType type, string content, string expected)
        {
            Assert.Equal(expected, new TagInfo { Type = type, _Content = content }.Content);
        }

        [Fact]
        public void TagContentParsesEnumsAndJson()
        {
            // OnTheJobNumber text "2" becomes enum value 2, while the two BlackIdCardNo types
            // parse their JSON, here "{}", into objects of their own types.
            Assert.Equal((TagOnTheJobNumber)2, new TagInfo { Type = TagType.OnTheJobNumber, _Content = "2" }.Content);
            Assert.IsType<IdCardNoCustomer>(new TagInfo { Type = TagType.BlackIdCardNo, _Content = "{}" }.Content);
            Assert.IsType<IdCardNoStatusDto>(new TagInfo { Type = TagType.BlackIdCardNoStatus, _Content = "{}" }.Content);
        }

        /// <summary>
        /// The second-to-last digit decides sex: "...1234" has 3, odd, so Male; "...1224" has 2,
        /// even, so Female.
        /// </summary>
        [Theory]
        [InlineData("110101199001011234", Gender.Male)]
        [InlineData("110101199001011224", Gender.Female)]
        public void BlackUserSexComesFromTheSecondToLastDigit(string idCardNo, Gender expected)
        {
            Assert.Equal(expected, new BlackUserInfo { IdCardNo = idCardNo }.Sex);
        }

        [Fact]
        public void ChangeLogInfosRoundTripThroughLogs()
        {
            var log = new DataChangeLogsEntity { LogInfos = new[] { new LogInfo { Key = "姓名", OldValue = "a", NewValue = "b" } } };
            // Setting LogInfos fills Logs, and reading LogInfos parses Logs back into the same
            // single entry.
            var logs = log.Logs;

            var info = Assert.Single(log.LogInfos);
            Assert.Equal(("姓名", "a", "b"), (info.Key, info.OldValue, info.NewValue));

            // Assigning an empty array must leave Logs unchanged, while the DTO must throw
            // ArgumentNullException for the same empty input.
            log.LogInfos = new LogInfo[0];
            Assert.Equal(logs, log.Logs);
            Assert.Throws<ArgumentNullException>(() => new DataChangeLogsDto { LogInfos = new LogInfo[0] });
        }

        [Fact]
        public void EmployeeEventExtendDtoReadsExtendJson()
        {
            Assert.Equal("1", new EmployeeEvent { Extend = "{\"count\":\"1\"}" }.ExtendDto["count"]);
        }

        [Fact]
        public void ReportSortCountIsTheSignItem()
        {
            // SortCount is the Count of the item whose EventType is "Sign": 4 here, and 0 when no
            // item matches.
            var report = new ReportDto { Items = new[] { new ReportDto.ReportItem { EventType = EventType.Sign.ToString(), Count = 4 } } };
            Assert.Equal(4, report.SortCount);
            Assert.Equal(0, new ReportDto { Items = new ReportDto.ReportItem[0] }.SortCount);
        }

        [Fact]
        public void DataDictionaryDtoCopiesTheEntity()
        {
            var entity = new DataDictionaryEntity { Id = Guid.NewGuid(), Data = "d", DataTitle = "t", DataValue = 2, Remark = "r", IsValid = true, DataType = (Utils.DataType)3, Cache = true };
            var dto = new DataDictionaryDto(entity);

            Assert.Equal((entity.Id, "d", "t", 2, "r", (bool?)true), (dto.Id, dto.Data, dto.DataTitle, dto.DataValue, dto.Remark, dto.IsValid));
            // DataType 3 names no enum member, so DataTypeStr is its number as text, "3".
            Assert.Equal(((Utils.DataType)3, "3", (bool?)true), (dto.DataType, dto.DataTypeStr, dto.Cache));
        }

        [Fact]
        public void UserRoleIdsComeFromRoles()
        {
            var role = new Roles { Id = Guid.NewGuid() };
            Assert.Equal(new[] { role.Id }, new Users { Roles = new[] { role } }.RoleIds);
        }

        [Fact]
        public void VersionEntityIdIsAStringBsonId()
        {
            var document = new VersionEntity { Id = "v1", ApkVersion = "1.0" }.ToBsonDocument();
            // Id must be stored as the BSON "_id" field, as a string rather than an ObjectId.
            Assert.Equal(new BsonString("v1"), document["_id"]);
        }
    }
}
