/*
 * Declares HtmlReport, an internal class that has no members.
 */
namespace dalvorix
{
    class HtmlReport
    {
    }
}
