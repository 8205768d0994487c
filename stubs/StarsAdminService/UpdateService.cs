// Stands in for the vendor's StarsAdminService (WCF, basic HTTP binding): the update query and
// update download endpoints the program's UpdateHelper calls, at
// http://127.0.0.1:PORT/StarsAdminService.svc/{UpdateQuery,UpdateDownload}. Updates come from a
// folder: FOLDER/<channel>/<version>/ holding one installer file each; FOLDER/channels.txt may map
// "server database channel" per line (no line: no channel, and the program uses Release).
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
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
            var download = new CustomBinding(new BasicHttpBinding
            {
                MaxReceivedMessageSize = 2147483648, TransferMode = TransferMode.StreamedResponse, MessageEncoding = WSMessageEncoding.Mtom
            });
            var mtom = download.Elements.Find<MtomMessageEncodingBindingElement>();
            download.Elements[download.Elements.IndexOf(mtom)] = new MtomFromBody(mtom);
            host.AddServiceEndpoint(typeof(IStarsUpdateDownload), download, "UpdateDownload");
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

        // Mono's MTOM client puts the MIME headers in the body and sends an HTTP Content-Type without a
        // boundary, which Mono's MTOM reader refuses on the listener's thread (ending the process), and the
        // client refuses the same from the service: the request is read with the headers from its body, and
        // the answer goes out with its boundary in the HTTP Content-Type and no MIME headers in the body.
        private sealed class MtomFromBody : MessageEncodingBindingElement
        {
            private readonly MtomMessageEncodingBindingElement mtom;
            public MtomFromBody(MtomMessageEncodingBindingElement mtom) { this.mtom = mtom; }
            public override MessageVersion MessageVersion { get => mtom.MessageVersion; set => mtom.MessageVersion = value; }
            public override MessageEncoderFactory CreateMessageEncoderFactory() => new Factory(mtom.CreateMessageEncoderFactory());
            public override BindingElement Clone() => new MtomFromBody(mtom);

            private sealed class Factory : MessageEncoderFactory
            {
                private readonly MessageEncoderFactory mtom;
                public Factory(MessageEncoderFactory mtom) { this.mtom = mtom; }
                public override MessageEncoder Encoder => new Encoder(mtom.Encoder);
                public override MessageVersion MessageVersion => mtom.MessageVersion;
            }

            private sealed class Encoder : MessageEncoder
            {
                private const string Boundary = "StarsAdminServiceStandIn-part";
                private readonly MessageEncoder mtom;
                public Encoder(MessageEncoder mtom) { this.mtom = mtom; }
                public override string ContentType => "multipart/related; type=\"application/xop+xml\"; boundary=\"" + Boundary + "\"; start=\"<body>\"; start-info=\"text/xml\"";
                public override string MediaType => mtom.MediaType;
                public override MessageVersion MessageVersion => mtom.MessageVersion;
                public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType) => mtom.ReadMessage(buffer, bufferManager, null);
                public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType) => mtom.ReadMessage(stream, maxSizeOfHeaders, null);
                public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset) => mtom.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
                public override void WriteMessage(Message message, Stream stream)
                {
                    using (var writer = XmlDictionaryWriter.CreateMtomWriter(stream, System.Text.Encoding.UTF8, int.MaxValue, "text/xml", Boundary, "body", false, false))
                        message.WriteMessage(writer);
                }
            }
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
