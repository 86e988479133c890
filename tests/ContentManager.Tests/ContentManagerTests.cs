/*
 * Integration tests that run the content service over HTTP against real PostgreSQL databases and a
 * real file tree, then check the results by reading the databases and files directly rather than
 * trusting the service's own answers. One service host and client are shared by every test through
 * the class fixture. Each test makes new guids, so tests can share the databases and file tree
 * without clearing them. The exceptions are the space-management tests, which truncate the
 * MoveCompany database first and then fill it with rows written straight through SQL.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using ContentManager;
using ContentManager.Common;
using ContentManager.Database;
using ContentManager.Entities;
using ContentManager.Host;
using Npgsql;
using Xunit;

namespace ContentManagerTests
{
    /// <summary>
    /// The service opened as its host opens it, on a free loopback port, and a client of it.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        private readonly ServiceHost host;
        private readonly ChannelFactory<IContentManager> factory;
        public readonly IContentManager Client;

        public ServiceFixture()
        {
            // Port 0 makes the operating system pick a free loopback port. The listener is only
            // used to learn that number, and it is stopped before Program.Open so the service host
            // can bind the port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = new Uri($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/ContentManager");
            listener.Stop();
            // The host is opened through the same Program.Open and Program.CreateBinding that the
            // real host uses. This way the client and the service agree on the binding.
            host = Program.Open(address);
            // Mono's ServiceHost.Open leaves an ambient transaction on this thread, which the tests' own
            // database connections would enlist in
            Transaction.Current = null;
            factory = new ChannelFactory<IContentManager>(Program.CreateBinding(), new EndpointAddress(address));
            Client = factory.CreateChannel();
        }

        public void Dispose()
        {
            // The client's factory is closed before the host, so its channels end while the
            // service still answers.
            factory.Close();
            host.Close();
        }
    }

    /// <summary>
    /// Needs the databases that .ci/run sets up: the company has DOCUMENT and OTHER databases, MoveCompany a
    /// DOCUMENT database that the space-management tests fill up (SharedCompany, registered by its test, shares it
    /// for both types).
    /// </summary>
    public class ContentManagerTests : IClassFixture<ServiceFixture>
    {
        /// <summary>
        /// Company has DOCUMENT and OTHER databases. MoveCompany is the one the space tests
        /// truncate and fill. SharedCompany exists only after the stop-moving test registers it.
        /// </summary>
        private const string Company = "0c9a1d2e-5b3f-4e6a-8d7c-1f2e3a4b5c6d";
        private const string MoveCompany = "7e8f9a0b-1c2d-4e3f-9a5b-6c7d8e9f0a1b";
        private const string SharedCompany = "3b4c5d6e-7f80-4a1b-9c2d-3e4f5a6b7c8d";
        private readonly IContentManager client;

        public ContentManagerTests(ServiceFixture fixture)
        {
            client = fixture.Client;
        }

        private static string NewGuid() => Guid.NewGuid().ToString();

        private static Stream Text(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

        private static string Read(Stream content)
        {
            using (var reader = new StreamReader(content))
            {
                return reader.ReadToEnd();
            }
        }

        private static DocumentSearch Search(string guid, DBDocumentType type) => new DocumentSearch { guidDocument = guid, dbDocumentType = type };

        /// <summary>
        /// documentType is a string such as "CFDI" or "OTHER". Which database or file tree it lands
        /// in is decided by the service.
        /// </summary>
        private static ContentDocument Document(string guid, string filename, string text, string type) =>
            new ContentDocument { guidDocument = guid, filename = filename, content = Text(text), documentType = type, documentDate = "2024-04-01" };

        private static string ConnString(string company, DBDocumentType type) => DefaultDatabase.Instance.getContentConnStrByType(company, type);

        /// <summary>
        /// A row that does not exist is read back with an empty guidDocument. The deletion and
        /// rejection tests rely on this.
        /// </summary>
        private static DocContent Row(string guid, DBDocumentType type, string company = Company) =>
            SQLProvider.Instance.getDocumentContenByGuid(guid, ConnString(company, type));

        /// <summary>
        /// The file of a document in the company's file tree (prefix DOC or OTR), whichever letter folder holds it
        /// </summary>
        private static string FindFile(string company, string prefix, string filename) =>
            Directory.GetFiles(Path.Combine(ConfigurationManager.AppSettings["indexLocationPath"], company + "_SQL", prefix + "_" + company),
                filename, SearchOption.AllDirectories).SingleOrDefault();

        private static void Execute(string connString, string sql, params string[] parameters)
        {
            using (var conn = new NpgsqlConnection(connString))
            using (var command = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue(parameters[i], parameters[i + 1]);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rows of 1 MB written straight to a content database until its contents reach sizeMb, so that no move runs
        /// before the write under test; added gets each row's guid and text
        /// </summary>
        private static void Fill(string connString, double sizeMb, Random random, Action<string, string> added)
        {
            // The size is checked before each insert, so the loop can overshoot sizeMb by up to
            // one row. It writes nothing if the database is already at or above sizeMb.
            while (SQLProvider.Instance.getSpaceUsed(connString).dataSize < sizeMb)
            {
                // Base64 turns 786432 bytes into 786432 / 3 * 4 = 1048576 characters, which is the
                // 1 MB row. Random bytes keep the content from compressing in storage.
                var bytes = new byte[786432];
                random.NextBytes(bytes);
                string guid = NewGuid(), text = Convert.ToBase64String(bytes);
                added(guid, text);
                Execute(connString, "INSERT INTO DocumentContent (GuidDocument, DocumentType, Content) VALUES (@guid, 'CFDI', @content)", "guid", guid, "content", text);
            }
        }

        [Fact]
        public void WriteContentDoc_StoresACfdiInTheDocumentDatabase()
        {
            string guid = NewGuid();
            Assert.True(client.writeContentDoc(Company, guid, "factura.xml", Text("<cfdi:Comprobante/>"), "CFDI", "2024-01-31"));

            // A CFDI goes to the DOCUMENT database with its content in the row. An empty
            // subDirectory marks a document that has not been moved to the file tree.
            DocContent row = Row(guid, DBDocumentType.DOCUMENT);
            Assert.Equal("<cfdi:Comprobante/>", row.content);
            Assert.Equal("", row.subDirectory);
        }

        [Fact]
        public void WriteContentDoc_WritesAnOtherDocumentToTheFileTreeWithAPointerRow()
        {
            string guid = NewGuid();
            byte[] pdf = { 0x25, 0x50, 0x44, 0x46, 0x00, 0xFF };
            // An OTHER document is written to the OTR file tree. Its row keeps no content, only
            // the name of the letter folder that holds the file.
            Assert.True(client.writeContentDoc(Company, guid, guid + ".pdf", new MemoryStream(pdf), "OTHER", "2024-02-01"));

            DocContent row = Row(guid, DBDocumentType.OTHER);
            string file = FindFile(Company, "OTR", guid + ".pdf");
            Assert.Equal("", row.content);
            Assert.Equal(row.subDirectory, Path.GetFileName(Path.GetDirectoryName(file)));
            // The bytes include 0x00 and 0xFF, which checks that the file is stored byte for byte
            // and not as text.
            Assert.Equal(pdf, File.ReadAllBytes(file));
        }

        [Fact]
        public void WriteContentDocs_WritesTheBatch()
        {
            string other = NewGuid();
            var batch = new List<ContentDocument> { Document(NewGuid(), "a.xml", "<a/>", "CFDI"), Document(other, other + ".txt", "b", "OTHER") };
            client.writeContentDocs(Company, batch);

            Assert.Equal("<a/>", Row(batch[0].guidDocument, DBDocumentType.DOCUMENT).content);
            Assert.Equal("b", File.ReadAllText(FindFile(Company, "OTR", other + ".txt")));
        }

        [Fact]
        public void GetContentDocs_ReadsDocumentsFromTheDatabaseAndTheFileTree()
        {
            string cfdi = NewGuid(), pdf = NewGuid();
            client.writeContentDoc(Company, cfdi, "f.xml", Text("<cfdi/>"), "CFDI", "2024-03-01");
            client.writeContentDoc(Company, pdf, pdf + ".pdf", Text("%PDF"), "OTHER", "2024-03-02");

            // The searches are given OTHER first. The expected order below has the DOCUMENT result
            // first, so the test also fixes the order the service returns results in.
            List<ContentDocument> docs = client.getContentDocs(Company, new List<DocumentSearch> { Search(pdf, DBDocumentType.OTHER), Search(cfdi, DBDocumentType.DOCUMENT) }).ToList();

            Assert.Equal(new[] { cfdi, pdf }, docs.Select(d => d.guidDocument));
            // The CFDI was written as "f.xml" but comes back as its guid plus ".xml". So a
            // document's returned file name is derived from its guid, not from the name it was
            // written with.
            Assert.Equal(new[] { cfdi + ".xml", pdf + ".pdf" }, docs.Select(d => d.filename));
            Assert.Equal(new[] { "CFDI", "OTHER" }, docs.Select(d => d.documentType));
            Assert.Equal(new[] { "2024-03-01", "2024-03-02" }, docs.Select(d => d.documentDate));
            Assert.Equal(new[] { "application/xml", "application/pdf" }, docs.Select(d => d.contentType));
            Assert.Equal(new[] { "<cfdi/>", "%PDF" }, docs.Select(d => Read(d.content)));
        }

        [Fact]
        public void GetContentDocs_ReadsAFileTreeDocumentThatAnEarlierReadStillHoldsOpen()
        {
            // in process, so that the first read's file stays open while the second request reads it
            var service = new ContentManager.ContentManager();
            string pdf = NewGuid(), noDatabase = NewGuid(), xml = NewGuid();
            client.writeContentDoc(Company, pdf, pdf + ".pdf", Text("%PDF"), "OTHER", "");
            // a company without databases: the document goes to the file tree alone, found there by its guid
            client.writeContentDoc(noDatabase, xml, "x.xml", Text("<x/>"), "CFDI", "");

            // The first case is a file in the OTR tree with a pointer row. The second is a
            // document of a company without databases, found in the file tree by its guid alone.
            foreach (var (company, search, text) in new[] { (Company, Search(pdf, DBDocumentType.OTHER), "%PDF"), (noDatabase, Search(xml, DBDocumentType.DOCUMENT), "<x/>") })
            {
                ContentDocument first = service.getContentDocs(company, new List<DocumentSearch> { search }).Single();
                ContentDocument second = service.getContentDocs(company, new List<DocumentSearch> { search }).Single();
                // The second response's stream is read before the first one's, while the first is
                // still open. This fails if a read opens the file without letting others read it.
                Assert.Equal(text, Read(second.content));
                Assert.Equal(text, Read(first.content));
            }
        }

        [Fact]
        public void DeleteContentDoc_RemovesDatabaseAndFileDocumentsAndKeepsTheFileWhenAsked()
        {
            string inDatabase = NewGuid(), onFileTree = NewGuid(), kept = NewGuid();
            client.writeContentDoc(Company, inDatabase, "a.xml", Text("<a/>"), "CFDI", "");
            client.writeContentDoc(Company, onFileTree, onFileTree + ".pdf", Text("%PDF"), "OTHER", "");
            client.writeContentDoc(Company, kept, "k.xml", Text("<k/>"), "CFDI", "");

            Assert.True(client.deleteContentDoc(Company, inDatabase, "CFDI", false));
            Assert.True(client.deleteContentDoc(Company, onFileTree, "OTHER", false));
            // The last argument true deletes the row but leaves the document's file. The file is
            // then found under the DOC prefix named by the guid plus ".xml".
            Assert.True(client.deleteContentDoc(Company, kept, "CFDI", true));

            Assert.Equal("", Row(inDatabase, DBDocumentType.DOCUMENT).guidDocument);
            Assert.Equal("", Row(onFileTree, DBDocumentType.OTHER).guidDocument);
            // The OTHER document's file goes with its row when the last argument is false.
            Assert.Null(FindFile(Company, "OTR", onFileTree + ".pdf"));
            Assert.Equal("", Row(kept, DBDocumentType.DOCUMENT).guidDocument);
            Assert.Equal("<k/>", File.ReadAllText(FindFile(Company, "DOC", kept + ".xml")));
        }

        [Fact]
        public void WriteContentDoc_MovesTheOldestDocumentsToTheFileTreeWhenTheDatabaseFillsUp()
        {
            string connString = ConnString(MoveCompany, DBDocumentType.DOCUMENT);
            var texts = new Dictionary<string, string>();
            var order = new List<string>();
            var random = new Random(6);
            // texts and order record every filled row by guid, oldest first. The moved list then
            // shows which rows left the database and in what order.
            Action<double> fill = sizeMb => Fill(connString, sizeMb, random, (guid, text) => { texts[guid] = text; order.Add(guid); });
            // A row counts as moved once its subDirectory is not empty, meaning its content now
            // lives in the file tree.
            Func<List<string>> moved = () => order.Where(g => Row(g, DBDocumentType.DOCUMENT, MoveCompany).subDirectory != "").ToList();
            // Truncating first makes the sizes below count only this test's rows, whatever an
            // earlier run left behind.
            Execute(connString, "TRUNCATE DocumentContent");
            // The company's task manager is read directly, so the test can tell whether the
            // background worker was started.
            TaskManager tasks = TaskDictionary.getTaskManager(MoveCompany);

            // 8.5 MB: the synchronous move frees what the incoming document needs, the oldest document first
            fill(8.5);
            Assert.True(client.writeContentDoc(MoveCompany, NewGuid(), "", Text("<small/>"), "CFDI", ""));
            Assert.Equal(order.Take(1), moved());
            // At this size no worker is started, so taskDocument stays null.
            Assert.Null(tasks.taskDocument);

            // 14.5 MB: the worker starts too, and frees twice backupSpace (8 MB), the oldest documents first
            fill(14.5);
            Assert.True(client.writeContentDoc(MoveCompany, NewGuid(), "", Text("<small/>"), "CFDI", ""));
            // The test waits for the worker before reading rows, otherwise the moved count would
            // depend on timing.
            Assert.True(tasks.taskDocument.Wait(TimeSpan.FromMinutes(1)));
            List<string> movedNow = moved();
            // The lower bound 9 is the row already moved at 8.5 MB plus eight 1 MB rows for the 8
            // MB the worker frees. The upper bound keeps at least one filled row in the database.
            Assert.InRange(movedNow.Count, 9, order.Count - 1);
            // The moved rows must be exactly the oldest ones, in fill order, with no gap.
            Assert.Equal(order.Take(movedNow.Count), movedNow);

            // the free space is back: the next small document stays in the database and nothing more moves
            string last = NewGuid();
            Assert.True(client.writeContentDoc(MoveCompany, last, "", Text("<small/>"), "CFDI", ""));
            Assert.Equal(movedNow, moved());
            Assert.Equal("<small/>", Row(last, DBDocumentType.DOCUMENT, MoveCompany).content);

            // moved by the synchronous move and by the worker, both read back from the file tree
            var search = new List<DocumentSearch> { Search(order[0], DBDocumentType.DOCUMENT), Search(movedNow.Last(), DBDocumentType.DOCUMENT) };
            Dictionary<string, string> readBack = client.getContentDocs(MoveCompany, search).ToDictionary(d => d.guidDocument, d => Read(d.content));
            Assert.Equal(texts[order[0]], readBack[order[0]]);
            Assert.Equal(texts[movedNow.Last()], readBack[movedNow.Last()]);
        }

        [Fact]
        public void WriteContentDoc_StopsMovingWhenTheOldestDocumentCannotMove()
        {
            // a company whose DOCUMENT and OTHER types share the database cm_move
            string connString = ConnString(MoveCompany, DBDocumentType.DOCUMENT);
            // ON CONFLICT DO NOTHING lets the registration run again on every test run without
            // failing.
            Execute(ConfigurationManager.ConnectionStrings["Master"].ConnectionString,
                "INSERT INTO CompanyDatabase VALUES (@company, 'DOCUMENT', @conn), (@company, 'OTHER', @conn) ON CONFLICT DO NOTHING", "company", SharedCompany, "conn", connString);
            Execute(connString, "TRUNCATE DocumentContent");
            // the oldest document, a certificate without a file name, has no file to move to
            string certificate = NewGuid(), last = NewGuid();
            // CERTIFICATE is an OTHER type, but with both types on one database it is written
            // first and so is the oldest row there.
            Assert.True(client.writeContentDoc(SharedCompany, certificate, "", Text("MIIB"), "CERTIFICATE", ""));
            // At 14.5 MB the next write starts both the synchronous move and the worker. The seed
            // gives the same rows on every run.
            Fill(connString, 14.5, new Random(6), (guid, text) => { });

            // both the synchronous move and the worker give up on it, and the document is written
            Assert.True(client.writeContentDoc(SharedCompany, last, "", Text("<small/>"), "CFDI", ""));
            Assert.True(TaskDictionary.getTaskManager(SharedCompany).taskDocument.Wait(TimeSpan.FromSeconds(30)));
            // The certificate is read through the OTHER connection, which here names the same
            // database, and its content is still in the row.
            Assert.Equal("MIIB", Row(certificate, DBDocumentType.OTHER, SharedCompany).content);
            Assert.Equal("<small/>", Row(last, DBDocumentType.DOCUMENT, SharedCompany).content);
        }

        [Fact]
        public void OtherDatabaseTypes_StayInTheOtherDatabaseAndAreNamedByType()
        {
            // ACUSE and CERTIFICATE are stored in the OTHER database like OTHER documents. How
            // they are named on the way back depends on the type.
            string acuse = NewGuid(), certificate = NewGuid();
            client.writeContentDoc(Company, acuse, "acuse.xml", Text("<Acuse/>"), "ACUSE", "");
            client.writeContentDoc(Company, certificate, certificate + ".cer", Text("MIIB"), "CERTIFICATE", "");

            Assert.Equal("<Acuse/>", Row(acuse, DBDocumentType.OTHER).content);
            Dictionary<string, ContentDocument> docs = client.getContentDocs(Company, new List<DocumentSearch> { Search(acuse, DBDocumentType.OTHER), Search(certificate, DBDocumentType.OTHER) })
                .ToDictionary(d => d.guidDocument);
            // The ACUSE was written as "acuse.xml" and comes back named by its guid with ".xml".
            // The certificate keeps the name it was given.
            Assert.Equal(acuse + ".xml", docs[acuse].filename);
            Assert.Equal("application/xml", docs[acuse].contentType);
            Assert.Equal(certificate + ".cer", docs[certificate].filename);
            Assert.Equal("*/*", docs[certificate].contentType);
        }

        [Fact]
        public void OtherDocuments_GetTheirContentTypeFromTheExtension()
        {
            var expected = new Dictionary<string, string> { { "docx", "application/msword" }, { "txt", "text/plain" }, { "xlsx", "application/vnd.ms-excel" }, { "zip", "*/*" } };
            Dictionary<string, string> guids = expected.Keys.ToDictionary(ext => ext, ext => NewGuid());
            foreach (string ext in expected.Keys)
            {
                client.writeContentDoc(Company, guids[ext], guids[ext] + "." + ext, Text(ext), "OTHER", "");
            }

            Dictionary<string, string> contentTypes = client.getContentDocs(Company, guids.Values.Select(g => Search(g, DBDocumentType.OTHER)).ToList())
                .ToDictionary(d => d.guidDocument, d => d.contentType);
            // Comparing whole dictionaries reports every wrong extension in one failure, not just
            // the first one.
            Assert.Equal(expected, expected.Keys.ToDictionary(ext => ext, ext => contentTypes[guids[ext]]));
        }

        [Fact]
        public void Requests_WithoutCompanyDocumentOrContent_OrWithTooManyDocuments_AreRejected()
        {
            Assert.False(client.writeContentDoc("", NewGuid(), "a.xml", Text("<a/>"), "CFDI", ""));
            Assert.False(client.writeContentDoc(Company, "", "a.xml", Text("<a/>"), "CFDI", ""));
            Assert.False(client.deleteContentDoc("", NewGuid(), "CFDI", false));
            Assert.False(client.deleteContentDoc(Company, "", "CFDI", false));
            // A company guid with no databases is rejected on delete, even though writes for such
            // a company succeed.
            Assert.False(client.deleteContentDoc(NewGuid(), NewGuid(), "CFDI", false));

            Assert.Null(client.getContentDocs("", new List<DocumentSearch> { Search(NewGuid(), DBDocumentType.DOCUMENT) }));
            Assert.Null(client.getContentDocs(Company, new List<DocumentSearch>()));
            // 101 searches are rejected with null, while exactly 100 are accepted. Those 100 come
            // back empty because none of the guids exist.
            Assert.Null(client.getContentDocs(Company, Enumerable.Range(0, 101).Select(i => Search(NewGuid(), DBDocumentType.DOCUMENT)).ToList()));
            Assert.Empty(client.getContentDocs(Company, Enumerable.Range(0, 100).Select(i => Search(NewGuid(), DBDocumentType.DOCUMENT)).ToList()));

            List<ContentDocument> batch = Enumerable.Range(0, 101).Select(i => Document(NewGuid(), "a.xml", "<a/>", "CFDI")).ToList();
            // None of these three batches should be written: 101 documents is too many, the
            // company is empty, and the list has no documents. The single check on batch[0] covers
            // the first two, since both contain it.
            client.writeContentDocs(Company, batch);
            client.writeContentDocs("", batch.Take(1).ToList());
            client.writeContentDocs(Company, new List<ContentDocument>());
            Assert.Equal("", Row(batch[0].guidDocument, DBDocumentType.DOCUMENT).guidDocument);
        }
    }
}
