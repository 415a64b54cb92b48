namespace privaro.Models
{
    /// <summary>
    /// This class is provides User information.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// This property stores User TID
        /// </summary>
        public string UserTID;
        /// <summary>
        /// This property stores User EmailID
        /// </summary>
        public string UserEmailID;
        /// <summary>
        /// This constructor is used to set UserInfo.
        /// </summary>
        /// <param name="tid"><see cref="string"/> variable containing User TID</param>
        /// <param name="emailId"><see cref="string"/> variable containing User emailID</param>
        public UserInfo(string tid, string emailId)
        {
            // Both values are stored as given; nothing is checked.
            UserTID = tid;
            UserEmailID = emailId;
        }
    }
}
