/*
 * Plain holder for a user's ID, name, phone, email, user type and the adjuster and carpool flags.
 */
using System;

namespace QuaraNor
{
    public class User
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public UserType Type { get; set; }
        public bool IsAdjuster { get; set; }
        public bool CarpoolEnabled { get; set; }
    }
}
