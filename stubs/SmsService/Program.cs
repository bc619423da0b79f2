// Stand-in for the SMS gateway web service (SOAP 1.1 ASMX "WebServiceInterface", namespace http://tempuri.org/)
// that the program reaches through calnotra.ServiceReference1.WebServiceInterfaceSoapClient. It answers SendNote,
// the one operation the program calls: it sends one note to each valid mobile number in handtels (separated by
// commas or semicolons), appends one line per note to the log file (time, user, cid, number, content), and answers
// with the number of notes sent. Other operations get a SOAP fault. Usage:
//   dotnet SmsService.dll <port> <log-file>
// Listens on http://127.0.0.1:<port>/ and prints "ready" once listening.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

if (args.Length < 2) { Console.Error.WriteLine("usage: SmsService <port> <log-file>"); return 2; }
XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", t = "http://tempuri.org/";
var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
listener.Start();
Console.WriteLine("ready");
while (true)
{
    var ctx = listener.GetContext();
    XElement reply;
    int status = 200;
    try
    {
        XElement op = XDocument.Load(ctx.Request.InputStream).Root.Element(soap + "Body").Elements().First();
        if (op.Name != t + "SendNote") throw new NotSupportedException("operation " + op.Name.LocalName + " is not served");
        string Arg(string name) => (string)op.Element(t + name) ?? "";
        var numbers = Arg("handtels").Split(',', ';').Select(s => s.Trim()).Where(s => Regex.IsMatch(s, @"^1[3-9]\d{9}$")).ToList();
        string content = Arg("_content").Replace("\r", "").Replace("\n", "\\n");
        File.AppendAllLines(args[1], numbers.Select(n => string.Join("\t", DateTime.Now.ToString("s"), Arg("userName"), Arg("cid"), n, content)));
        reply = new XElement(t + "SendNoteResponse", new XElement(t + "SendNoteResult", numbers.Count));
    }
    catch (Exception e)
    {
        status = 500;
        reply = new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
    }
    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
        new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", reply)));
    ctx.Response.StatusCode = status;
    ctx.Response.ContentType = "text/xml; charset=utf-8";
    ctx.Response.OutputStream.Write(body);
    ctx.Response.Close();
}
