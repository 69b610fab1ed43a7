using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Base.Service.Db;

namespace RALNOZA.Base.Service.Migrations
{
    [DbContext(typeof(QCBaseContext))]
    [Migration("20210406112324_16")]
    public partial class CreateEmployeeTables : Migration
    {
    }
}
