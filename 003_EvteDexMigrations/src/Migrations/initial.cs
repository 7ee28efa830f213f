using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#nullable disable

using EvteDex.Migrations.Persistence.Data;

namespace EvteDex.Migrations.Migrations
{
	/// <inheritdoc />
	public partial class initial : Migration
	{
	}
}
