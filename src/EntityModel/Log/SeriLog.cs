namespace EntityModel.Log
{
    /// <summary>
    /// One log event (table SeriLogs).
    /// </summary>
    public class SeriLog
    {
        public int SeriLogID { get; set; }
        public string? Level { get; set; }
        public string? Message { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
