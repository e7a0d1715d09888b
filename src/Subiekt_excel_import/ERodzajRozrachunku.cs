/*
 * Declares an enum with no members; its values default to 0.
 */
namespace Subiekt_excel_import
{
    public enum ERodzajRozrachunku
    {
    }
}
