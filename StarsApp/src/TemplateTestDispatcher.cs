using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Sends a Word template to the template test server, which checks it the way the web services
    /// will use it. The server's address is the appSettings key TemplateTestServerAddress; without
    /// it, or when the server can't be reached, the call throws and the caller treats the test as
    /// not done.
    /// </summary>
    public static class TemplateTestDispatcher
    {
        public static TemplateTestResult TestTemplate(Stream template)
        {
            string address = ConfigurationManager.AppSettings["TemplateTestServerAddress"];
            if (string.IsNullOrEmpty(address))
                throw new InvalidOperationException("No template test server is configured.");

            using (var client = new HttpClient())
            using (var content = new StreamContent(template))
            using (var response = client.PostAsync(address, content).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<TemplateTestResult>(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
        }
    }
}
