/*
 * Enumerates the styles an action button can take; Custom is zero, so it is the default value.
 */
namespace SelnoVel.Stars
{
  public enum ActionButtonStyle
  {
    Custom = 0,
    Search = 1,
    Modify = 2,
    New = 3,
    QuickPrint = 4,
    PDF = 5,
    Excel = 6,
    Word = 7,
    Refresh = 8,
    Go = 9,
    ViewModify = 10,
    Save = 11,
    Cancel = 12,
    Add = 13,
    Delete = 14,
    View = 15,
    SendMail = 16
  }
}
