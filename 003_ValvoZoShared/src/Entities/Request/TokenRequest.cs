/*
 * Carries a token, a corpId value and a key in one request.
 */
namespace ValvoZo.Shared.Entities.Request
{
    public class TokenRequest
    {
        public string Token { get; set; }

        public string corpId { get; set; }

        public string Key { get; set; }
    }
}
