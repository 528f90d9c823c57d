/*
 * Maps plain classes to PostgreSQL tables whose names must start with "Dynamic", using reflection
 * over public properties to build SQL text and running it on the context's underlying connection.
 * Each public method validates the table name (the class name), opens the connection, does its
 * work and closes the connection in a finally block, while the private helpers assume the
 * connection is already open. Schema sync creates a missing table, or else applies an optional
 * migration (column renames, type changes, index renames) and then reconciles columns and indexes
 * against the model, dropping columns the model no longer names. Bulk insert creates a missing
 * table and sends parameterized multi-row INSERTs in chunks of 1000, and QueryAsync reads rows
 * back by matching column names to properties, deserializing JSONB values. Writable property lists
 * are cached per type in a static dictionary shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using LorlaNor.Core.Infrastructure;
using LorlaNor.Data.Contexts;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using IndexAttribute = LorlaNor.Core.Infrastructure.IndexAttribute;

namespace LorlaNor.Data
{
    /// <summary>
    /// Every operation resolves its table from the generic type argument, so one instance can serve
    /// any number of Dynamic-prefixed model types.
    /// </summary>
    public class DynamicRepository : IDynamicRepository
    {
        /// <summary>
        /// Source of the DbConnection on which every command is created; the public methods open
        /// and close it around their work, and the helpers rely on it staying open meanwhile.
        /// </summary>
        private readonly DynamicEntityContextBase _context;

        // Type → PropertyInfo[] cache (Reflection her seferinde GetProperties çağırmak yerine)
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _propertyCache = new();

        public DynamicRepository(DynamicEntityContextBase context)
        {
            _context = context;
        }

        /// <summary>
        /// Schema description of one public property, built by GetColumnInfos and consumed by
        /// CreateTableAsync, SyncTableColumnsAsync and ExecuteBulkInsertAsync.
        /// </summary>
        private class ColumnInfo
        {
            /// <summary>
            /// Non-empty [Column] name if present, otherwise the property name; all lookups against
            /// it are case-insensitive.
            /// </summary>
            public string Name { get; set; } = null!;
            public string SqlType { get; set; } = null!;
            /// <summary>
            /// True unless the property has [Required], and always false for the id column.
            /// </summary>
            public bool IsNullable { get; set; }
            /// <summary>
            /// Set by UniqueIdAttribute; produces a UNIQUE constraint named UQ_{table}_{column}
            /// unless the column is also the id.
            /// </summary>
            public bool HasUniqueId { get; set; }
            public bool HasIndex { get; set; }
            public bool IsIndexUnique { get; set; }
            /// <summary>
            /// Name from the index attribute, or IX_{table}_{column} when none is given; only used
            /// when HasIndex is true.
            /// </summary>
            public string IndexName { get; set; } = null!;
            /// <summary>
            /// Set by DynamicIdAttribute; such a column becomes SERIAL or BIGSERIAL PRIMARY KEY and
            /// is left out of every INSERT column list.
            /// </summary>
            public bool IsIdColumn { get; set; }
            /// <summary>
            /// True when SqlType is JSONB; bulk insert then sends the value as JSON text and tries
            /// to type the parameter as jsonb.
            /// </summary>
            public bool IsJsonbColumn { get; set; }
            public PropertyInfo PropertyInfo { get; set; } = null!;
        }

        /// <summary>
        /// Runs SELECT * on the type's table with an optional WHERE built from the predicate, then
        /// maps each row onto a new T; when the converter yields an empty or whitespace clause no
        /// WHERE is appended and every row is returned.
        /// </summary>
        public async Task<IReadOnlyList<T>> QueryAsync<T>(Expression<Func<T, bool>>? predicate = null) where T : class, new()
        {
            var tableName = GetTableName<T>();
            ValidateTableName(tableName);

            // The dictionary returned beside the clause is bound by AddParameters, which adds a
            // leading @ to keys that lack one.
            var (whereClause, parameters) = ExpressionToSqlConverter.Convert(predicate);
            var sqlBuilder = new StringBuilder($"SELECT * FROM \"{tableName}\"");
            if (!string.IsNullOrWhiteSpace(whereClause))
            {
                sqlBuilder.Append($" WHERE {whereClause}");
            }

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            AddParameters(cmd, parameters);
            cmd.CommandText = sqlBuilder.ToString();

            // The connection is opened explicitly so the reader below runs on it, and the finally
            // block closes it even when reading or mapping throws.
            await _context.Database.OpenConnectionAsync();
            try
            {
                using var reader = await cmd.ExecuteReaderAsync();
                var list = new List<T>();
                // Cached writable public properties only, so read-only properties are never set
                // even when a column with their name is returned.
                var properties = GetWritableProperties(typeof(T));

                while (await reader.ReadAsync())
                {
                    var entity = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // NULL values are skipped, leaving the property at whatever new T() gave
                        // it.
                        if (reader.IsDBNull(i)) continue;
                        var columnName = reader.GetName(i);
                        // Each column is matched case-insensitively through GetColumnName, so a
                        // [Column] name wins over the property name; columns with no matching
                        // property are ignored, and the search is repeated for every column of
                        // every row.
                        var prop = properties.FirstOrDefault(p => string.Equals(GetColumnName(p), columnName, StringComparison.OrdinalIgnoreCase));
                        if (prop != null)
                        {
                            var val = reader.GetValue(i);
                            // Unwraps Nullable<T> so that, for example, an int? property is
                            // converted as int.
                            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                            // Types that GetSqlType maps to JSONB are read as a string and
                            // deserialized into the property type with default System.Text.Json
                            // options; other values go through Convert.ChangeType to the
                            // underlying type, so a long 5 from the reader becomes int 5 for an
                            // int property.
                            prop.SetValue(entity, IsJsonbType(type) ? JsonSerializer.Deserialize((string)val, type) : Convert.ChangeType(val, type));
                        }
                    }
                    list.Add(entity);
                }
                return list;
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Same as the overload below with no migration: create the table if missing, otherwise
        /// only reconcile columns and indexes.
        /// </summary>
        public async Task SyncTableSchemaAsync<T>() where T : class, new()
        {
            await SyncTableSchemaAsync<T>(null);
        }

        /// <summary>
        /// The migration runs before column sync so renamed columns already carry their new names
        /// when the model is compared; otherwise the old column would be dropped as unknown and the
        /// new one added empty.
        /// </summary>
        public async Task SyncTableSchemaAsync<T>(DynamicSchemaMigration? migration) where T : class, new()
        {
            var tableName = GetTableName<T>();
            ValidateTableName(tableName);
            
            await _context.Database.OpenConnectionAsync();
            try
            {
                // Table existence is checked case-insensitively within the public schema.
                var tableExists = await TableExistsAsync(tableName);
                
                if (!tableExists)
                {
                    // A freshly created table already matches the model, so neither the migration
                    // nor column sync runs for it.
                    await CreateTableAsync<T>(tableName);
                }
                else
                {
                    if (migration != null)
                    {
                        await ApplySchemaMigrationAsync(tableName, migration);
                    }

                    await SyncTableColumnsAsync<T>(tableName);
                }
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Tüm dinamik tabloları bulk insert ile ekler (JSONB destekli)
        /// </summary>
        /// <typeparam name="T">Model tipi</typeparam>
        /// <param name="items">Eklenecek kayıtlar</param>
        public async Task BulkInsertAsync<T>(IEnumerable<T> items) where T : class, new()
        {
            // A null or empty sequence returns before the name is validated or the database is
            // touched.
            if (items == null || !items.Any())
                return;

            var tableName = GetTableName<T>();
            ValidateTableName(tableName);

            // Koleksiyonu birden fazla kez enumerate etmeyi önlemek için List'e çevir
            var itemsList = items.ToList();

            // Creation check and every batch insert run on this one opened connection.
            await _context.Database.OpenConnectionAsync();
            try
            {
                // Tablo yoksa oluştur
                var tableExists = await TableExistsAsync(tableName);
                
                // An existing table is not synced with the model here, so its columns must already
                // match the column list the INSERT is built from.
                if (!tableExists)
                {
                    await CreateTableAsync<T>(tableName);
                }

                // Receives the materialized list, so the sequence is enumerated only once from
                // here on.
                await ExecuteBulkInsertAsync<T>(tableName, itemsList);
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Tabloyu tamamen siler (DROP TABLE)
        /// </summary>
        public async Task DropTableAsync<T>() where T : class, new()
        {
            // The table name is the class name and must pass the Dynamic-prefix check before
            // anything is dropped.
            var tableName = GetTableName<T>();
            ValidateTableName(tableName);
            await _context.Database.OpenConnectionAsync();
            try
            {
                using var cmd = _context.Database.GetDbConnection().CreateCommand();
                // IF EXISTS makes a missing table a no-op, and CASCADE also drops objects that
                // depend on the table, such as views or foreign keys pointing at it.
                cmd.CommandText = $"DROP TABLE IF EXISTS \"{tableName}\" CASCADE;";
                await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Tablodaki tüm verileri siler (TRUNCATE TABLE)
        /// </summary>
        public async Task TruncateTableAsync<T>() where T : class, new()
        {
            var tableName = GetTableName<T>();
            ValidateTableName(tableName);
            await _context.Database.OpenConnectionAsync();
            try
            {
                using var cmd = _context.Database.GetDbConnection().CreateCommand();
                // RESTART IDENTITY resets sequences owned by the table's columns, so after
                // truncation a SERIAL id starts again from its first value.
                cmd.CommandText = $"TRUNCATE TABLE \"{tableName}\" RESTART IDENTITY;";
                await cmd.ExecuteNonQueryAsync();
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Tüm `Dynamic` prefixli tabloları siler (information_schema üzerinden bulur).
        /// </summary>
        public async Task DropAllDynamicTablesAsync()
        {
            // Collects every matching name first, then drops the tables one by one on the same
            // connection.
            await _context.Database.OpenConnectionAsync();
            try
            {
                var tableNames = new List<string>();

                using (var listCmd = _context.Database.GetDbConnection().CreateCommand())
                {
                    // ILIKE makes the prefix match case-insensitive, the same rule
                    // ValidateTableName applies, so each name found passes the check in the loop.
                    listCmd.CommandText = @"
                        SELECT table_name
                        FROM information_schema.tables
                        WHERE table_schema = 'public'
                          AND table_type = 'BASE TABLE'
                          AND table_name ILIKE 'Dynamic%';";

                    // The reader is disposed before any DROP runs, since the drop commands use the
                    // same connection.
                    using (var reader = await listCmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            tableNames.Add(reader.GetString(0));
                        }
                    }
                }

                // Sil
                foreach (var tableName in tableNames)
                {
                    // Re-checked per table as the same guard every public method applies.
                    ValidateTableName(tableName);
                    using var dropCmd = _context.Database.GetDbConnection().CreateCommand();
                    // The name is quoted exactly as returned by information_schema, so mixed-case
                    // names are dropped under their stored case.
                    dropCmd.CommandText = $"DROP TABLE IF EXISTS \"{tableName}\" CASCADE;";
                    await dropCmd.ExecuteNonQueryAsync();
                }
            }
            finally
            {
                await _context.Database.CloseConnectionAsync();
            }
        }

        /// <summary>
        /// Schema migration'ı uygula
        /// </summary>
        private async Task ApplySchemaMigrationAsync(string tableName, DynamicSchemaMigration migration)
        {
            // 1. Column renames (idempotent: sadece varsa ve hedef yoksa)
            if (migration.ColumnRenames != null && migration.ColumnRenames.Count > 0)
            {
                // The column list is read once before this loop, so a rename done here is not seen
                // by later pairs: with renames A→B and B→C and only A present, A becomes B and B→C
                // is skipped because B was not in the snapshot.
                var existingColumns = await GetExistingColumnsAsync(tableName);
                foreach (var kvp in migration.ColumnRenames)
                {
                    var oldName = kvp.Key;
                    var newName = kvp.Value;

                    // Pairs with an empty or whitespace name on either side are ignored.
                    if (string.IsNullOrWhiteSpace(oldName) || string.IsNullOrWhiteSpace(newName))
                        continue;

                    // Skips when the old column is absent, so running the same migration again
                    // changes nothing.
                    if (!existingColumns.Any(c => string.Equals(c, oldName, StringComparison.OrdinalIgnoreCase)))
                        continue;

                    // Skips when the target name already exists, which would otherwise fail as a
                    // duplicate column.
                    if (existingColumns.Any(c => string.Equals(c, newName, StringComparison.OrdinalIgnoreCase)))
                        continue;

                    // Both names are quoted as given, so the new name's case becomes the stored
                    // case.
                    var sql = $"ALTER TABLE \"{tableName}\" RENAME COLUMN \"{oldName}\" TO \"{newName}\";";
                    using var cmd = _context.Database.GetDbConnection().CreateCommand();
                    cmd.CommandText = sql;
                    await cmd.ExecuteNonQueryAsync();
                }
            }

            // 2. Column type changes (USING sql)
            if (migration.ColumnTypeChanges != null && migration.ColumnTypeChanges.Count > 0)
            {
                // Re-read after the renames so type changes can refer to columns by their new
                // names.
                var existingColumns = await GetExistingColumnsAsync(tableName);
                foreach (var change in migration.ColumnTypeChanges)
                {
                    // Null entries in the list are skipped.
                    if (change == null) continue;
                    if (string.IsNullOrWhiteSpace(change.ColumnName) || string.IsNullOrWhiteSpace(change.NewSqlType))
                        continue;

                    // USING yoksa 42804 riske giriyor (cast), o yüzden sadece kontrollü kullanım
                    if (string.IsNullOrWhiteSpace(change.UsingSql))
                        continue;

                    // Changes for columns that do not exist are skipped rather than raising an
                    // error.
                    if (!existingColumns.Any(c => string.Equals(c, change.ColumnName, StringComparison.OrdinalIgnoreCase)))
                        continue;

                    // NewSqlType and UsingSql are placed into the statement as written; UsingSql
                    // is the expression PostgreSQL evaluates per row to compute the new value, for
                    // example a cast of the old column to the new type.
                    var sql = $"ALTER TABLE \"{tableName}\" ALTER COLUMN \"{change.ColumnName}\" TYPE {change.NewSqlType} USING {change.UsingSql};";
                    using var cmd = _context.Database.GetDbConnection().CreateCommand();
                    cmd.CommandText = sql;
                    await cmd.ExecuteNonQueryAsync();
                }
            }

            // 3. Index renames (idempotent: eskisi varsa ve yeni yoksa)
            if (migration.IndexRenames != null && migration.IndexRenames.Count > 0)
            {
                // Index renames run last and check the catalog once per pair rather than reading a
                // snapshot first.
                foreach (var kvp in migration.IndexRenames)
                {
                    var oldIndex = kvp.Key;
                    var newIndex = kvp.Value;
                    if (string.IsNullOrWhiteSpace(oldIndex) || string.IsNullOrWhiteSpace(newIndex))
                        continue;

                    // Old index missing means the rename already happened or never applied, so
                    // nothing is done.
                    if (!await IndexExistsAsync(oldIndex))
                        continue;

                    // Skips when the new name is already taken.
                    if (await IndexExistsAsync(newIndex))
                        continue;

                    // Index names are schema-wide in PostgreSQL, so the table name is not needed
                    // here.
                    var sql = $"ALTER INDEX \"{oldIndex}\" RENAME TO \"{newIndex}\";";
                    using var cmd = _context.Database.GetDbConnection().CreateCommand();
                    cmd.CommandText = sql;
                    await cmd.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// Looks for a pg_class row of kind 'i' (index) in the public schema; the name comparison
        /// is exact, unlike the LOWER comparisons used for tables, columns and constraints.
        /// </summary>
        private async Task<bool> IndexExistsAsync(string indexName)
        {
            var sql = @"
                SELECT EXISTS (
                    SELECT 1
                    FROM pg_class c
                    JOIN pg_namespace n ON n.oid = c.relnamespace
                    WHERE c.relkind = 'i'
                    AND n.nspname = 'public'
                    AND c.relname = @indexName
                );";

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql;

            var p = cmd.CreateParameter();
            p.ParameterName = "@indexName";
            p.Value = indexName;
            cmd.Parameters.Add(p);

            var result = await cmd.ExecuteScalarAsync();
            // EXISTS always yields one boolean row; a null result is treated as false.
            return result != null && (bool)result;
        }

        /// <summary>
        /// SQL INSERT ile verileri ekler (safe batching, parametrize)
        /// </summary>
private async Task ExecuteBulkInsertAsync<T>(string tableName, List<T> items)
        {
                // The caller already returns on empty input; this keeps the method safe on its own
                // for an empty list.
                if (!items.Any())
                        return;

                // Kolon bilgilerini al
                var columns = GetColumnInfos<T>();
                // All public instance properties, read-only ones included; the filter below keeps
                // those with a matching ColumnInfo and drops the one mapped to the id column.
                var properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
                var orderedProperties = properties
                        .Where(p =>
                        {
                                // Matching uses the same naming rule as GetColumnInfos, so each
                                // property finds the entry built from it.
                                var col = columns.FirstOrDefault(c => string.Equals(c.Name, GetColumnName(p), StringComparison.OrdinalIgnoreCase));
                                // Postgres'te SERIAL PRIMARY KEY var (column name: Id). Insert'te Id set edilmemeli.
                                if (col != null && col.IsIdColumn)
                                {
                                        // The database fills the id from its SERIAL sequence, so
                                        // any value on the property is never sent.
                                        return false;
                                }
                                return col != null;
                        })
                        .OrderBy(p => columns.FindIndex(c => string.Equals(c.Name, GetColumnName(p), StringComparison.OrdinalIgnoreCase)) is var idx
                                ? (idx >= 0 ? idx : int.MaxValue)
                                : int.MaxValue)
                        .ToList();

                // Built from orderedProperties in the same order, so the nth column name lines up
                // with the nth placeholder in every VALUES tuple.
                var insertColumnNames = orderedProperties
                        .Select(p => columns.FirstOrDefault(c => string.Equals(c.Name, GetColumnName(p), StringComparison.OrdinalIgnoreCase)))
                        .Where(c => c != null)
                        .Select(c => "\"" + c!.Name + "\"")
                        .ToList();

                // Chunk(1000) splits 2,500 items into batches of 1000, 1000 and 500; with 10
                // insert columns a full batch binds 10,000 parameters, and the count per statement
                // is columns times 1000, which stays within PostgreSQL's 65,535 bind-parameter
                // limit while there are at most 65 insert columns.
                var batches = items.Chunk(1000);

                foreach (var batch in batches)
                {
                        var sql = new StringBuilder($"INSERT INTO \"{tableName}\" ({string.Join(", ", insertColumnNames)}) VALUES ");
                       
                        var valueParts = new List<string>();
                        // Restarts at zero for each batch, because every batch is a separate
                        // command with its own parameter names.
                        int paramIndex = 0;

                        foreach (var item in batch)
                        {
                                var values = new List<string>();

                                // One placeholder per insert column, numbered across the whole
                                // batch: with columns (Name, Age) the first two items produce
                                // (@p0, @p1) and (@p2, @p3).
                                foreach (var prop in orderedProperties)
                                {
                                        var paramName = $"@p{paramIndex++}";
                                        values.Add(paramName);
                                }

                                // Sadece insertte anlamlı kolonlar olduğunda ekle
                                if (values.Any())
                                {
                                        // A tuple is added only when at least one insertable
                                        // column exists.
                                        valueParts.Add("(" + string.Join(", ", values) + ")");
                                }
                        }

                        // Tuples are joined with commas, giving one INSERT statement carrying
                        // every row of the batch.
                        sql.Append(string.Join(", ", valueParts));
                        sql.Append(";");

                        using var cmd = _context.Database.GetDbConnection().CreateCommand();
                        cmd.CommandText = sql.ToString();

                        // Parametreleri ekle
                        paramIndex = 0;
                        // This second pass walks items and properties in exactly the same order as
                        // the first, so the regenerated names match the placeholders already in
                        // the SQL; changing either loop's order would bind values to the wrong
                        // columns.
                        foreach (var item in batch)
                        {
                                foreach (var prop in orderedProperties)
                                {
                                        var paramName = $"@p{paramIndex++}";

                                        // Doğrudan prop bilgisini kullanarak value ve DBNull desteği ekleyelim
                                        var param = cmd.CreateParameter();
                                        param.ParameterName = paramName;

                                        // JSONB property kontrolü
                                        var colInfo = columns.FirstOrDefault(c => string.Equals(c.Name, GetColumnName(prop), StringComparison.OrdinalIgnoreCase));
                                        // Reads the current value from the item; read-only
                                        // properties can be sent since only the getter is used.
                                        var value = prop.GetValue(item);

                                        if (colInfo != null && colInfo.IsJsonbColumn)
                                        {
                                                // Strings pass through unchanged and other objects
                                                // are serialized to JSON text.
                                                var jsonValue = ToJsonbValue(value);
                                                // A null value is sent as DBNull so the column
                                                // receives SQL NULL.
                                                param.Value = jsonValue ?? (object)DBNull.Value;

                                                // JSONB için özel parametre tipi
                                                TrySetJsonbParameter(param);
                                        }
                                        else
                                        {
                                                // Non-JSONB values are bound as their CLR value and
                                                // the provider infers the database type; null
                                                // becomes DBNull, as ADO.NET providers expect
                                                // DBNull.Value rather than null for SQL NULL.
                                                param.Value = value ?? (object)DBNull.Value;
                                        }

                                        cmd.Parameters.Add(param);
                                }
                        }

                        // One round trip per batch; an exception from any batch stops the
                        // remaining batches and propagates to the caller.
                        await cmd.ExecuteNonQueryAsync();
                }
        }

        /// <summary>
        /// Same naming rule as GetColumnInfos: a non-empty [Column] name wins, otherwise the
        /// property name; used to match properties with ColumnInfo entries and with reader column
        /// names.
        /// </summary>
        private static string GetColumnName(PropertyInfo prop)
        {
                var attr = prop.GetCustomAttribute<ColumnAttribute>();
                return (attr != null && !string.IsNullOrEmpty(attr.Name)) ? attr.Name : prop.Name;
        }

        /// <summary>
        /// The class name is the table name, so a model type only works if its own name carries the
        /// Dynamic prefix.
        /// </summary>
        private static string GetTableName<T>() => typeof(T).Name;

        /// <summary>
        /// Called before every table-level operation: an empty name raises ArgumentException, and a
        /// name without a case-insensitive Dynamic prefix raises UnauthorizedAccessException, so
        /// DynamicOrders and dynamicorders pass while Orders fails.
        /// </summary>
        private static void ValidateTableName(string tableName)
        {
            if (string.IsNullOrWhiteSpace(tableName))
                throw new ArgumentException("Tablo adı boş olamaz.", nameof(tableName));

            // Güvenlik: Sadece "Dynamic" Prefix'i olan tablolar erişilebilir
            if (!tableName.StartsWith("Dynamic", StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException(
                    $"DynamicRepository sadece 'Dynamic' ile başlayan tablolar için kullanılabilir. " +
                    $"Erişim reddedildi: '{tableName}'. " +
                    $"Güvenlik nedeniyle diğer tablolara erişim kısıtlanmıştır.");
            }
        }

        /// <summary>
        /// Computed once per type and reused by every instance; GetOrAdd may run the factory more
        /// than once under contention, but only one array is kept for the type.
        /// </summary>
        private static PropertyInfo[] GetWritableProperties(Type type)
        {
            return _propertyCache.GetOrAdd(type, t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                                   .Where(p => p.CanWrite)
                                   .ToArray());
        }

        /// <summary>
        /// DbCommand'a parametreleri ekle
        /// </summary>
        private static void AddParameters(DbCommand cmd, Dictionary<string, object?>? parameters)
        {
            // Null or empty dictionaries add nothing, which matches a predicate that produced no
            // WHERE clause.
            if (parameters == null || parameters.Count == 0)
                return;

            foreach (var param in parameters)
            {
                var dbParam = cmd.CreateParameter();
                // Parametre adlarını PostgreSQL standardına uygun @isim formatında ekleyelim
                var paramName = param.Key.StartsWith("@") ? param.Key : "@" + param.Key;
                dbParam.ParameterName = paramName;

                var value = param.Value;
                // A null value is replaced by DBNull.Value, which providers send as SQL NULL.
                if (value == null)
                {
                    dbParam.Value = DBNull.Value;
                }
                else
                {
                    dbParam.Value = value; // Direkt objeyi ata, parametre zaten bunu halletmeli
                }

                cmd.Parameters.Add(dbParam);
            }
        }


        /// <summary>
        /// Tablo var mı kontrol et
        /// </summary>
        private async Task<bool> TableExistsAsync(string tableName)
        {
            // Table names are compared with LOWER on both sides within the public schema, so
            // DynamicFoo and dynamicfoo count as the same table.
            var sql = @"
                SELECT EXISTS (
                    SELECT FROM information_schema.tables 
                    WHERE table_schema = 'public' 
                    AND LOWER(table_name) = LOWER(@tableName)
                );";

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql;

            var param = cmd.CreateParameter();
            param.ParameterName = "@tableName";
            param.Value = tableName;
            cmd.Parameters.Add(param);

            var result = await cmd.ExecuteScalarAsync();
            // EXISTS always yields one boolean row; a null result is treated as false.
            return result != null && (bool)result;
        }

        /// <summary>
        /// Model'den kolon ve tip bilgilerini çıkar
        /// </summary>
        private static List<ColumnInfo> GetColumnInfos<T>()
        {
            // One ColumnInfo per public instance property in the order GetProperties returns them;
            // CREATE TABLE column order and INSERT column order both follow this list.
            var columns = new List<ColumnInfo>();
            var properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (var prop in properties)
            {
                var columnName = prop.Name;
                var columnAttr = prop.GetCustomAttribute<ColumnAttribute>();
                if (columnAttr != null && !string.IsNullOrEmpty(columnAttr.Name))
                {
                    columnName = columnAttr.Name;
                }

                var sqlType = GetSqlType(prop.PropertyType);
                // Nullability comes only from [Required]: an int property without it still gets a
                // nullable column.
                var isNullable = prop.GetCustomAttribute<RequiredAttribute>() == null;
                var hasUniqueId = prop.GetCustomAttribute<UniqueIdAttribute>() != null;
                
                // Index metadata'sını al
                var indexAttr = prop.GetCustomAttribute<IndexAttribute>();
                var hasIndex = indexAttr != null;
                var isIndexUnique = indexAttr?.IsUnique ?? false;
                // With no index name given, column Email on DynamicOrder yields
                // IX_DynamicOrder_Email.
                var indexName = indexAttr?.Name ?? $"IX_{GetTableName<T>()}_{columnName}";
                // Presence of DynamicIdAttribute, not the property name, marks the primary key
                // column.
                var isIdColumn = prop.GetCustomAttribute<DynamicIdAttribute>() != null;
                // Derived from the SQL type string, so any type GetSqlType maps to JSONB is
                // treated as JSON on insert.
                var isJsonbColumn = string.Equals(sqlType, "JSONB", StringComparison.OrdinalIgnoreCase);

                // The id column is forced NOT NULL regardless of [Required].
                columns.Add(new ColumnInfo
                {
                    Name = columnName,
                    SqlType = sqlType,
                    IsNullable = isNullable && !isIdColumn,
                    HasUniqueId = hasUniqueId,
                    HasIndex = hasIndex,
                    IsIndexUnique = isIndexUnique,
                    IndexName = indexName,
                    IsIdColumn = isIdColumn,
                    IsJsonbColumn = isJsonbColumn,
                    PropertyInfo = prop
                });
            }

            return columns;
        }

        /// <summary>
        /// .NET tipini PostgreSQL tipine çevir
        /// </summary>
        private static string GetSqlType(Type type)
        {
            // Nullable<T> is unwrapped first, so int? maps like int.
            var underlyingType = Nullable.GetUnderlyingType(type) ?? type;

            // JSONB kontrolü: Dictionary, List, Array, Complex class gibi tipler JSONB olarak kaydedilmeli
            if (IsJsonbType(underlyingType))
                return "JSONB";

            // The JSONB check above runs first, so collections and class types other than string,
            // byte[] and object never reach this switch; enums, char and any other unlisted type
            // fall through to TEXT.
            return underlyingType switch
            {
                _ when underlyingType == typeof(int) => "INTEGER",
                _ when underlyingType == typeof(long) => "BIGINT",
                _ when underlyingType == typeof(short) => "SMALLINT",
                _ when underlyingType == typeof(byte) => "SMALLINT",
                _ when underlyingType == typeof(bool) => "BOOLEAN",
                _ when underlyingType == typeof(decimal) => "NUMERIC",
                _ when underlyingType == typeof(float) => "REAL",
                _ when underlyingType == typeof(double) => "DOUBLE PRECISION",
                _ when underlyingType == typeof(DateTime) => "TIMESTAMP",
                _ when underlyingType == typeof(DateTimeOffset) => "TIMESTAMP WITH TIME ZONE",
                _ when underlyingType == typeof(TimeSpan) => "INTERVAL",
                _ when underlyingType == typeof(Guid) => "UUID",
                _ when underlyingType == typeof(string) => "TEXT",
                _ when underlyingType == typeof(byte[]) => "BYTEA",
                _ => "TEXT"
            };
        }

        /// <summary>
        /// Decides which property types are stored as JSON text; QueryAsync uses it to deserialize
        /// and GetSqlType to choose the column type.
        /// </summary>
        private static bool IsJsonbType(Type type)
        {
            // string and byte[] are excluded first because both are classes and implement
            // IEnumerable and would otherwise be treated as JSON.
            if (type == typeof(string) || type == typeof(byte[]))
                return false;

            if (typeof(IDictionary).IsAssignableFrom(type))
                return true;

            // Any other enumerable, such as List<int> or int[], is stored as JSON.
            if (typeof(IEnumerable).IsAssignableFrom(type))
                return true;

            // Remaining reference types except object itself are JSON; value types such as
            // structs, enums and DateTime return false.
            if (type.IsClass && type != typeof(object))
                return true;

            return false;
        }

        /// <summary>
        /// Produces JSON text with default System.Text.Json options, matching the options
        /// QueryAsync uses when reading: new List&lt;int&gt;{1,2} becomes [1,2].
        /// </summary>
        private static object? ToJsonbValue(object? value)
        {
            if (value == null)
                return null;

            // A string is assumed to be JSON text already and is passed through unserialized.
            if (value is string s)
                return s;

            return JsonSerializer.Serialize(value);
        }

        /// <summary>
        /// Npgsql providerd'ında DbParameter üzerinde jsonb'yi işaretle (varsa)
        /// </summary>
        private static void TrySetJsonbParameter(DbParameter param)
        {
            // Npgsql: NpgsqlDbType.Jsonb (enum) - runtime'da ilgili enum üzerinden SetValue edeceğiz
            var dbTypeProp = param.GetType().GetProperty("DataTypeName");
            // Where the parameter type exposes a writable DataTypeName, setting it to jsonb makes
            // the JSON text go out typed as jsonb instead of text.
            if (dbTypeProp != null && dbTypeProp.CanWrite)
            {
                dbTypeProp.SetValue(param, "jsonb");
            }

            // NpgsqlDbType enum'u runtime'da isimle bulunmaya çalışılır
            var npgDbTypeProp = param.GetType().GetProperty("NpgsqlDbType");
            // The provider's type enum is found by reflection, so there is no compile-time
            // reference to provider-specific types; for providers lacking both properties the
            // parameter stays untyped.
            if (npgDbTypeProp != null && npgDbTypeProp.CanWrite)
            {
                var enumType = npgDbTypeProp.PropertyType;
                if (enumType.IsEnum)
                {
                    try
                    {
                        // Enum.Parse throws when the enum has no member named Jsonb; the catch
                        // below keeps whatever DataTypeName already set.
                        var jsonbEnum = Enum.Parse(enumType, "Jsonb", ignoreCase: true);
                        npgDbTypeProp.SetValue(param, jsonbEnum);
                    }
                    catch
                    {
                        // enum parse edilemezse DataTypeName ile devam
                    }
                }
            }
        }

        /// <summary>
        /// Nullable tip mi kontrol et
        /// </summary>
        private static bool IsNullableType(Type type)
        {
            return Nullable.GetUnderlyingType(type) != null || !type.IsValueType ||
                   (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        /// <summary>
        /// Tablo oluştur (primary key ve unique constraint'ler dahil)
        /// </summary>
        private async Task CreateTableAsync<T>(string tableName)
        {
            // Builds one CREATE TABLE holding column definitions followed by unique constraints,
            // then creates indexes in separate statements; the caller must already hold the
            // connection open.
            var columns = GetColumnInfos<T>();
            // UNLOGGED tables skip the write-ahead log: writes are faster, but PostgreSQL empties
            // them after a crash and does not replicate them; IF NOT EXISTS makes a concurrent
            // creation a no-op.
            var sql = new StringBuilder($"CREATE UNLOGGED TABLE IF NOT EXISTS \"{tableName}\" (");

            var columnDefs = new List<string>();
            var uniqueConstraints = new List<string>();
            var indexDefs = new List<string>();

            foreach (var col in columns)
            {
                var columnDef = string.Empty;
                
                // Id kolonu SERIAL PRIMARY KEY olarak oluşturulur
                if (col.IsIdColumn)
                {
                    // long and long? ids become BIGSERIAL (64-bit sequence); every other id type
                    // gets SERIAL (32-bit).
                    if (col.PropertyInfo.PropertyType == typeof(long) || 
                        Nullable.GetUnderlyingType(col.PropertyInfo.PropertyType) == typeof(long))
                    {
                        columnDef = $"\"{col.Name}\" BIGSERIAL PRIMARY KEY";
                    }
                    else
                    {
                        columnDef = $"\"{col.Name}\" SERIAL PRIMARY KEY";
                    }
                }
                else
                {
                    // Only non-id columns reach here, and NOT NULL is added only when IsNullable
                    // is false.
                    var nullable = col.IsNullable ? "" : " NOT NULL";
                    columnDef = $"\"{col.Name}\" {col.SqlType}{nullable}";
                }

                columnDefs.Add(columnDef);

                // The constraint name UQ_{table}_{column} is the same name SyncTableColumnsAsync
                // checks for and drops later.
                if (col.HasUniqueId && !col.IsIdColumn)
                {
                    // Id kolonu zaten PRIMARY KEY olduğu için unique constraint eklemeye gerek yok
                    uniqueConstraints.Add($"CONSTRAINT \"UQ_{tableName}_{col.Name}\" UNIQUE (\"{col.Name}\")");
                }
            }

            sql.Append(string.Join(", ", columnDefs));

            // Constraints follow the column list in the same parenthesis, separated by one comma.
            if (uniqueConstraints.Any())
            {
                sql.Append(", ");
                sql.Append(string.Join(", ", uniqueConstraints));
            }

            sql.Append(");");

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql.ToString();
            await cmd.ExecuteNonQueryAsync();
            
            // Tablo oluşturulduktan sonra index'leri oluştur
            foreach (var col in columns.Where(c => c.HasIndex))
            {
                var uniqueKeyword = col.IsIndexUnique ? "UNIQUE " : "";
                // Index names are schema-wide, so IF NOT EXISTS makes this a no-op when any
                // relation of that name already exists, even if it is an index on another column.
                var indexSql = $"CREATE {uniqueKeyword}INDEX IF NOT EXISTS \"{col.IndexName}\" ON \"{tableName}\" (\"{col.Name}\");";
                
                using var indexCmd = _context.Database.GetDbConnection().CreateCommand();
                indexCmd.CommandText = indexSql;
                await indexCmd.ExecuteNonQueryAsync();
            }
        }

        /// <summary>
        /// Compares model columns with information_schema by case-insensitive name: missing ones
        /// are added with their unique constraint and index, present ones only have their index
        /// reconciled, and columns the model no longer names are dropped; the type and nullability
        /// of existing columns are never altered here.
        /// </summary>
        private async Task SyncTableColumnsAsync<T>(string tableName)
        {
            var expectedColumns = GetColumnInfos<T>();
            var existingColumns = await GetExistingColumnsAsync(tableName);

            foreach (var expectedCol in expectedColumns)
            {
                var existingCol = existingColumns.FirstOrDefault(c => 
                    string.Equals(c, expectedCol.Name, StringComparison.OrdinalIgnoreCase));

                if (existingCol == null)
                {
                    // Yeni kolon ekle
                    var nullable = expectedCol.IsNullable ? "" : " NOT NULL";
                    // Uses the same SqlType and NOT NULL rule as the non-id branch of
                    // CreateTableAsync.
                    var sql = $"ALTER TABLE \"{tableName}\" ADD COLUMN \"{expectedCol.Name}\" {expectedCol.SqlType}{nullable};";

                    using var cmd = _context.Database.GetDbConnection().CreateCommand();
                    cmd.CommandText = sql;
                    await cmd.ExecuteNonQueryAsync();

                    // Eğer unique ise, constraint ekle
                    if (expectedCol.HasUniqueId)
                    {
                        var constraintName = $"UQ_{tableName}_{expectedCol.Name}";
                        // Checked case-insensitively first, so running the sync again doesn't try
                        // to add the constraint twice.
                        var exists = await ConstraintExistsAsync(tableName, constraintName);
                        
                        if (!exists)
                        {
                            var uniqueSql = $"ALTER TABLE \"{tableName}\" ADD CONSTRAINT \"{constraintName}\" UNIQUE (\"{expectedCol.Name}\");";
                            using var uniqueCmd = _context.Database.GetDbConnection().CreateCommand();
                            uniqueCmd.CommandText = uniqueSql;
                            await uniqueCmd.ExecuteNonQueryAsync();
                        }
                    }

                    // Eğer indexed ise, index ekle/düzenle
                    if (expectedCol.HasIndex)
                    {
                        // The new column gets its index through the same path used for existing
                        // columns.
                        await SyncIndexAsync(tableName, expectedCol.Name, expectedCol.IndexName, expectedCol.IsIndexUnique);
                    }
                }
                else
                {
                    // Mevcut kolon - index metadata'sını kontrol et
                    if (expectedCol.HasIndex)
                    {
                        // Columns without an index attribute keep whatever indexes they have; only
                        // attributed columns are reconciled.
                        await SyncIndexAsync(tableName, expectedCol.Name, expectedCol.IndexName, expectedCol.IsIndexUnique);
                    }
                }
            }
            
            // Model'den kaldırılan kolonları tespit et ve sil
            var columnsToRemove = existingColumns
                .Where(existingCol => 
                    !expectedColumns.Any(expectedCol => 
                        string.Equals(expectedCol.Name, existingCol, StringComparison.OrdinalIgnoreCase)))
                .ToList();
                
            // Every table column the model does not name is dropped together with its data, such
            // as one left behind by a removed or renamed property that had no migration entry.
            foreach (var columnToRemove in columnsToRemove)
            {
                // Each column is handled in its own try, so a failing drop only skips that column
                // and the exception is swallowed.
                try
                {
                    // Unique constraint varsa önce sil
                    var constraintName = $"UQ_{tableName}_{columnToRemove}";
                    // The unique constraint and the column's indexes are removed by name before
                    // the column itself.
                    if (await ConstraintExistsAsync(tableName, constraintName))
                    {
                        var dropConstraintSql = $"ALTER TABLE \"{tableName}\" DROP CONSTRAINT IF EXISTS \"{constraintName}\";";
                        using var dropConstraintCmd = _context.Database.GetDbConnection().CreateCommand();
                        dropConstraintCmd.CommandText = dropConstraintSql;
                        await dropConstraintCmd.ExecuteNonQueryAsync();
                    }

                    // Eğer index varsa önce sil
                    var indexesOnColumn = await GetExistingIndexesAsync(tableName, columnToRemove);
                    foreach (var index in indexesOnColumn)
                    {
                        var dropIndexSql = $"DROP INDEX IF EXISTS \"{index.IndexName}\";";
                        using var dropIndexCmd = _context.Database.GetDbConnection().CreateCommand();
                        dropIndexCmd.CommandText = dropIndexSql;
                        await dropIndexCmd.ExecuteNonQueryAsync();
                    }
                    
                    // Kolonu sil
                    var dropColumnSql = $"ALTER TABLE \"{tableName}\" DROP COLUMN IF EXISTS \"{columnToRemove}\";";
                    using var dropColumnCmd = _context.Database.GetDbConnection().CreateCommand();
                    dropColumnCmd.CommandText = dropColumnSql;
                    // IF EXISTS lets the drop pass quietly if the column is already gone.
                    await dropColumnCmd.ExecuteNonQueryAsync();
                }
                catch
                {
                    // Kolon silinemediyse (örn: foreign key constraint) sessizce devam et
                    // Production'da bu duruma dikkat edilmeli
                }
            }
        }

        /// <summary>
        /// Index'i model'deki metadata'ya göre senkronize et
        /// Model'deki isme sahip olmayan eski index'leri siler, yenisini oluşturur
        /// </summary>
        private async Task SyncIndexAsync(string tableName, string columnName, string expectedIndexName, bool isUnique)
        {
            // Mevcut index'leri al
            var existingIndexes = await GetExistingIndexesAsync(tableName, columnName);
            
            // Beklenen index var mı kontrol et
            var expectedIndexExists = existingIndexes.Any(idx => 
                string.Equals(idx.IndexName, expectedIndexName, StringComparison.OrdinalIgnoreCase));
                
            // Eğer model'deki isimde index yoksa -> Eski index'leri sil, yenisini oluştur
            if (!expectedIndexExists)
            {
                // Eski farklı isimli index'leri sil
                foreach (var existingIndex in existingIndexes)
                {
                    // Each drop is attempted on its own and errors are swallowed; an index that
                    // backs a constraint, such as a primary key, cannot be removed with DROP INDEX
                    // and stays in place.
                    try
                    {
                        var dropSql = $"DROP INDEX IF EXISTS \"{existingIndex.IndexName}\";";
                        using var dropCmd = _context.Database.GetDbConnection().CreateCommand();
                        dropCmd.CommandText = dropSql;
                        await dropCmd.ExecuteNonQueryAsync();
                    }
                    catch
                    {
                        // Index silinemediyse sessizce devam et
                    }
                }
                
                // Yeni index'i oluştur
                var uniqueKeyword = isUnique ? "UNIQUE " : "";
                // Runs only when no index with the expected name exists on the column; when one
                // does, nothing is dropped or created, so changing only IsUnique for the same
                // index name leaves the existing index unchanged.
                var createSql = $"CREATE {uniqueKeyword}INDEX IF NOT EXISTS \"{expectedIndexName}\" ON \"{tableName}\" (\"{columnName}\");";
                using var createCmd = _context.Database.GetDbConnection().CreateCommand();
                createCmd.CommandText = createSql;
                await createCmd.ExecuteNonQueryAsync();
            }
        }

        /// <summary>
        /// Bir kolondaki mevcut index'leri al
        /// </summary>
        private async Task<List<IndexInfo>> GetExistingIndexesAsync(string tableName, string columnName)
        {
            // Tablo ve kolon üzerindeki index'leri al
            var sql = @"
                SELECT DISTINCT
                    i.relname AS index_name,
                    a.attname AS column_name
                FROM pg_class t
                JOIN pg_index ix ON t.oid = ix.indrelid
                JOIN pg_class i ON i.oid = ix.indexrelid
                JOIN pg_attribute a ON a.attrelid = t.oid AND a.attnum = ANY(ix.indkey)
                WHERE t.relkind = 'r'
                AND t.relname = @tableName
                AND LOWER(a.attname) = LOWER(@columnName)
                AND t.relnamespace = (SELECT oid FROM pg_namespace WHERE nspname = 'public');";

            // Rows come from pg_index joined to the table's attributes through indkey, so an index
            // is listed when the column is any of its key columns; the table name is matched
            // exactly and the column name case-insensitively.
            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql;
            
            var tableParam = cmd.CreateParameter();
            tableParam.ParameterName = "@tableName";
            tableParam.Value = tableName;
            cmd.Parameters.Add(tableParam);
            
            var columnParam = cmd.CreateParameter();
            columnParam.ParameterName = "@columnName";
            columnParam.Value = columnName;
            cmd.Parameters.Add(columnParam);

            var indexes = new List<IndexInfo>();
            // The reader stays open until the method returns, after which callers can issue
            // further commands on the connection.
            using var reader = await cmd.ExecuteReaderAsync();
            
            while (await reader.ReadAsync())
            {
                // Multi-column indexes appear once per matching column; DISTINCT removes duplicate
                // pairs.
                indexes.Add(new IndexInfo
                {
                    IndexName = reader.GetString(0),
                    ColumnName = reader.GetString(1)
                });
            }
            
            return indexes;
        }

        /// <summary>
        /// Constraint var mı kontrol et
        /// </summary>
        private async Task<bool> ConstraintExistsAsync(string tableName, string constraintName)
        {
            // Both table and constraint names are compared with LOWER within the public schema, so
            // UQ_DynamicFoo_Name and uq_dynamicfoo_name count as the same constraint.
            var sql = @"
                SELECT EXISTS (
                    SELECT FROM information_schema.table_constraints 
                    WHERE table_schema = 'public' 
                    AND LOWER(table_name) = LOWER(@tableName)
                    AND LOWER(constraint_name) = LOWER(@constraintName)
                );";

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql;
            
            var tableParam = cmd.CreateParameter();
            tableParam.ParameterName = "@tableName";
            tableParam.Value = tableName;
            cmd.Parameters.Add(tableParam);
            
            var constraintParam = cmd.CreateParameter();
            constraintParam.ParameterName = "@constraintName";
            constraintParam.Value = constraintName;
            cmd.Parameters.Add(constraintParam);

            var result = await cmd.ExecuteScalarAsync();
            // EXISTS always yields one boolean row; a null result is treated as false.
            return result != null && (bool)result;
        }

        /// <summary>
        /// Mevcut kolonları al
        /// </summary>
        private async Task<List<string>> GetExistingColumnsAsync(string tableName)
        {
            // Returns column names as stored and in no guaranteed order; a missing table gives an
            // empty list, and callers only ever compare names case-insensitively.
            var sql = @"
                SELECT column_name 
                FROM information_schema.columns 
                WHERE table_schema = 'public' 
                AND LOWER(table_name) = LOWER(@tableName);";

            using var cmd = _context.Database.GetDbConnection().CreateCommand();
            cmd.CommandText = sql;

            var param = cmd.CreateParameter();
            param.ParameterName = "@tableName";
            param.Value = tableName;
            cmd.Parameters.Add(param);

            var columns = new List<string>();
            using var reader = await cmd.ExecuteReaderAsync();
            
            while (await reader.ReadAsync())
            {
                columns.Add(reader.GetString(0));
            }

            return columns;
        }

        /// <summary>
        /// Row from GetExistingIndexesAsync; callers read only IndexName.
        /// </summary>
        private class IndexInfo
        {
            public string IndexName { get; set; } = null!;
            public string ColumnName { get; set; } = null!;
        }
    }
}
