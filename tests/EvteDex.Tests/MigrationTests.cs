/*
 * Checks that the tables the initial migration creates are exactly the tables of the entity types
 * in EvteDexDataContext's model. The context is only used to build its model, so no query is sent
 * to the connection string.
 */
using EvteDex.Migrations;
using EvteDex.Migrations.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace EvteDex.Tests;

public class MigrationTests
{
    [Fact]
    public void Initial_migration_creates_a_table_for_every_entity_type()
    {
        var options = new DbContextOptionsBuilder<EvteDexDataContext>().UseSqlServer("Server=localhost;Database=EvteDex").Options;
        using var context = new EvteDexDataContext(options);
        var tables = context.Model.GetEntityTypes().Select(e => e.GetTableName()).Order().ToList();

        // Both lists are sorted so that order doesn't affect the comparison.
        var created = new initial().UpOperations.OfType<CreateTableOperation>().Select(t => t.Name).Order().ToList();
        Assert.Equal(tables, created);
        Assert.Contains("Products", created);
        Assert.Contains("AspNetUsers", created);
    }
}
