/*
 * An Entity Framework 6 context that maps the business entities to tables in the zalraria schema,
 * using the connection named ZalraRiaDbContext. The static constructor turns off database
 * initialization, and table names are the singular entity class names.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using zalraria.business.Entities;

namespace zalraria.business
{
    // The tables are made by Sql/schema.sql (the database is not created from the model).
    public class ZalraRiaDbContext : DbContext
    {
        static ZalraRiaDbContext()
        {
            // A null initializer is set once per AppDomain before any context is used, so Entity
            // Framework's default create-if-missing strategy never runs against the database.
            Database.SetInitializer<ZalraRiaDbContext>(null);
        }

        public ZalraRiaDbContext() : base("ZalraRiaDbContext")
        {
        }

        public DbSet<Company> Companies { get; set; }
        public DbSet<ApiToken> ApiTokens { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<UserGroup> UserGroups { get; set; }
        public DbSet<PermissionGroup> PermissionGroups { get; set; }
        public DbSet<UserUserGroup> UserUserGroups { get; set; }
        public DbSet<UserPermissionGroup> UserPermissionGroups { get; set; }
        public DbSet<Permission> Permissions { get; set; }
        public DbSet<CustomObject> CustomObjects { get; set; }
        public DbSet<Field> Fields { get; set; }
        public DbSet<FieldItem> FieldItems { get; set; }
        public DbSet<Predefined> Predefineds { get; set; }
        public DbSet<PredefinedItem> PredefinedItems { get; set; }
        public DbSet<Record> Records { get; set; }
        public DbSet<RecordValue> RecordValues { get; set; }
        public DbSet<Document> Documents { get; set; }
        public DbSet<ViewFilter> ViewFilters { get; set; }
        public DbSet<ViewFilterCriteria> ViewFilterCriterias { get; set; }
        public DbSet<ViewFilterField> ViewFilterFields { get; set; }
        public DbSet<LookupRelation> LookupRelations { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this schema setting, tables would be looked up under the provider's default
            // schema.
            modelBuilder.HasDefaultSchema("zalraria");
            // With this convention removed, each table name equals its entity class name;
            // ViewFilterCriteria, for example, maps to a table named ViewFilterCriteria rather
            // than a pluralized form.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
