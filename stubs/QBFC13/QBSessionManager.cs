// Stands in for QBFC13's QBSessionManager COM class: opens and closes a session on an in-memory
// company file (QbCompanyFile) and sends it the request sets built through CreateMsgSetRequest.
using System;

namespace QBFC13Lib
{
    /// <summary>
    /// Opens a session on an in-memory company file rather than a running QuickBooks; BeginSession
    /// needs OpenConnection2 first, and the session's QBXML versions are a fixed list.
    /// </summary>
    public class QBSessionManager
    {
        private bool _connectionOpen;
        private QbCompanyFile _company;

        public string[] QBXMLVersionsForSession
        {
            get { return new[] { "12.0", "13.0" }; }
        }

        public void OpenConnection2(string appId, string appName, ENConnectionType connectionType)
        {
            _connectionOpen = true;
        }

        public void BeginSession(string companyFileName, ENOpenMode openMode)
        {
            if (!_connectionOpen) throw new InvalidOperationException("OpenConnection2 must be called before BeginSession.");
            _company = QbCompanyFile.Open(companyFileName);
        }

        public IMsgSetRequest CreateMsgSetRequest(string country, short qbXmlMajorVersion, short qbXmlMinorVersion)
        {
            return QbObject.Create<IMsgSetRequest>();
        }

        public IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            if (_company == null) throw new InvalidOperationException("No session has begun.");
            return _company.DoRequests(request);
        }

        public void EndSession()
        {
            _company = null;
        }

        public void CloseConnection()
        {
            _connectionOpen = false;
        }
    }
}
