/*
 * Plain data holder for one user's number, name parts, initials and email, with no behaviour of
 * its own.
 */
namespace SelnoVel.Stars.CometUI.Users.Models
{
    
    public class UserModel
    {
        public int USER_NO { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Initials { get; set; }
        public string Email { get; set; }
    }
}
