/// <summary>
/// Names and values that the dashboard and its windows build their queries from.
/// </summary>
internal static class AppConstants
{
    // MainForm: the start of the firm list query, the Segment1 value whose lots are listed, and
    // whether Import Rulesets opens the settings window (this dashboard is the Admin screen).
    public static readonly string dq = "SELECT FirmCode, FIRMNAME FROM ";
    public static readonly string dr = "01";
    public static readonly bool dk = true;

    // DetailForm: the table it lists and inserts into, and its code column.
    public static readonly string dx = "tblDetail";
    public static readonly string dy = "Code";
    public static readonly string dz = "tblDetail";

    // RecordsForm: the supplier table, keyed by Kd_Supl and named by Des_Supl.
    public static readonly string ListTable = "tblSupplier";
    public static readonly string NameColumn = "Des_Supl";
    public static readonly string LookupTable = "tblSupplier";
    public static readonly string UpdateTable = "tblSupplier";
    public static readonly string DeleteStatement = "DELETE FROM tblSupplier";
}
