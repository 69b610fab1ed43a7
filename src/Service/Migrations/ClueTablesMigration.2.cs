using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using RALNOZA.Base.Service.Db;

#nullable disable

namespace RALNOZA.Base.Service.Migrations
{
    public partial class ClueTablesMigration : Migration
    {}
}
