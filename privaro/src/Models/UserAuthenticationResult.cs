namespace privaro.Models
{
    /// <summary>
    /// This is the base class for User authentication completion result. 
    /// </summary>
    public class UserAuthenticationResult
    {
        /// <summary>
        /// This indicates the status of authentication True/False
        /// </summary>
        public bool IsSuccess { get; set;}
        /// <summary>
        /// This indicates the reason of authentication failure
        /// </summary>
        public string Message { get; set;}
        /// <summary>
        /// This indicates whether authentication has been cancelled
        /// </summary>
        public bool IsCancelled { get; set; }
    }
}
