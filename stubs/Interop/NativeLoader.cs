// Stand-in for the program's hidden strings. The program keeps its own texts behind ids; this
// stand-in never decodes them and holds no table: it returns the id as its decimal text, so labels
// show numbers and every hidden SQL text, binding member, format or message fails where it is used.
namespace Interop
{
    internal static class NativeLoader
    {
        public static string DecodeStringById(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
