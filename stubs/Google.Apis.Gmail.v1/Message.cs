// Stand-in for Google.Apis.Gmail.v1.Data.Message: the fields QuaraNor uses. Raw is the whole
// RFC 822 message as base64url; Id is set on the message Send returns.
namespace Google.Apis.Gmail.v1.Data
{
    public class Message
    {
        [Newtonsoft.Json.JsonProperty("raw")]
        public virtual string Raw { get; set; }

        [Newtonsoft.Json.JsonProperty("id")]
        public virtual string Id { get; set; }
    }
}
