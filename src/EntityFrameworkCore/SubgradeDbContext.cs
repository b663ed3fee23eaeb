/*
 * Exposes devices, roads and records as EF Core sets; EF builds one table per entity type, each
 * keyed by its Guid Id property by convention.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Records;

namespace Zalvotia.Ics.Subgrade.EntityFrameworkCore;

public class SubgradeDbContext(DbContextOptions<SubgradeDbContext> options) : DbContext(options)
{
    public DbSet<SubgradeDevice> SubgradeDevices => Set<SubgradeDevice>();
    public DbSet<SubgradeRoad> SubgradeRoads => Set<SubgradeRoad>();
    public DbSet<SubgradeRecordData> SubgradeRecordDatas => Set<SubgradeRecordData>();
}
