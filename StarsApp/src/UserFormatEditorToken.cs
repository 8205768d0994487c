/*
 * Pairs the name shown in the editor's insert menu with the text pasted into the format code when
 * that entry is picked.
 */
namespace SelnoVel.Stars
{
    public class UserFormatEditorToken
    {
        public string FriendlyName { get; set; }
        public string Token { get; set; }

        public UserFormatEditorToken() { }

        public UserFormatEditorToken(string friendlyName, string token)
        {
            FriendlyName = friendlyName;
            Token = token;
        }
    }
}
