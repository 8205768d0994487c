/*
 * Holds a database server, database name, user number and session GUID that are set once in the
 * constructor; private setters leave them read-only to other code.
 */
using System;

namespace SelnoVel.Stars
{
    public class UserSessionInfo : IUserSessionInfo
    {
        public string DatabaseServer { get; private set; }
        public string DatabaseName { get; private set; }
        public int UserNo { get; private set; }
        public Guid SessionGuid { get; private set; }

        public UserSessionInfo(string databaseServer, string databaseName, int userNo, Guid sessionGuid)
        {
            DatabaseServer = databaseServer;
            DatabaseName = databaseName;
            UserNo = userNo;
            SessionGuid = sessionGuid;
        }
    }
}
