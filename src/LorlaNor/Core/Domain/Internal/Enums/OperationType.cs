namespace LorlaNor.Core.Domain.Internal.Enums
{
    /// <summary>
    /// What a CheckListLog row records. Stored by CheckListContextBase as the member name.
    /// </summary>
    public enum OperationType : byte
    {
        Insert = 1,
        Update = 2,
        Delete = 3
    }
}
