// Stand-in for the program's hidden-string table. The owner keeps those strings hidden, so this
// file holds none of them: both members give back the id's own digits, and nothing else.

internal static class StringResolver
{
    public static string Resolve(int id)
    {
        return id.ToString();
    }

    public static string qz(int id)
    {
        return id.ToString();
    }
}
