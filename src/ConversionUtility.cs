/*
 * Downloads a page's HTML over HTTP and turns HTML text into a WPF FlowDocument by converting it
 * to XAML and loading that. Both static methods catch every exception and return null, so callers
 * must check for null.
 */
using HTMLConverter;
using System;
using System.IO;
using System.Net;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;

namespace HtmlConversion
{
    public class ConversionUtility
    {
        public static string ConvertUrlToHtmlText(string url)
        {
            try
            {
                // For a non-HTTP URI the cast gives null, and the resulting exception on
                // GetResponse is caught below, giving null.
                HttpWebRequest webRequest = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                using (WebResponse webResponse = webRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    string html = reader.ReadToEnd();
                    return html;
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static FlowDocument ConvertTextToFlowDocument(string text)
        {
            try
            {
                String xaml = HtmlToXamlConverter.ConvertHtmlToXaml(text, true);
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(xaml));
                // DTDs and external resolution are off while the generated XAML is parsed.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                xmlReader.XmlResolver = null;
                // Gives null when the XAML root is not a FlowDocument.
                return XamlReader.Load(xmlReader) as FlowDocument;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
