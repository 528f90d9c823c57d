/*
 * Defines the first schema migration for an internal EF Core context on PostgreSQL through Npgsql.
 * Up creates seven tables, each keyed by a uuid Id and with no foreign keys between them, then
 * adds three indexes on users. Down drops the same seven tables, which also removes those indexes.
 * BuildTargetModel records the entity model as it stands once Up has run: it names each entity by
 * its full type name as a string and maps it onto one of the tables Up creates through ToTable. EF
 * Core runs Up or Down when the database moves across this migration and reads the target model
 * when it needs the model state at this point.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace LorlaNor.Data.Migrations.Internal
{
    #nullable disable

    [DbContext (typeof (InternalContextBase))]
    [Migration ("20220309071922_InternInitial")]
    public partial class InternInitial : Migration
    {
        /// <summary>
        /// Creates the tables first and the indexes last, because each CreateIndex names the users
        /// table and that table has to exist by then. The order among the seven tables is free,
        /// since no table references another. Each table gets a non-null uuid Id and a named
        /// primary key on it.
        /// </summary>
        protected override void Up (MigrationBuilder _builder)
        {
            // Sets up the audit column pattern that five of the other six tables repeat. CreatedAt
            // is not null and defaults to clock_timestamp(), which PostgreSQL evaluates at the
            // moment each row is written rather than at transaction start. For example, two rows
            // inserted a few milliseconds apart in one transaction get two different CreatedAt
            // values. LastModifiedAt is nullable, so a row that has never been modified can keep
            // null there. The int and bool columns are not null and have no default, so a raw SQL
            // insert that omits them fails.
            _builder.CreateTable
                (
                    name:"channels",
                    columns:columns => new
                    {
                        Id = columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        ChannelOwner = columns.Column<string> (type:"text",nullable:true),
                        ResourceName = columns.Column<string> (type:"text",nullable:true),
                        Theme = columns.Column<string> (type:"text",nullable:true),
                        Key = columns.Column<string> (type:"text",nullable:true),
                        Name = columns.Column<string> (type:"text",nullable:true),
                        Description = columns.Column<string> (type:"text",nullable:true),
                        StreamMeta = columns.Column<string> (type:"text",nullable:true),
                        RegionMode = columns.Column<int> (type:"integer",nullable:false),
                        IsActive = columns.Column<bool> (type:"boolean",nullable:false),
                        IsDisplayable = columns.Column<bool> (type:"boolean",nullable:false),
                        CreatedAt = columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // The primary key also makes Id unique and gives it an index. A second row
                        // with an Id already in the table is rejected.
                        _constraint.PrimaryKey ("PK_channels",_x => _x.Id);
                    }
                );

            // JsonData is a plain text column, so PostgreSQL neither checks that the stored value
            // is valid JSON nor offers JSON operators on it without a cast.
            _builder.CreateTable
                (
                    name:"datapayloads",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        JsonData = _columns.Column<string> (type:"text",nullable:true),
                        CreatedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = _columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // The key on Id is the only constraint on this table, so rows may repeat
                        // any other value.
                        _constraint.PrimaryKey ("PK_datapayloads",_x => _x.Id);
                    }
                );

            // Besides Id and the audit columns, only ServiceType, Datetime2, RegionMode and
            // EnableNotify are not null. Every text column here accepts null, so code reading
            // these rows has to handle a missing name, key or filter.
            _builder.CreateTable
                (
                    name:"dbos",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        TemplateKey = _columns.Column<string> (type:"text",nullable:true),
                        TemplateName = _columns.Column<string> (type:"text",nullable:true),
                        ResourceName = _columns.Column<string> (type:"text",nullable:true),
                        Name = _columns.Column<string> (type:"text",nullable:true),
                        Key = _columns.Column<string> (type:"text",nullable:true),
                        DbEfTable = _columns.Column<string> (type:"text",nullable:true),
                        DbEfSchema = _columns.Column<string> (type:"text",nullable:true),
                        DbEfContext = _columns.Column<string> (type:"text",nullable:true),
                        DbConnectionStringName = _columns.Column<string> (type:"text",nullable:true),
                        ServiceType = _columns.Column<int> (type:"integer",nullable:false),
                        Datetime2 = _columns.Column<int> (type:"integer",nullable:false),
                        QueryableFilter = _columns.Column<string> (type:"text",nullable:true),
                        EnableNotify = _columns.Column<bool> (type:"boolean",nullable:false),
                        RegionMode = _columns.Column<int> (type:"integer",nullable:false),
                        Summary = _columns.Column<string> (type:"text",nullable:true),
                        Description = _columns.Column<string> (type:"text",nullable:true),
                        CreatedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = _columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // The key on Id is the only constraint, so Key and Name may repeat across
                        // rows.
                        _constraint.PrimaryKey ("PK_dbos",_x => _x.Id);
                    }
                );

            // LogType and ResourceType are stored as plain integers with no check constraint, so
            // any 32-bit value is accepted.
            _builder.CreateTable
                (
                    name:"resources",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        Key = _columns.Column<string> (type:"text",nullable:true),
                        Name = _columns.Column<string> (type:"text",nullable:true),
                        Description = _columns.Column<string> (type:"text",nullable:true),
                        Code = _columns.Column<string> (type:"text",nullable:true),
                        DomainName = _columns.Column<string> (type:"text",nullable:true),
                        LogType = _columns.Column<int> (type:"integer",nullable:false),
                        ResourceType = _columns.Column<int> (type:"integer",nullable:false),
                        Properties = _columns.Column<string> (type:"text",nullable:true),
                        IsActived = _columns.Column<bool> (type:"boolean",nullable:false),
                        CreatedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = _columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // As with the other tables, nothing here enforces uniqueness of Key or
                        // Code.
                        _constraint.PrimaryKey ("PK_resources",_x => _x.Id);
                    }
                );

            // This is the only table without CreatedAt, CreatedBy, LastModifiedAt or
            // LastModifiedBy. FileSize is a non-null 32-bit integer, so the largest size it can
            // hold is 2147483647 bytes, just under 2 GiB. Language is the one nullable integer in
            // the schema, which keeps null apart from 0.
            _builder.CreateTable
                (
                    name:"settings_files",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        Folder = _columns.Column<string> (type:"text",nullable:true),
                        FileName = _columns.Column<string> (type:"text",nullable:true),
                        OriginFileName = _columns.Column<string> (type:"text",nullable:true),
                        FileMime = _columns.Column<string> (type:"text",nullable:true),
                        FileSize = _columns.Column<int> (type:"integer",nullable:false),
                        Language = _columns.Column<int> (type:"integer",nullable:true),
                        FileResourceName = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // The key on Id is the only constraint here, so two rows may carry the
                        // same Folder and FileName.
                        _constraint.PrimaryKey ("PK_settings_files",_x => _x.Id);
                    }
                );

            // Category and Key are free text with no index or uniqueness constraint.
            _builder.CreateTable
                (
                    name:"templates",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        Key = _columns.Column<string> (type:"text",nullable:true),
                        Category = _columns.Column<string> (type:"text",nullable:true),
                        Name = _columns.Column<string> (type:"text",nullable:true),
                        ResourceName = _columns.Column<string> (type:"text",nullable:true),
                        Summary = _columns.Column<string> (type:"text",nullable:true),
                        Description = _columns.Column<string> (type:"text",nullable:true),
                        CreatedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = _columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        _constraint.PrimaryKey ("PK_templates",_x => _x.Id);
                    }
                );

            // Only the three Normalized columns are bounded varchar; the other text columns have
            // no length limit. For example, PostgreSQL rejects a 300-character NormalizedEmail
            // with an error, while the same value fits in Email. LockoutEnd is a nullable
            // timestamp with time zone, so null means no lockout end is set. AccessFailedCount and
            // the four bool flags are not null.
            _builder.CreateTable
                (
                    name:"users",
                    columns:_columns => new
                    {
                        Id = _columns.Column<Guid> (type:"uuid",nullable:false).Annotation ("Npgsql:ValueGenerationStrategy",NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                        EmployeeId = _columns.Column<string> (type:"text",nullable:true),
                        NormalizedEmployeeId = _columns.Column<string> (type:"character varying(64)",maxLength:64,nullable:true),
                        UserName = _columns.Column<string> (type:"text",nullable:true),
                        NormalizedUserName = _columns.Column<string> (type:"character varying(256)",maxLength:256,nullable:true),
                        NickName = _columns.Column<string> (type:"text",nullable:true),
                        Email = _columns.Column<string> (type:"text",nullable:true),
                        NormalizedEmail = _columns.Column<string> (type:"character varying(256)",maxLength:256,nullable:true),
                        EmailConfirmed = _columns.Column<bool> (type:"boolean",nullable:false),
                        PasswordHash = _columns.Column<string> (type:"text",nullable:true),
                        SecurityStamp = _columns.Column<string> (type:"text",nullable:true),
                        ConcurrencyStamp = _columns.Column<string> (type:"text",nullable:true),
                        PhoneNumber = _columns.Column<string> (type:"text",nullable:true),
                        PhoneNumberConfirmed = _columns.Column<bool> (type:"boolean",nullable:false),
                        TwoFactorEnabled = _columns.Column<bool> (type:"boolean",nullable:false),
                        LockoutEnd = _columns.Column<DateTimeOffset> (type:"timestamp with time zone",nullable:true),
                        LockoutEnabled = _columns.Column<bool> (type:"boolean",nullable:false),
                        AccessFailedCount = _columns.Column<int> (type:"integer",nullable:false),
                        CreatedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:false,defaultValueSql:"clock_timestamp()"),
                        CreatedBy = _columns.Column<string> (type:"text",nullable:true),
                        LastModifiedAt = _columns.Column<DateTime> (type:"timestamp with time zone",nullable:true),
                        LastModifiedBy = _columns.Column<string> (type:"text",nullable:true),
                    },
                    constraints:_constraint =>
                    {
                        // Id stays the key, while EmployeeId gets its own unique index below.
                        _constraint.PrimaryKey ("PK_users",_x => _x.Id);
                    }
                );

            // The index is not unique, so several users may share one Email. It is built on the
            // raw column, so lookups by NormalizedEmail are not served by it.
            _builder.CreateIndex
                (
                    name:"IX_users_Email",
                    table:"users",
                    column:"Email"
                );

            // This is the only unique index in the migration: inserting a second user with an
            // EmployeeId already present fails. PostgreSQL treats nulls as distinct in a unique
            // index by default, so any number of users may have a null EmployeeId.
            _builder.CreateIndex
                (
                    name:"IX_users_EmployeeId",
                    table:"users",
                    column:"EmployeeId",
                    unique:true
                );

            // The index is not unique and is on UserName rather than NormalizedUserName, so
            // duplicate user names are allowed.
            _builder.CreateIndex
                (
                    name:"IX_users_UserName",
                    table:"users",
                    column:"UserName"
                );
        }

        /// <summary>
        /// Reverses Up by dropping every table it created, along with all of their rows. The drop
        /// order does not matter because no foreign keys link the tables. Dropping users also drops
        /// its three indexes, so Down needs no DropIndex calls.
        /// </summary>
        protected override void Down (MigrationBuilder _builder)
        {
            _builder.DropTable
                (
                    name:"channels"
                );

            _builder.DropTable
                (
                    name:"datapayloads"
                );

            _builder.DropTable
                (
                    name:"dbos"
                );

            _builder.DropTable
                (
                    name:"resources"
                );

            _builder.DropTable
                (
                    name:"settings_files"
                );

            _builder.DropTable
                (
                    name:"templates"
                );

            _builder.DropTable
                (
                    name:"users"
                );
        }

        /// <summary>
        /// Describes the model after Up through string entity names, so the migration does not
        /// depend on the current shape of the model classes. Properties are declared by name and
        /// CLR type. Because nullable reference types are disabled here, string properties are
        /// treated as optional, which matches the nullable text columns.
        /// </summary>
        protected override void BuildTargetModel (ModelBuilder _builder)
        {
            // 63 is PostgreSQL's identifier length limit; EF shortens any generated constraint or
            // index name longer than that. The collation annotation sets the database default
            // collation the model expects.
            _builder
                .HasAnnotation ("Relational:MaxIdentifierLength",63)
                .HasAnnotation ("ProductVersion","6.0.2")
                .HasAnnotation ("Relational:Collation","en_US");

            // HasPostgresExtension records that the model relies on these database extensions.
            _builder.HasPostgresExtension ("pgcrypto");
            // uuid-ossp provides uuid_generate_v4(), which every entity below uses as the default
            // for Id.
            _builder.HasPostgresExtension ("uuid-ossp");
            _builder.HasPostgresExtension ("zhparser");
            // Maps the channels table. Each property named here matches a column Up creates for
            // that table.
            _builder.Entity ("LorlaNor.Data.Models.Channel",_entity =>
            {
                // Because the value comes from a default SQL expression, the database fills in Id
                // on insert and EF reads the generated value back.
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                // The default matches the clock_timestamp() default Up gives the CreatedAt column.
                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("Description");
                _entity.Property<bool> ("IsActive");
                _entity.Property<bool> ("IsDisplayable");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.Property<string> ("Name");
                _entity.Property<string> ("ChannelOwner");
                _entity.Property<int> ("RegionMode");
                _entity.Property<string> ("ResourceName");
                _entity.Property<string> ("StreamMeta");
                _entity.Property<string> ("Key");
                _entity.Property<string> ("Theme");
                // Id is the key, in line with PK_channels in Up.
                _entity.HasKey ("Id");

                _entity.ToTable ("channels");
            });

            // Maps datapayloads with the same Id and audit configuration as Channel.
            _builder.Entity ("LorlaNor.Data.Models.DataPayload",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("JsonData");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.HasKey ("Id");

                _entity.ToTable ("datapayloads");
            });

            // The entity type name differs from the table name; ToTable below ties it to dbos.
            _builder.Entity ("LorlaNor.Data.Models.DataBindingObject",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("DbConnectionStringName");
                _entity.Property<string> ("DbEfContext");
                _entity.Property<string> ("DbEfSchema");
                _entity.Property<string> ("DbEfTable");
                _entity.Property<string> ("Description");
                _entity.Property<bool> ("EnableNotify");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.Property<string> ("Name");
                _entity.Property<string> ("QueryableFilter");
                _entity.Property<string> ("Summary");
                // Datetime2 is modelled as an int, in line with its integer column in Up.
                _entity.Property<int> ("Datetime2");
                _entity.Property<int> ("RegionMode");
                _entity.Property<int> ("ServiceType");
                _entity.Property<string> ("TemplateKey");
                _entity.Property<string> ("TemplateName");
                _entity.Property<string> ("ResourceName");
                _entity.Property<string> ("Key");
                _entity.HasKey ("Id");

                _entity.ToTable ("dbos");
            });

            // Maps resources with the same Id and CreatedAt configuration as the entities above
            // it.
            _builder.Entity ("LorlaNor.Data.Models.Resource",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("Code");
                _entity.Property<string> ("Description");
                _entity.Property<string> ("DomainName");
                _entity.Property<bool> ("IsActived");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.Property<string> ("Name");
                _entity.Property<string> ("Key");
                _entity.Property<int> ("LogType");
                _entity.Property<string> ("Properties");
                _entity.Property<int> ("ResourceType");
                _entity.HasKey ("Id");

                _entity.ToTable ("resources");
            });

            // Maps settings_files. Unlike the other entities, it has no CreatedAt configuration,
            // matching the table's lack of audit columns.
            _builder.Entity ("LorlaNor.Data.Models.FileOfSettings",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");
                _entity.Property<string> ("FileMime");
                _entity.Property<string> ("FileName");
                _entity.Property<int> ("FileSize");
                _entity.Property<string> ("Folder");
                // int? here matches the nullable integer column, so a missing language reads back
                // as null rather than 0.
                _entity.Property<int?> ("Language");
                _entity.Property<string> ("OriginFileName");
                _entity.Property<string> ("FileResourceName");
                _entity.HasKey ("Id");

                _entity.ToTable ("settings_files");
            });

            // Maps templates with the shared Id and CreatedAt configuration.
            _builder.Entity ("LorlaNor.Data.Models.Template",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("Category");
                _entity.Property<string> ("Description");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.Property<string> ("Name");
                _entity.Property<string> ("ResourceName");
                _entity.Property<string> ("Summary");
                _entity.Property<string> ("Key");
                _entity.HasKey ("Id");

                _entity.ToTable ("templates");
            });

            // Maps users. The index declarations below match the three CreateIndex calls in Up by
            // column and uniqueness.
            _builder.Entity ("LorlaNor.Data.Models.User",_entity =>
            {
                _entity.Property<Guid> ("Id").ValueGeneratedOnAdd().HasDefaultValueSql ("uuid_generate_v4()");

                _entity.Property<int> ("AccessFailedCount");

                _entity.Property<DateTime> ("CreatedAt")
                    .ValueGeneratedOnUpdate()
                    .HasDefaultValueSql ("clock_timestamp()");

                _entity.Property<string> ("CreatedBy");
                _entity.Property<string> ("ConcurrencyStamp");
                _entity.Property<string> ("Email");
                _entity.Property<bool> ("EmailConfirmed");
                _entity.Property<string> ("EmployeeId");
                _entity.Property<bool> ("LockoutEnabled");
                _entity.Property<DateTimeOffset?> ("LockoutEnd");
                _entity.Property<DateTime?> ("LastModifiedAt");
                _entity.Property<string> ("LastModifiedBy");
                _entity.Property<string> ("NickName");
                _entity.Property<string> ("PasswordHash");
                _entity.Property<string> ("PhoneNumber");
                _entity.Property<bool> ("PhoneNumberConfirmed");
                _entity.Property<string> ("SecurityStamp");
                _entity.Property<bool> ("TwoFactorEnabled");
                _entity.Property<string> ("UserName");

                // HasMaxLength and HasColumnType both state the 256 limit, matching the
                // varchar(256) column Up creates.
                _entity.Property<string> ("NormalizedEmail")
                    .HasMaxLength (256)
                    .HasColumnType ("character varying(256)");

                // The 64 limit matches NormalizedEmployeeId's varchar(64) column in Up.
                _entity.Property<string> ("NormalizedEmployeeId")
                    .HasMaxLength (64)
                    .HasColumnType ("character varying(64)");

                _entity.Property<string> ("NormalizedUserName")
                    .HasMaxLength (256)
                    .HasColumnType ("character varying(256)");

                _entity.HasKey ("Id");

                // By convention EF names this index IX_users_Email, which is the name Up gives it.
                _entity.HasIndex ("Email");

                // IsUnique matches the unique flag on IX_users_EmployeeId in Up.
                _entity.HasIndex ("EmployeeId")
                    .IsUnique();

                _entity.HasIndex ("UserName");

                // Without this ToTable call, EF would map the entity to a table named by its own
                // conventions instead of users.
                _entity.ToTable ("users");
            });
        }
    }
}
