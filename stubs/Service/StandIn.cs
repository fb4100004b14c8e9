// Stand-in for the online subtitle service and its update site: answers the program's SOAP 1.1 calls
// (document/literal, wrapped) from a data file read at start, and serves the files of an update folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Service
{
    public class StandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://www.caption-service.example/";
        private const string UpdatePath = "/update/";

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly XElement m_Data;
        private readonly string m_UpdateFolder;
        private readonly string m_CommentsFile;
        private readonly HashSet<Guid> m_Sessions = new HashSet<Guid>();

        /// <param name="dataFile">Users with password hashes, the lowest client version, and subtitles
        /// with their video hashes.</param>
        /// <param name="commentsFile">Where the comments sent are appended.</param>
        public StandIn(int port, string dataFile, string updateFolder, string commentsFile)
        {
            m_Data = XElement.Load(dataFile);
            m_UpdateFolder = updateFolder;
            m_CommentsFile = commentsFile;
            m_Listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            StandIn standIn = new StandIn(port,
                args.Length > 1 ? args[1] : Path.Combine(folder, "data/data.xml"),
                args.Length > 2 ? args[2] : Path.Combine(folder, "data/update"),
                args.Length > 3 ? args[3] : Path.Combine(folder, "comments.txt"));
            standIn.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Close();
        }

        private void Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                byte[] body;
                if (context.Request.HttpMethod == "GET" && path.StartsWith(UpdatePath))
                {
                    string file = Path.Combine(m_UpdateFolder, Path.GetFileName(Uri.UnescapeDataString(path.Substring(UpdatePath.Length))));
                    if (!File.Exists(file))
                    {
                        response.StatusCode = 404;
                        response.Close();
                        return;
                    }
                    body = File.ReadAllBytes(file);
                    response.ContentType = "application/octet-stream";
                }
                else
                {
                    XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope",
                        new XAttribute(XNamespace.Xmlns + "soap", Soap),
                        new XElement(Soap + "Body", Call(call)))).ToString());
                    response.ContentType = "text/xml; charset=utf-8";
                }
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                byte[] body = Encoding.UTF8.GetBytes(ex.Message);
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }

        /// <summary>
        /// The response element of one web method: its result first, then its out parameters.
        /// </summary>
        private XElement Call(XElement call)
        {
            string method = call.Name.LocalName;
            Func<string, string> arg = name => (string)call.Element(Ns + name);
            switch (method)
            {
                case "LogIn":
                case "LogInAnonymous":
                    {
                        if (IsTooOld(arg("version")))
                        {
                            return Response(method, false, new XElement(Ns + "session", Guid.Empty), new XElement(Ns + "error", "NewVersionRequired"));
                        }
                        bool known = method == "LogInAnonymous" || m_Data.Elements("User").Any(user =>
                            (string)user.Attribute("name") == arg("username") &&
                            string.Equals((string)user.Attribute("passwordHash"), arg("password"), StringComparison.OrdinalIgnoreCase));
                        Guid session = known ? Guid.NewGuid() : Guid.Empty;
                        if (known)
                        {
                            lock (m_Sessions) m_Sessions.Add(session);
                        }
                        return Response(method, known, new XElement(Ns + "session", session));
                    }
                case "SendComment":
                    {
                        if (!IsSignedIn(arg("session")))
                        {
                            return Response(method, false, new XElement(Ns + "error", "Unknown session"));
                        }
                        lock (m_CommentsFile)
                        {
                            File.AppendAllText(m_CommentsFile, string.Format("{0:u}\t{1}\t{2}\t{3}{4}",
                                DateTime.Now, arg("subject"), arg("email"), arg("message").Replace("\n", " "), Environment.NewLine));
                        }
                        return Response(method, true);
                    }
                case "SearchSubtitles":
                    {
                        if (!IsSignedIn(arg("session")))
                        {
                            return Response(method, false, new XElement(Ns + "error", "Unknown session"));
                        }
                        IEnumerable<XElement> found = m_Data.Elements("Subtitle")
                            .Where(subtitle => string.Equals((string)subtitle.Attribute("videoHash"), arg("videoHash"), StringComparison.OrdinalIgnoreCase))
                            .Select(subtitle => new XElement(Ns + "Subtitle", subtitle.Elements().Select(member => new XElement(Ns + member.Name.LocalName, member.Value))));
                        return Response(method, true, new XElement(Ns + "subtitles", found));
                    }
                case "GetNumberOfOnlineUsers":
                    lock (m_Sessions) return Response(method, m_Sessions.Count);
                default:
                    throw new InvalidOperationException("No web method " + method);
            }
        }

        private static XElement Response(string method, object result, params XElement[] outParameters)
        {
            return new XElement(Ns + (method + "Response"),
                new XElement(Ns + (method + "Result"), result is bool ? ((bool)result ? "true" : "false") : result),
                outParameters);
        }

        private bool IsTooOld(string version)
        {
            Version client;
            return !System.Version.TryParse(version, out client) || client < System.Version.Parse((string)m_Data.Attribute("lowestClientVersion"));
        }

        private bool IsSignedIn(string session)
        {
            Guid id;
            lock (m_Sessions) return Guid.TryParse(session, out id) && m_Sessions.Contains(id);
        }
    }
}
