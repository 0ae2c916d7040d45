// Stand-in for the cloud sync service that the add-in talks to (www.syncservice.example), which
// cannot be reached here. A small working server on loopback: it keeps accounts and each account's
// projects, contexts, tasks, task contexts and contact and email attachments in memory, gives
// global ids to what clients add, and hands each client the changes the other clients made. The
// subscription endpoint answers that the account has no subscription.
//
//   mono SyncServer.exe [port]        (default 18765, on 127.0.0.1)
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace SyncServer
{
    public class SyncServer
    {
        // The add-in's RegistrationResponse statuses.
        const int STATUS_OK = 0, STATUS_ERROR = 1, STATUS_LOGIN_FAILED = 4, STATUS_EMAIL_TAKEN = 5;
        // Parents before children, so a client can link what it receives.
        static readonly string[] TYPE_ORDER = { "project", "context", "task", "task_context", "contact", "email" };

        class Change
        {
            public int Seq;
            public string ClientToken;
            public string Type;
            public int GlobalId;
            public bool IsDelete;
        }

        class Account
        {
            public string PasswordHash;
            public int NextClient = 1;
            // Objects by type and global id, as the client's XML with global ids filled in.
            public Dictionary<string, XmlElement> Objects = new Dictionary<string, XmlElement>();
            // A client's own object ids ("token/type/client id") mapped to global ids.
            public Dictionary<string, int> ClientIds = new Dictionary<string, int>();
            public List<Change> Changes = new List<Change>();
        }

        private HttpListener m_listener;
        private Dictionary<string, Account> m_accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        private int m_nextGlobalId = 1;
        private int m_seq = 0;
        private XmlDocument m_store = new XmlDocument();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? Int32.Parse(args[0]) : 18765;
            new SyncServer().Start(port);
            Console.WriteLine("Sync server stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Reply(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try
                    {
                        context.Response.StatusCode = 500;
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void Reply(HttpListenerContext context)
        {
            NameValueCollection form;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            string reply;
            lock (this)
            {
                reply = Answer(context.Request.Url.AbsolutePath, form);
            }
            context.Response.StatusCode = reply == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(reply ?? "");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private string Answer(string path, NameValueCollection form)
        {
            string email = form["email"];
            string hash = form["pwhash"];
            switch (path)
            {
                case "/sync/register":
                    if (String.IsNullOrEmpty(email) || String.IsNullOrEmpty(hash))
                        return Registration(STATUS_ERROR, null, false);
                    if (m_accounts.ContainsKey(email))
                        return Registration(STATUS_EMAIL_TAKEN, null, false);
                    Account account = new Account();
                    account.PasswordHash = hash;
                    m_accounts[email] = account;
                    return Registration(STATUS_OK, NewClientToken(email, account), false);
                case "/sync/activate":
                    account = Authenticate(email, hash);
                    return account == null ? Registration(STATUS_LOGIN_FAILED, null, false) : Registration(STATUS_OK, NewClientToken(email, account), true);
                case "/sync/relogin":
                    return Registration(Authenticate(email, hash) == null ? STATUS_LOGIN_FAILED : STATUS_OK, null, false);
                case "/subscription/status":
                    return Authenticate(email, hash) == null ? LoginFailure() : Subscription();
                case "/sync/upload":
                    XmlDocument upload = new XmlDocument();
                    upload.LoadXml(form["delta"]);
                    return Upload(upload);
            }
            return null;
        }

        private Account Authenticate(string email, string hash)
        {
            Account account;
            if (email == null || !m_accounts.TryGetValue(email, out account) || account.PasswordHash != hash)
                return null;
            return account;
        }

        private static string NewClientToken(string email, Account account)
        {
            return HttpUtility.UrlEncode(email) + "-" + (account.NextClient++) + "-" + Guid.NewGuid().ToString("N");
        }

        private static string Registration(int status, string clientToken, bool withSubscription)
        {
            StringBuilder reply = new StringBuilder("<RegistrationResponse Status=\"" + status + "\">");
            if (clientToken != null)
                reply.Append("<ClientToken>").Append(clientToken).Append("</ClientToken>");
            if (withSubscription)
                reply.Append(Subscription());
            return reply.Append("</RegistrationResponse>").ToString();
        }

        private static string Subscription()
        {
            return "<SubscriptionStatus Status=\"0\" Recurring=\"0\" />";
        }

        private static string LoginFailure()
        {
            return "<SystemMessage Type=\"-1\"><ServerMessage>Invalid user credentials</ServerMessage></SystemMessage>";
        }

        private string Upload(XmlDocument upload)
        {
            XmlElement root = upload.DocumentElement;
            XmlNode auth = root.SelectSingleNode("Auth");
            Account account = Authenticate(Text(auth, "User"), Text(auth, "UserHash"));
            if (account == null)
                return LoginFailure();
            string token = Text(auth, "ClientToken") ?? "";
            int lastUpdated;
            Int32.TryParse(root.GetAttribute("LastUpdated"), out lastUpdated);

            StringBuilder acks = new StringBuilder();
            foreach (XmlElement operation in root.SelectNodes("Trickles/*"))
            {
                XmlElement obj = (XmlElement)operation.FirstChild;
                string trickleId = operation.GetAttribute("TR_ID");
                int globalId = Resolve(account, token, obj);
                if (operation.Name == "Delete")
                {
                    if (globalId != 0 && account.Objects.Remove(obj.Name + "/" + globalId))
                        Record(account, token, obj.Name, globalId, true);
                    acks.Append("<Deleted TR_ID=\"" + trickleId + "\" />");
                    continue;
                }
                bool isAdd = globalId == 0;
                if (isAdd)
                {
                    globalId = m_nextGlobalId++;
                    account.ClientIds[token + "/" + obj.Name + "/" + obj.GetAttribute("CL_OBJ_ID")] = globalId;
                }
                XmlElement stored = (XmlElement)m_store.ImportNode(obj, true);
                stored.SetAttribute("id", globalId.ToString());
                stored.RemoveAttribute("CL_OBJ_ID");
                foreach (XmlElement reference in stored.SelectNodes("project|task|context"))
                {
                    reference.SetAttribute("id", Resolve(account, token, reference).ToString());
                    reference.RemoveAttribute("CL_OBJ_ID");
                }
                account.Objects[obj.Name + "/" + globalId] = stored;
                Record(account, token, obj.Name, globalId, false);
                if (operation.Name == "Add")
                    acks.Append("<Added TR_ID=\"" + trickleId + "\"><" + obj.Name + " id=\"" + globalId + "\" /></Added>");
                else
                    acks.Append("<Updated TR_ID=\"" + trickleId + "\" />");
            }

            return "<UploadResponse LastUpdated=\"" + m_seq + "\"><DeltaResponse>" + acks + "</DeltaResponse>" +
                ServerDelta(account, token, lastUpdated) + "</UploadResponse>";
        }

        /// <summary>
        /// The global id of an object or reference: its id attribute, or the id given to the
        /// client's own object id; 0 when the server has none.
        /// </summary>
        private static int Resolve(Account account, string token, XmlElement obj)
        {
            int globalId;
            if (Int32.TryParse(obj.GetAttribute("id"), out globalId) && globalId != 0)
                return globalId;
            account.ClientIds.TryGetValue(token + "/" + obj.Name + "/" + obj.GetAttribute("CL_OBJ_ID"), out globalId);
            return globalId;
        }

        private void Record(Account account, string token, string type, int globalId, bool isDelete)
        {
            Change change = new Change();
            change.Seq = ++m_seq;
            change.ClientToken = token;
            change.Type = type;
            change.GlobalId = globalId;
            change.IsDelete = isDelete;
            account.Changes.Add(change);
        }

        /// <summary>
        /// What other clients changed since lastUpdated: the present state of what was added or
        /// updated and still exists, and the ids of what was deleted.
        /// </summary>
        private static string ServerDelta(Account account, string token, int lastUpdated)
        {
            StringBuilder addsUpdates = new StringBuilder();
            StringBuilder deletes = new StringBuilder();
            foreach (string type in TYPE_ORDER)
            {
                HashSet<int> done = new HashSet<int>();
                foreach (Change change in account.Changes)
                {
                    if (change.Seq <= lastUpdated || change.ClientToken == token || change.Type != type || !done.Add(change.GlobalId))
                        continue;
                    XmlElement current;
                    if (account.Objects.TryGetValue(type + "/" + change.GlobalId, out current))
                        addsUpdates.Append(current.OuterXml);
                    else
                        deletes.Append("<" + type + " id=\"" + change.GlobalId + "\" />");
                }
            }
            return "<ServerDelta><AddsUpdates>" + addsUpdates + "</AddsUpdates><Deletes>" + deletes + "</Deletes></ServerDelta>";
        }

        private static string Text(XmlNode parent, string name)
        {
            XmlNode node = parent == null ? null : parent.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }
    }
}
