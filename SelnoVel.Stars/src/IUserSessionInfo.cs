/*
 * Read-only database server and name, user number and session Guid.
 */
using System;

namespace SelnoVel.Stars
{
    public interface IUserSessionInfo
    {
        string DatabaseServer { get; }
        string DatabaseName { get; }
        int UserNo { get; }
        Guid SessionGuid { get; }
    }
}
