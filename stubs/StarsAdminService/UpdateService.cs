// Stands in for the vendor's StarsAdminService (WCF, basic HTTP binding): the update query and
// update download endpoints the program's UpdateHelper calls, at
// http://127.0.0.1:PORT/StarsAdminService.svc/{UpdateQuery,UpdateDownload}. Updates come from a
// folder: FOLDER/<channel>/<version>/ holding one installer file each; FOLDER/channels.txt may map
// "server database channel" per line (no line: no channel, and the program uses Release).
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SelnoVel.Stars.StarsAdminService;

namespace Stars.Stubs.StarsAdminService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public sealed class UpdateService : IStarsUpdateQuery, IStarsUpdateDownload
    {
        private readonly string folder;

        public UpdateService(string folder) { this.folder = folder; }

        public static ServiceHost Open(int port, string folder)
        {
            var host = new ServiceHost(new UpdateService(folder), new Uri($"http://127.0.0.1:{port}/StarsAdminService.svc"));
            host.AddServiceEndpoint(typeof(IStarsUpdateQuery), new BasicHttpBinding(), "UpdateQuery");
            host.AddServiceEndpoint(typeof(IStarsUpdateDownload), new BasicHttpBinding
            {
                MaxReceivedMessageSize = 2147483648, TransferMode = TransferMode.StreamedResponse, MessageEncoding = WSMessageEncoding.Mtom
            }, "UpdateDownload");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: StarsAdminServiceStandIn.exe PORT UPDATES-FOLDER");
                return;
            }
            var host = Open(int.Parse(args[0]), args[1]);
            Console.WriteLine($"StarsAdminService stand-in on http://127.0.0.1:{args[0]}/StarsAdminService.svc (Enter stops it)");
            Console.ReadLine();
            host.Close();
        }

        public UpdateChannel? QueryUpdateChannel(string server, string database)
        {
            var map = Path.Combine(folder, "channels.txt");
            var line = File.Exists(map)
                ? File.ReadAllLines(map).Select(l => l.Split(' ')).FirstOrDefault(p => p.Length == 3 && p[0] == server && p[1] == database)
                : null;
            return line == null ? (UpdateChannel?)null : (UpdateChannel)Enum.Parse(typeof(UpdateChannel), line[2]);
        }

        public StarsVersionInfo QueryLatestVersion(UpdateChannel channel, Version currentDatabaseVersion, string server, string database)
        {
            var channelFolder = new DirectoryInfo(Path.Combine(folder, channel.ToString()));
            var latest = channelFolder.Exists
                ? channelFolder.GetDirectories().Select(d => Version.TryParse(d.Name, out var v) ? v : null).Where(v => v != null).Max()
                : null;
            return latest == null ? null : new StarsVersionInfo { Version = latest };
        }

        public StreamMessage DownloadUpdate2(UpdateChannelAndVersion1 request)
        {
            var file = Installer(request.UpdateChannelAndVersion.Channel, request.UpdateChannelAndVersion.Version);
            return new StreamMessage { Length = file.Length, Stream = file.OpenRead() };
        }

        public Stream DownloadUpdate(UpdateChannel channel, Version version)
        {
            return Installer(channel, version).OpenRead();
        }

        private FileInfo Installer(UpdateChannel channel, Version version)
        {
            var versionFolder = new DirectoryInfo(Path.Combine(folder, channel.ToString(), version.ToString()));
            var file = versionFolder.Exists ? versionFolder.GetFiles().FirstOrDefault() : null;
            if (file == null)
                throw new FaultException($"No {channel} update {version}.");
            return file;
        }
    }
}
