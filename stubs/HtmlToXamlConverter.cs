// Stand-in for the outside HTMLConverter code, which no package serves: each html block (p, div,
// h1-h6, li, br) becomes a Paragraph of its text, other tags dropped and entities decoded, under a
// FlowDocument root, else a Section. No styles, tables or images.
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace HTMLConverter
{
    public static class HtmlToXamlConverter
    {
        public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
        {
            XNamespace ns = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            var paragraphs = Regex.Split(htmlString, @"<(?:/?(?:p|div|h[1-6]|li)|br)\b[^>]*>", RegexOptions.IgnoreCase)
                .Select(block => WebUtility.HtmlDecode(Regex.Replace(block, "<[^>]*>", "")).Trim())
                .Where(text => text.Length > 0)
                .Select(text => new XElement(ns + "Paragraph", text));
            return new XElement(ns + (asFlowDocument ? "FlowDocument" : "Section"), paragraphs).ToString();
        }
    }
}
