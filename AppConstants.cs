/// <summary>
/// Names and values that the dashboard and its windows build their queries from.
/// </summary>
internal static class AppConstants
{
    // MainForm: the start of the firm list query, the Segment1 value whose lots are listed, and
    // whether Import Rulesets opens the settings window (this dashboard is the Admin screen).
    public static readonly string FirmListQuery = "SELECT FirmCode, FIRMNAME FROM ";
    public static readonly string LotSegment = "01";
    public static readonly bool IsAdmin = true;

    // DetailForm: the table it lists and inserts into, and its code column.
    public static readonly string DetailListTable = "tblDetail";
    public static readonly string DetailCodeColumn = "Code";
    public static readonly string DetailInsertTable = "tblDetail";

    // RecordsForm: the supplier table, keyed by Kd_Supl and named by Des_Supl.
    public static readonly string ListTable = "tblSupplier";
    public static readonly string NameColumn = "Des_Supl";
    public static readonly string LookupTable = "tblSupplier";
    public static readonly string UpdateTable = "tblSupplier";
    public static readonly string DeleteStatement = "DELETE FROM tblSupplier";
}
