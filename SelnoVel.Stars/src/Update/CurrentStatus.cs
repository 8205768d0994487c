/*
 * Names the stages and outcomes of a run, from NotStarted (0) to SuccessRebootRequired (6).
 */
using System.Security;
using SelnoVel.Stars.Win32API;

namespace SelnoVel.Stars.Update
{
    public enum CurrentStatus
    {
        NotStarted = 0, Starting = 1, InProgress = 2, Success = 3, UserCanceled = 4, Error = 5, SuccessRebootRequired = 6
    }
}
