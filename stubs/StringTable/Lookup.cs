// Stand-in for the program's hidden string table, which is not among these sources.
// It decodes nothing: each lookup returns only the id's digits.
namespace StringTable
{
    public static class Lookup
    {
        public static string ctxNYoxrls(int id)
        {
            return id.ToString();
        }
    }
}
