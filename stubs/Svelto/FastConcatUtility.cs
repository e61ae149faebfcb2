// Stand-in for Svelto's string concatenation helper, which joins strings through one shared
// builder.
using System.Text;

public static class FastConcatUtility
{
    private static readonly StringBuilder _builder = new StringBuilder();

    public static string FastConcat(string str1, string str2)
    {
        lock (_builder)
        {
            _builder.Length = 0;
            return _builder.Append(str1).Append(str2).ToString();
        }
    }
}
