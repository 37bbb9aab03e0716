/*
 * Login credentials plus a flag marking whether the request comes from the web.
 */
namespace ValvoZo.Shared.Entities.Request.Login
{
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsWebRequest { get; set; }
    }
}
