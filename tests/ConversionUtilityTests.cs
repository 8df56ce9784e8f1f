/*
 * Checks that ConversionUtility.ConvertUrlToHtmlText returns a page body fetched over HTTP, and
 * returns null for a malformed address or an unreachable port.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using HtmlConversion;
using Xunit;

public class ConversionUtilityTests
{
    [Fact]
    public void ConvertUrlToHtmlTextReturnsThePage()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:18080/");
        listener.Start();
        Task.Run(() =>
        {
            var context = listener.GetContext();
            byte[] page = Encoding.UTF8.GetBytes("<p>Hello</p>");
            context.Response.OutputStream.Write(page, 0, page.Length);
            context.Response.Close();
        });
        Assert.Equal("<p>Hello</p>", ConversionUtility.ConvertUrlToHtmlText("http://127.0.0.1:18080/"));
        listener.Stop();
    }

    [Fact]
    public void ConvertUrlToHtmlTextReturnsNullOnFailure()
    {
        Assert.Null(ConversionUtility.ConvertUrlToHtmlText("not a url"));
        // The test expects a port with no server to yield null.
        Assert.Null(ConversionUtility.ConvertUrlToHtmlText("http://127.0.0.1:1/"));
    }
}
