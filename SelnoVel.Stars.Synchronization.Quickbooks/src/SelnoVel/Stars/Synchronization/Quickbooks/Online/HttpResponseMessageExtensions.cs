/*
 * Turns failed QuickBooks HTTP responses into a SyncException or a returned QuickbooksError.
 * HandleErrorResponses switches on the status code. A 503 always throws. A 400 first asks
 * TryGetQuickbooksErrorFromBadRequest for a structured error, then falls back to the body's
 * Message field or the raw text. Any other code is left to EnsureSuccessStatusCode. Response
 * bodies are read by blocking on the async read.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Online
{
    internal static class HttpResponseMessageExtensions
    {
        public static QuickbooksError HandleErrorResponses(
            this HttpResponseMessage httpResponseMessage,
            string messagePrefix = null,
            bool throwOnQuickbooksError = true)
        {
            switch (httpResponseMessage.StatusCode)
            {
                case System.Net.HttpStatusCode.ServiceUnavailable:
                    var serverResponse = httpResponseMessage.Content?.ReadAsStringAsync().GetAwaiter().GetResult();
                    var responseMessage = $"{messagePrefix}The QuickBooks service is temporarily unavailable. Try again later.";
                    if (!string.IsNullOrEmpty(serverResponse))
                    {
                        responseMessage += $"Additional info: {serverResponse}";
                    }

                    throw new SyncException(responseMessage);
                case System.Net.HttpStatusCode.BadRequest:
                    // This is the only path where the method can return an error instead of
                    // throwing, and it does so only when throwOnQuickbooksError is false.
                    if (httpResponseMessage.TryGetQuickbooksErrorFromBadRequest(out var error))
                    {
                        if (throwOnQuickbooksError)
                        {
                            throw new SyncException($"{messagePrefix}{error.Message} ({error.Detail})");
                        }

                        return error;
                    }

                    var result = httpResponseMessage.Content?.ReadAsStringAsync().Result;
                    try
                    {
                        // A body that is not a JSON object makes Parse throw a
                        // JsonReaderException, which the catch below handles by using the raw
                        // text.
                        dynamic json = JObject.Parse(result);
                        string message = json.Message?.Value;
                        throw new SyncException($"{messagePrefix}{message ?? result}");
                    }
                    catch (JsonException)
                    {
                        throw new SyncException($"{messagePrefix}{result}");
                    }
            }

            // Success codes fall through and return null; any other status not handled above
            // throws HttpRequestException here.
            httpResponseMessage.EnsureSuccessStatusCode();
            return null;
        }

        public static bool TryGetQuickbooksErrorFromBadRequest(this HttpResponseMessage response, out QuickbooksError error)
        {
            var contentResult = response.Content.ReadAsStringAsync().Result;

            try
            {
                dynamic json = JObject.Parse(contentResult);
                // The Message value is itself a JSON string, so the next step parses it a second
                // time into QuickbooksError.
                string message = json.Message?.Value;
                if (message == null)
                {
                    error = null;
                    return false;
                }

                error = JsonConvert.DeserializeObject<QuickbooksError>(message, QuickbooksOnlineConnection.JsonSerializerSettings);
                return true;
            }
            catch (JsonException)
            {
                error = null;
                return false;
            }
        }
    }
}
