using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace RALNOZA.Base.Service.Migrations
{

    public partial class init : Migration
    {

    }
}
