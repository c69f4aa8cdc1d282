/*
 * Receives the login reply parsed by Services.login: a success flag, message text and an id.
 */
namespace WelsaFen
{
    public class LoginModel
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int id { get; set; }
    }
}
