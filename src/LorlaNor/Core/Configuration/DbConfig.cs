namespace LorlaNor.Core.Configuration
{
    /// <summary>
    /// Connection strings of the three databases, read from the "DbConfig" section of appsettings.
    /// </summary>
    public class DbConfig
    {
        public string ConnectionStringInternal { get; set; } = null!;
        public string ConnectionStringLog { get; set; } = null!;
        public string ConnectionStringChecklist { get; set; } = null!;
    }
}
