/*
 * Writes a fresh JSON data file, starts the StarsServices host on it at a free loopback port, and
 * exposes that address to the tests. Dispose stops the host and deletes the file. The JSON is
 * written with single quotes so it reads easily inside a verbatim string; they are swapped for
 * double quotes before the file is saved.
 */
using System;
using System.IO;
using Stars.Tests;
using StarsServices;

namespace CometUI.Tests
{
    /// <summary>Starts the StarsServices stand-in on a free 127.0.0.1 port over a fresh data file.</summary>
    public sealed class StarsServicesFixture : IDisposable
    {
        /// <summary>
        /// Path.GetTempFileName creates an empty file, which the constructor then overwrites with
        /// the JSON.
        /// </summary>
        public readonly string DataFile = Path.GetTempFileName();
        public readonly Uri BaseAddress;
        private readonly StarsServicesHost _host;

        public StarsServicesFixture()
        {
            // Only the west tenant carries key and storage fields. Ann is granted west and east
            // but not north, and only the first notification has an action.
            File.WriteAllText(DataFile, @"{
  'defaultPassword': 'Changeme2@',
  'tenants': [
    { 'id': 'west', 'name': 'West College', 'databaseServer': 'db-west', 'databaseName': 'StarsWest', 'databaseKey': 'a2V5', 'storageServer': 'st-west', 'storageKey': 'c3Q=' },
    { 'id': 'east', 'name': 'East College', 'databaseServer': 'db-east', 'databaseName': 'StarsEast' },
    { 'id': 'north', 'name': 'North College', 'databaseServer': 'db-north', 'databaseName': 'StarsNorth' }
  ],
  'users': [ { 'email': 'ann@college.example', 'password': 'pw1', 'tenants': [ 'west', 'east' ] } ],
  'notifications': [
    { 'title': 'Release notes', 'body': 'New reports.', 'actionName': 'Read more', 'actionUrl': 'https://www.vendor.example/notes' },
    { 'title': 'Maintenance', 'body': 'Sunday night.' }
  ],
  'dataExports': []
}".Replace('\'', '"'));
            int port = Ports.Free();
            _host = new StarsServicesHost(DataFile);
            _host.Start(port);
            // BaseAddress is built from the same port the host was started on.
            BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
        }

        public void Dispose()
        {
            // The host is stopped before its data file is removed.
            _host.Stop();
            File.Delete(DataFile);
        }
    }
}
