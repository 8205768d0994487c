/*
 * Connects QuickBooks synchronization to the host. It keeps the configuration, data provider, sync
 * log and permission provider it receives. On Bootstrap it hands them, with the session details,
 * to a new UxController that sets up the user interface.
 */
using System;
using SelnoVel.Stars.Synchronization.Quickbooks.Ux;

namespace SelnoVel.Stars.Synchronization.Quickbooks
{
    public class QuickbooksSynchronizationProvider : SynchronizationProvider
    {
        private readonly IConfiguration _configuration;
        private readonly IQbDataProvider _qbDataProvider;
        private readonly ISyncLog _syncLog;
        private readonly IQuickbooksPermissionProvider _quickbooksPermissionProvider;

        public QuickbooksSynchronizationProvider(IConfiguration configuration, IQbDataProvider qbDataProvider, ISyncLog syncLog, IQuickbooksPermissionProvider quickbooksPermissionProvider)
        {
            _configuration = configuration;
            _qbDataProvider = qbDataProvider;
            _syncLog = syncLog;
            _quickbooksPermissionProvider = quickbooksPermissionProvider;
        }

        /// <summary>
        /// Each call builds a fresh controller and keeps no reference to it. The func argument is
        /// passed through unchanged.
        /// </summary>
        public override void Bootstrap(IExtensibleUx extensibleUx, IUserSessionInfo userSessionInfo, Func<bool> func)
        {
            UxController uxController = new UxController(extensibleUx, _configuration, _qbDataProvider, _syncLog, _quickbooksPermissionProvider, userSessionInfo, func);
            uxController.InitializeUx();
        }
    }
}
