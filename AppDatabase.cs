using System.Configuration;

/// <summary>
/// The database's connection string, kept under the name WorkCenter in the program's App.config.
/// </summary>
internal static class AppDatabase
{
    public static string GetConnectionString()
    {
        return ConfigurationManager.ConnectionStrings["WorkCenter"].ConnectionString;
    }
}
