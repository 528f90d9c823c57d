namespace LorlaNor.Data
{
    /// <summary>
    /// Changes that SyncTableSchemaAsync applies to an existing dynamic table before it syncs the
    /// columns; each is skipped once done.
    /// </summary>
    public class DynamicSchemaMigration
    {
        /// <summary>Old column name to new.</summary>
        public Dictionary<string, string> ColumnRenames { get; set; } = new();

        /// <summary>Applied only where UsingSql is set.</summary>
        public List<DynamicColumnTypeChange> ColumnTypeChanges { get; set; } = new();

        /// <summary>Old index name to new.</summary>
        public Dictionary<string, string> IndexRenames { get; set; } = new();
    }

    public class DynamicColumnTypeChange
    {
        public string ColumnName { get; set; } = null!;
        public string NewSqlType { get; set; } = null!;

        /// <summary>The USING expression that converts the old values, e.g. "\"Age\"::integer".</summary>
        public string? UsingSql { get; set; }
    }
}
