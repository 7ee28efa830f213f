using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace EvteDex.Migrations.Migrations
{
    [DbContext(typeof(EvteDexDataContext))]
    [Migration("20230428040845_initial")]
    public partial class initial : Migration
    {
    }
}
