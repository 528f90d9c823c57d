namespace LorlaNor.Core.Configuration
{
    /// <summary>
    /// The user of the current request. This program has no sign-in, so a request is anonymous and
    /// the repositories stamp CreateUserID and UpdateUserID with null.
    /// </summary>
    public class CurrentUser
    {
        public bool IsAuthenticated => Id != null;
        public int? Id { get; set; }
    }
}
