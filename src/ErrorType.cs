/*
 * Carries a login error flag and the message to show when it is set.
 */
namespace WelsaFen
{
    public class ErrorType
    {

        public bool errorLog { get; set; }
        public string errorMsg { get; set; }
    }
}
