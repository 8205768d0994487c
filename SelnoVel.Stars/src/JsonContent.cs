/*
 * Sends an object as a UTF-8 application/json body; TypeNameHandling.Auto writes $type wherever a
 * runtime type differs from the declared one.
 */
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;

namespace SelnoVel.Stars
{
    public class JsonContent : StringContent
    {
        public JsonContent(object value)
            : base(JsonConvert.SerializeObject(value, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }), Encoding.UTF8, "application/json")
        {
        }
    }
}
