/*
 * The settings of one account that the Options dialog reads and writes and the working form reads
 * while it reads the site. Intervals are seconds; Password is kept encrypted (EncryptRSA).
 */
namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// The listing site's address; by default the site stand-in on this machine.
        /// </summary>
        public string BaseUrl { get; set; } = "http://localhost:8765/";
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public bool IsSaveOnlyHasPhone { get; set; } = false;
        public string PhoneFormat { get; set; } = "Local (0)";
        public string FilterPhoneInitial { get; set; } = "";
        public string FilterUrls { get; set; } = "";
        public int IntervalListMin { get; set; } = 1;
        public int IntervalListMax { get; set; } = 3;
        public int IntervalNextPageMin { get; set; } = 2;
        public int IntervalNextPageMax { get; set; } = 5;
        public int IntervalDetailMin { get; set; } = 1;
        public int IntervalDetailMax { get; set; } = 3;
    }
}
