/*
 * Finds, downloads and launches application updates through the admin service's WCF query and
 * download endpoints. GetUpdateVersionInfo returns the newest version on this database's update
 * channel only when it is newer than the running build. TryGetUpdateDownloadStream streams a given
 * version, and ExecuteUpdate starts the installer at a path. Each service call is retried up to
 * NUM_RETRIES times on endpoint, fault, communication or timeout errors, while any other exception
 * ends at once. Channel and version queries happen only when UsingAzure is set; otherwise the
 * channel is Release.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelnoVel.Stars.StarsAdminService;

namespace SelnoVel.Stars
{
	internal static class UpdateHelper
	{
		/// <summary>
		/// Attempts per service call; the loops count down from 5 to 1.
		/// </summary>
		private const int NUM_RETRIES = 5;

		// The service's address: the appSettings key StarsAdminServiceAddress, else the vendor's.
		private static readonly string ServiceAddress =
			System.Configuration.ConfigurationManager.AppSettings["StarsAdminServiceAddress"] ?? "http://203.0.113.10/StarsAdminService.svc";

		private static readonly System.ServiceModel.Channels.Binding QueryBinding = new BasicHttpBinding();

		private static readonly EndpointAddress QueryEndpointAddress =
			new EndpointAddress(ServiceAddress + "/UpdateQuery");

		/// <summary>
		/// Downloads use an MTOM-encoded streamed response with a one-day receive timeout and a
		/// 2147483648-byte (2 GiB) limit, so large installers are streamed rather than buffered
		/// whole.
		/// </summary>
		private static readonly System.ServiceModel.Channels.Binding DownloadBinding = new BasicHttpBinding
		{
			ReceiveTimeout = TimeSpan.FromDays(1),
			MaxReceivedMessageSize = 2147483648,
			TransferMode = TransferMode.StreamedResponse,
			MessageEncoding = WSMessageEncoding.Mtom
		};

		private static readonly EndpointAddress DownloadEndpointAddress =
			new EndpointAddress(ServiceAddress + "/UpdateDownload");

		/// <summary>
		/// Captures the server prefix of a "name.database.windows.net" host, with an optional
		/// ",1433"; e.g. "abc.database.windows.net,1433" gives "abc".
		/// </summary>
		private static readonly Regex serverRegex = new Regex(@"^(.*?)\.database\.windows\.net(?:,1433)?$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

		private static string GetAzureServerName()
		{
			return Stars.Properties.Settings.Default.DBServer;
		}

		private static UpdateChannel GetUpdateChannel()
		{
			if (Stars.Properties.Settings.Default.UsingAzure)
			{
				var serverName = GetAzureServerName();
				for (var i = NUM_RETRIES; i > 0; i--)
				{
					// A new client is made for each attempt, since a faulted WCF channel cannot be
					// reused; the finally block closes it.
					var client = new StarsUpdateQueryClient(QueryBinding, QueryEndpointAddress);
					try
					{
						var channel = client.QueryUpdateChannel(serverName, Stars.Properties.Settings.Default.DBPath);
						// A null channel from the service falls back to Release without a retry.
						if (channel.HasValue) return channel.Value;
						Trace.TraceWarning("Update channel not specified. Using Release channel.");
						return UpdateChannel.Release;
					}
					catch (EndpointNotFoundException)
					{
						// EndpointNotFoundException and FaultException derive from
						// CommunicationException, so they must be caught before it. All four of
						// these cases log and go on to the next attempt.
						Trace.TraceError("Endpoint not found error querying for update channel.");
					}
					catch (FaultException ex)
					{
						Trace.TraceError("{0} error querying for update channel.", ex.Code.Name);
					}
					catch (CommunicationException)
					{
						Trace.TraceError("Communication exception querying for update channel (connection was aborted?).");
					}
					catch (TimeoutException)
					{
						Trace.TraceError("Timeout querying for update channel.");
					}
					catch (Exception e)
					{
						Trace.TraceError("ERROR: Fatal error querying for update channel {0}, using Release channel", e.Message);
						// Any other exception stops retrying and settles on Release.
						return UpdateChannel.Release;
					}
					finally
					{
						try
						{
							// Close can throw on a faulted channel; it is caught so it cannot
							// replace the method's return value.
							client.Close();
						}
						catch (Exception eClose)
						{
							Trace.TraceError("Failed closing StarsAdminService update query client: {0}", eClose.Message);
						}
					}
				}
			}
			// Reached when UsingAzure is off or all five attempts failed.
			return UpdateChannel.Release;
		}

		public static void ExecuteUpdate(string path)
		{
			var curProcId = Process.GetCurrentProcess().Id;
			// The status file goes in the parent folder of Application.UserAppDataPath, named with
			// a yyyyMMddHHmmss timestamp so each run gets its own file.
			var updateStatusPath = Path.GetFullPath(Path.Combine(Application.UserAppDataPath, @"..", String.Format("Stars_update_status_{0:yyyyMMddHHmmss}.xml", DateTime.Now)));
			// Passes this process's id and the quoted status-file path, so a path with spaces
			// stays one argument; the process is started and not waited on.
			var info = new ProcessStartInfo(path, $"/passive WAITFORPIDS={curProcId} RUNAFTER=1 AUTOUPDATE=1 \"XMLSTATUSFILE={updateStatusPath}\"");
			Process.Start(info);
		}

		public static long TryGetUpdateDownloadStream(StarsVersionInfo versionInfo, out Stream updateFile)
		{
			for (var i = NUM_RETRIES; i > 0; i--)
			{
				var client = new StarsUpdateDownloadClient(DownloadBinding, DownloadEndpointAddress);
				try
				{
					// GetUpdateChannel runs its own retry loop inside each download attempt. On
					// success, DownloadUpdate2's long result and stream are returned as is; every
					// failure path returns -1 with a null stream.
					return client.DownloadUpdate2(new UpdateChannelAndVersion { Channel = GetUpdateChannel(), Version = versionInfo.Version }, out updateFile);
				}
				catch (EndpointNotFoundException)
				{
					Trace.TraceError("Endpoint not found error downloading update.");
				}
				catch (FaultException ex)
				{
					Trace.TraceError("{0} error downloading update.", ex.Code.Name);
				} 
				catch (CommunicationException)
				{
					Trace.TraceError("Communication exception downloading update (connection was aborted?).");
				}
				catch (TimeoutException)
				{
					Trace.TraceError("Timeout downloading update.");
				}
				catch (Exception e)
				{
					Trace.TraceError("ERROR: Fatal error downloading update {0}", e.Message);
					updateFile = null;
					return -1;
				}
				finally
				{
					try
					{
						client.Close();
					}
					catch (Exception eClose)
					{
						Trace.TraceError("Failed closing StarsAdminService update download client: {0}", eClose.Message);
					}
				}
			}
			Trace.TraceError("Unable to reach update server or otherwise number of retries exhausted. Giving up.");
			updateFile = null;
			return -1;
		}

		public static Version ParseVersionSafe(string version)
		{
			try
			{
				var components = (version ?? "").Trim().Split('.');
				if(components.Length > 4)
					version = String.Join(".", components, 0, 4);
				return new Version(version);
			}
			catch
			{
				return new Version(0, 0, 0, 0);
			}
		}

		public static StarsVersionInfo GetUpdateVersionInfo()
		{
			if (!Stars.Properties.Settings.Default.UsingAzure)
				return null;

			var currentVersion = ParseVersionSafe(Application.ProductVersion);
			// Unlike GetUpdateChannel, one client serves all attempts and is closed once in the
			// outer finally.
			var client = new StarsUpdateQueryClient(QueryBinding, QueryEndpointAddress);
			try
			{
				for (var i = NUM_RETRIES; i > 0; i--)
				{
					try
					{
						// The update channel is queried again on every attempt.
						var result = client.QueryLatestVersion(GetUpdateChannel(), null, GetAzureServerName(), Stars.Properties.Settings.Default.DBPath);
						if (result == null)
							return null;
						// Only a strictly newer version is returned; equal or older versions, like
						// a null result, mean no update.
						if (result.Version > currentVersion)
						{
							return result;
						}
						else
						{
							return null;
						}
					}
					catch (EndpointNotFoundException)
					{
						Trace.TraceError("Endpoint not found error querying for update.");
					}
					catch (FaultException ex)
					{
						Trace.TraceError("{0} error querying for update.", ex.Code.Name);
					}
					catch (CommunicationException)
					{
						Trace.TraceError("Communication exception querying for update (connection was aborted?).");
					}
					catch (TimeoutException)
					{
						Trace.TraceError("Timeout querying for update.");
					}
					catch (Exception e)
					{
						Trace.TraceError("ERROR: Fatal error querying for update {0}", e.Message);
						return null;
					}	
				}
			}
			finally
			{
				try
				{
					client.Close();
				}
				catch (Exception eClose)
				{
					Trace.TraceError("Failed closing StarsAdminService update query client: {0}", eClose.Message);
				}
			}
			Trace.TraceError("Unable to reach update server or otherwise number of retries exhausted. Giving up.");
			return null;
		}
	}
}
