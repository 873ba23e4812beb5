/*
 * The texts of the forms. BaseConfig<CT>.Current holds the current ones, English by default.
 */
namespace Obsalin
{
    /// <summary>
    /// Each closed type gets its own Current, made with T's parameterless constructor when the type
    /// is first used, so BaseConfig&lt;CT&gt;.Current is apart from any other
    /// BaseConfig&lt;X&gt;.Current.
    /// </summary>
    public class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// Assigning a new CT swaps all texts at once; FrmHongpakInTh reads it in TranslateForm and
        /// ShowData, so it shows the new texts on its next call of either.
        /// </summary>
        public static T Current { get; set; } = new T();
    }

    /// <summary>
    /// Deriving from BaseConfig&lt;CT&gt; makes Current a CT.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Intervals";
        public string GetList { get; set; } = "Search page";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Room page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked addresses, one a line";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "phones kept";
        public string Keyword { get; set; } = "Keyword";
        public string Inserted { get; set; } = "Inserted";
        public string Updated { get; set; } = "Updated";
        public string Ignored { get; set; } = "Ignored";
    }
}
