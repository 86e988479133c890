#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ContentManager.Common;
using ContentManager.ContentFileSystem;
using ContentManager.Entities;
using DSLCommon.semaphore;
using SaciLog;
using SaciReferences;
using SaciReferences.ConfigurationServices;

#endregion

namespace ContentManager.Database
{
    /// <summary>
    /// Database of content documents
    /// </summary>
    public class ContentDatabase
    {
        #region Params

        /// <summary>
        /// Reference content filesytem
        /// </summary>
        private static ContentFSUtil contentFS = null;

        /// <summary>
        /// Guid of the company.
        /// </summary>
        private string guidCompany = string.Empty;

        /// <summary>
        /// Reference database configuration
        /// </summary>
        private DefaultDatabase defaultDB;

        /// <summary>
        /// Size in MB who determined the space of backup
        /// </summary>
        private static double BACKUPSPACE = 0;

        /// <summary>
        /// Size in MB who determined the barrier to clearing
        /// when synching process
        /// </summary>
        private static double SYNCLIMITMB = 10;

        /// <summary>
        /// Size by file
        /// </summary>
        private static double SIZEFILE = 8396.8;

        /// <summary>
        /// Management of task
        /// </summary>
        private TaskManager taskManager;

        /// <summary>
        /// Max size by database
        /// </summary>
        private static int maxSizeDB = 0;

        /// <summary>
        /// Max size by log database
        /// </summary>
        private static int maxSizeLogDB = 0;

        /// <summary>
        /// Object for synching process
        /// </summary>
        static readonly object syncRoot = new object();

        /// <summary>
        /// Object for synching process
        /// </summary>
        static readonly object syncRoot2 = new object();

        /// <summary>
        /// Reference to configuration Host
        /// </summary>
        static private ConfigurationClient _config;

        #endregion

        #region Public_Methods

        /// <summary>
        /// Constructor of the class
        /// </summary>
        static ContentDatabase()
        {
            // The static constructor runs once per process, so every instance shares this
            // file-system helper and the three limits read below.
            contentFS = ContentFSUtil.Instance;

            //Configuration of the Host
            _config = new ConfigurationClient();

            // If any setting is missing or not numeric, the failure is only logged. Any limit not
            // yet assigned keeps its default of 0, and later space checks run with that 0.
            try
            {
                // BACKUPSPACE is the reserve that the worker tries to free, and writeContentDoc
                // compares it with the database's free space.
                BACKUPSPACE = Convert.ToDouble(_config.GetValue("ContentManager", "AppSettings", "backupSpace"));
                maxSizeDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                maxSizeLogDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());
            }
            catch (Exception e)
            {
                //Adding log
                SaciLog.Logger.Write(new LogEntry(string.Format("Error al cargar los config - {0}", e.Message), "Trace", 0, 1, TraceEventType.Critical, "ContentDatabase", null));
            }
        }

        /// <summary>
        /// Constructor by guidCompany of the class
        /// </summary>
        /// <param name="guidCompany">Guid of a company.</param>
        public ContentDatabase(string guidCompany)
        {
            // The company guid selects the per-company connection strings and the task and size
            // entries, so one instance must serve only one company.
            this.guidCompany = guidCompany;
            defaultDB = DefaultDatabase.Instance;
            // The company's database directory is looked up here, before any read or write through
            // defaultDB.
            defaultDB.getDatabaseDirectory(guidCompany);
        }

        /// <summary>
        /// Method who determine if the item should be stored on the file system
        /// whether not stored in the database
        /// </summary>
        /// <param guidDoc="Guid of the document"></param>
        /// <param content="Stream of the content"></param>
        /// <param filename="Name of the file"></param>
        /// <param docType="Type of the docoument"></param>
        /// <param documentDate="Date of the document"></param>
        /// <returns>Result of the response</returns>
        public bool writeContentDoc(string guidDoc, Stream content, string filename, string docType, string documentDate)
        {
            // The stream passed in is always disposed in the finally block, on every path, so
            // callers must not use it after this call.
            LoggerMessage<ContentDatabase>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso de guardar el contenido", this);
            bool flag = true;
            DBDetails details = null;
            try
            {
                // Both lookups work on the lowercase type name. The connection string may come
                // back null if the type is unknown or cannot be parsed, or empty if no database is
                // set up for it.
                DBDocumentType DBTypeDoc = getDBDocumentType(docType.ToLower());
                string connString = getConnStringByDocumentType(docType.ToLower());

                // The database is used only when a connection string exists and the type is not
                // OTHER. Every other case falls through to the file-system branch below.
                if (connString != null && !connString.Equals("") && !docType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower()))
                {
                    //Getting free space in database
                    details = getFreeSpaceInDB(docType);
                    // This is the size limit configured for the database. getMaxSizeDB reads it
                    // through the Master connection.
                    double maxSizeDatabase = getMaxSizeDB();

                    // Twice the reserve is kept back from the maximum size. For example, with a
                    // maximum of 10000 and BACKUPSPACE of 500, sizeMinorSpace is 10000 - 1000 =
                    // 9000.
                    double fixedLimit = BACKUPSPACE * 2;
                    double sizeMinorSpace = maxSizeDatabase - fixedLimit;

                    // details is used below without a null check, so getFreeSpaceInDB must return
                    // an object here.
                    LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "El espacio libre en la DB es de " + details.freeSpaceMb, this);

                    //The worker
                    if (BACKUPSPACE >= details.freeSpaceMb && details.databaseSize >= sizeMinorSpace)
                    {
                        LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia validación del worker", this);
                        // Task state is kept per company in TaskDictionary. Every change below is
                        // written back with setTaskManager so that other calls see it.
                        taskManager = TaskDictionary.getTaskManager(guidCompany);
                        // CFDI-type documents and other documents have separate flags and tasks,
                        // so a move in one database does not block the other.
                        if (DBTypeDoc == DBDocumentType.DOCUMENT)
                        {
                            LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el worker del CFDI", this);
                            // If a token source exists and no move is marked as running, the move
                            // runs inline on this request's thread. The flag is set and stored
                            // first, so a concurrent call sees the move as busy.
                            if (taskManager.tokenSource != null && !taskManager.isMoveDocument)
                            {
                                //Define the process in running
                                taskManager.isMoveDocument = true;
                                TaskDictionary.setTaskManager(guidCompany, taskManager);

                                //Process move document
                                moveDocumentToFSWorker(docType);

                                //Defining the end of the process
                                if (!taskManager.tokenSource.Token.IsCancellationRequested)
                                {
                                    taskManager.isMoveDocument = false;
                                    TaskDictionary.setTaskManager(guidCompany, taskManager);
                                }
                            }
                            else if (taskManager.taskDocument == null || taskManager.taskDocument.Status == TaskStatus.RanToCompletion)
                            {
                                //Process move document
                                taskManager.taskDocument = new Task(() =>
                                {
                                    moveDocumentToFSWorker(docType);
                                });
                                taskManager.taskDocument.Start();
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                            }
                        }
                        else if (DBTypeDoc == DBDocumentType.OTHER)
                        {
                            LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el worker de Otros", this);
                            if (taskManager.tokenSource != null && !taskManager.isMoveOther)
                            {
                                //Define the process in running
                                taskManager.isMoveOther = true;
                                TaskDictionary.setTaskManager(guidCompany, taskManager);

                                //Process move document
                                moveDocumentToFSWorker(docType);

                                //Defining the end of the process
                                if (!taskManager.tokenSource.Token.IsCancellationRequested)
                                {
                                    taskManager.isMoveOther = false;
                                    TaskDictionary.setTaskManager(guidCompany, taskManager);
                                }
                            }
                            else if (taskManager.taskOther == null || taskManager.taskOther.Status == TaskStatus.RanToCompletion)
                            {
                                //Process move document
                                taskManager.taskOther = new Task(() =>
                                {
                                    moveDocumentToFSWorker(docType);
                                });
                                taskManager.taskOther.Start();
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                            }
                        }
                    }

                    //The sync process
                    if (details.freeSpaceMb <= SYNCLIMITMB && details.databaseSize >= sizeMinorSpace)
                    {
                        double fileSize = 0;
                        double startSpace = 0;
                        double endSpace = 0;
                        double freeSpace = 0;

                        LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia a pasar archivos de manera sincrona", this);
                        // The freed amount is measured against this starting data size, not
                        // against the free-space figure.
                        startSpace = getFreeSpaceInDB(docType).dataSize;

                        //Move to filesystem synchronously
                        do
                        {
                            DocContent doc;
                            // The loop stops when no oldest document with content is left, or when it
                            // cannot be moved, even if the target was not reached.
                            if ((doc = getOldestDocument(connString)) == null)
                                break;

                            if (!moveDocumentToFS(doc))
                                break;
                            // The target is the estimated stored size of the incoming stream. For
                            // example, a 2 MB (2097152-byte) stream gives 2097152 * 1.5 / 1024 /
                            // 1024 = 3 MB.
                            fileSize = calculateSizeFile(content.Length);

                            endSpace = getFreeSpaceInDB(docType).dataSize;
                            // Moving continues while the freed space is at or below that estimate,
                            // so the loop ends only once strictly more than the estimate has been
                            // freed.
                            freeSpace = startSpace - endSpace;
                        } while (freeSpace <= fileSize);
                    }

                    // The document is stored in the database even when the move loops above freed
                    // less than they aimed for.
                    flag = insertDocumentContent(connString, guidDoc, docType, filename, content, documentDate);
                }
                else
                {
                    //Full of space
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Guarda el documento en el file system", this);
                    // CERTIFICATE and OTHER keep their own file names. Every other type is stored
                    // as guid + ".xml". The same rule appears in deleteDocument, moveDocumentToFS
                    // and getContentByType, and all four must stay in step.
                    string filenameFS = ((!docType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower())) && (!docType.ToLower().Equals(DocumentType.CERTIFICATE.ToString().ToLower()))) ? guidDoc + ".xml" : filename;
                    // writeContent returns the file name it actually used through the out
                    // parameter, and that name replaces filename in the row inserted below.
                    string subDirectory = contentFS.writeContent(guidCompany, filenameFS, content, DBTypeDoc, out filename);

                    // A null subdirectory means the file was not written, so no row is inserted.
                    if (subDirectory == null)
                    {
                        LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontró un subdirectorio para el archivo", this);
                        return false;
                    }
                    // Null content together with a subdirectory makes the row a pointer to the
                    // file on the file system. getContentByType then reads the file, because the
                    // stored content is empty.
                    flag = insertDocumentContent(connString, guidDoc, docType, filename, null, documentDate, subDirectory);
                }
            }
            catch (Exception e)
            {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                flag = false;
            }
            finally
            {
                // insertDocumentContent may already have disposed this stream. Disposing it again
                // here does no harm for .NET streams.
                content.Dispose();
            }

            LoggerMessage<ContentDatabase>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso de guardar el contenido", this);
            return flag;
        }

        /// <summary>
        /// Method who return the enumerable with de filenames of the content
        /// </summary>
        /// <param guidDocs="List guids of the documents"></param>
        /// <returns>Enumerable of the contents</returns>
        public IEnumerable<ContentDocument> getContentsDocuments(List<DocumentSearch> guidDocs)
        {
            LoggerMessage<ContentDatabase>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia la busqueda del documento", this);
            // Where is lazy, so each Count() and each later use enumerates guidDocs again. Entries
            // of any other dbDocumentType are dropped from the result.
            IEnumerable<DocumentSearch> enumDocuments = guidDocs.Where(p => p.dbDocumentType == DBDocumentType.DOCUMENT);
            IEnumerable<DocumentSearch> enumOthers = guidDocs.Where(p => p.dbDocumentType == DBDocumentType.OTHER);

            List<ContentDocument> contentsCFDI = new List<ContentDocument>();
            List<ContentDocument> contentOther = new List<ContentDocument>();

            // getContentByType is called only for a non-empty set, because the Aggregate there
            // throws on an empty sequence.
            if (enumDocuments.Count() > 0)
            {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Recupera el contenido de los documentos CFDI", this);
                contentsCFDI = getContentByType(enumDocuments, DBDocumentType.DOCUMENT);
            }
            if (enumOthers.Count() > 0)
            {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Recupera el contenido de los documentos Otros", this);
                contentOther = getContentByType(enumOthers, DBDocumentType.OTHER);
            }

            // The result lists documents first and other documents after them, not in the order of
            // guidDocs.
            var contents = contentsCFDI.Concat(contentOther);
            LoggerMessage<ContentDatabase>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la busqueda del documento", this);
            return contents;
        }

        /// <summary>
        /// Method who delete the file system or DB by Guid
        /// </summary>
        /// <param guidDoc="Guid of the document"></param>
        /// <returns>Result of the process</returns>
        public bool deleteDocument(string guidDoc, string docType, bool keepFile = false)
        {
            var sqlProvider = SQLProvider.Instance;

            //Getting the connection string
            string docTypeFilter = docType.ToLower();
            // The type and connection string come from the lowercase docType, the same way
            // writeContentDoc gets them.
            var type = getDBDocumentType(docTypeFilter);
            string connString = getConnStringByDocumentType(docTypeFilter);

            LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La cadena de conexion a la base de datos es " + connString, this);
            // A missing or empty connection string means there is no database for this type, so
            // nothing is deleted and false is returned.
            if (String.IsNullOrEmpty(connString))
            {
                LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontro una cadena de conexion a la base de datos", this);
                return false;
            }
            //Recovery subdirectory
            DocContent content = sqlProvider.getDocumentContenByGuid(guidDoc, connString);

            // An empty subDirectory means the content lives in the database row, so there is no
            // file to delete. When keepFile is true, the file is never deleted.
            if (!content.subDirectory.Equals("") && !keepFile)
            {
                //delete file system
                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Elimina el contenido del documento del File System", this);
                // This uses the same naming rule as writeContentDoc, so the delete targets the
                // file that the write created.
                string filename = ((!docTypeFilter.Equals(DocumentType.OTHER.ToString().ToLower())) && (!docTypeFilter.Equals(DocumentType.CERTIFICATE.ToString().ToLower()))) ? guidDoc + ".xml" : content.filename;
                contentFS.delete(guidCompany, filename, content.subDirectory, type);
                LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "El nombre del archivo a eliminar es " + filename, this);
            }

            // With keepFile, the database content is first written out to the file system, and
            // only then is the row deleted.
            if (keepFile)
            {
                moveDocumentToFS(content);
            }
            // The row is always deleted when a connection string exists, whether or not a file was
            // deleted.
            return sqlProvider.deleteDocument(guidDoc, connString);
        }

        /// <summary>
        /// Method who move the document to file system
        /// </summary>
        /// <param document="Document to move"></param>
        /// <returns>Result of the process</returns>
        public bool moveDocumentToFS(DocContent document)
        {
            var sqlProvider = SQLProvider.Instance;
            // The method returns true only when the file was written and the row update succeeded.
            // Any exception is logged and false is returned.
            bool flag = false;
            Stream content = null;
            try
            {
                //Getting the connection string
                string valueDocType = document.documentType.ToLower();
                var type = getDBDocumentType(valueDocType);
                string connString = getConnStringByDocumentType(valueDocType);

                LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La cadena de conexion a la base de datos es " + connString, this);

                //Define the name of the file
                string filename = ((!valueDocType.Equals(DocumentType.OTHER.ToString().ToLower())) && (!valueDocType.Equals(DocumentType.CERTIFICATE.ToString().ToLower()))) ? document.guidDocument + ".xml" : document.filename;

                LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "El documento a mover al File System es " + filename, this);

                //conver the string
                content = convertStringToStream(document.content);

                //move to file system
                string fileNameResponse = "";
                // The subdirectory returned here is what updateDocument stores, linking the row to
                // the file.
                string subdirectory = contentFS.writeContent(guidCompany, filename, content, type, out fileNameResponse);

                //Update the content document
                if (!connString.Equals(""))
                {
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Se actualiza los datos del contenido en DB", this);
                    flag = sqlProvider.updateDocument(document.guidDocument, subdirectory, connString);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and are not rethrown. The false result stops callers' move
                // loops.
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            finally
            {
                // content stays null if an exception happens before the conversion, hence the
                // check before disposing.
                if (content != null)
                {
                    content.Dispose();
                }
            }

            return flag;
        }

        /// <summary>
        /// Method to move the document to filesystem.
        /// </summary>
        public void moveDocumentToFSWorker(string docType)
        {
            // The fresh guid makes the dictionary key unique to this run. The reference guid ties
            // together the start and end entries of the run.
            Guid idProvider = Guid.NewGuid();
            Guid reference = Guid.NewGuid();
            bool isFirstMove = true;

            DBDocumentType DBTypeDoc = getDBDocumentType(docType);
            string connString = getConnStringByDocumentType(docType);
            // The task entry is read once. Cancellation requests on its token source are still
            // seen on each pass, because the token source object is shared.
            TaskManager taskM = TaskDictionary.getTaskManager(guidCompany);

            LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La cadena de conexion a la base de datos es " + connString, this);

            if (connString.Equals(""))
            {
                LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontro una cadena de conexion a la base de datos", this);
                return;
            }

            DBDetails details = null;
            double startSpace = 0;
            double freeSpace = 0;
            // The worker aims to free twice the reserve. For example, with BACKUPSPACE of 500 the
            // target starts at 1000.
            double backupSpace = BACKUPSPACE * 2;
            // The key has the form "companyGuid:runGuid".
            string idDictionary = $"{guidCompany}:{idProvider.ToString()}";
            ProviderProcess processType = (DBTypeDoc == DBDocumentType.DOCUMENT) ? ProviderProcess.MoveDocumment : ProviderProcess.MoveOther;

            try
            {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Se inician a mover los documentos al file system", this);

                //Searching in dictionary, activating default process.
                ProviderDictionary.canProcessProviderException(idDictionary, processType, reference.ToString());

                //Start tracking space before running process.
                startSpace = getFreeSpaceInDB(docType).dataSize;

                //Try to bring the free space near BACKUPSPACE value.
                do
                {
                    DocContent doc;
                    double calculateSpaceAfter = 0;

                    // The loop ends early when there is nothing left to move, or, on the check
                    // below, when cancellation is requested.
                    if ((doc = getOldestDocument(connString)) == null)
                        break;

                    //Thread cancellation
                    if (taskM.tokenSource != null)
                    {
                        if (taskM.tokenSource.Token.IsCancellationRequested)
                        {
                            LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, "Cancelación del proceso", this);
                            break;
                        }
                    }

                    // A document that cannot be moved stays the oldest, so the loop ends here.
                    if (!moveDocumentToFS(doc))
                        break;

                    details = getFreeSpaceInDB(docType);
                    calculateSpaceAfter = details.dataSize;
                    freeSpace = startSpace - calculateSpaceAfter;
                    // On the first pass only, if used space is at or below the target, the target
                    // is reset to the reserve plus half the used space. For example, with
                    // BACKUPSPACE of 500 and 800 used, the target becomes 500 + 400 = 900. The
                    // single & evaluates both sides, but the result is the same as &&.
                    if (backupSpace >= details.usedSpaceMb & isFirstMove)
                    {
                        double relationSpace = details.usedSpaceMb / 2;
                        backupSpace = BACKUPSPACE + relationSpace;
                        isFirstMove = false;
                    }
                } while (freeSpace <= backupSpace);

                //Ending process
                string finalValue = "0|0|0|||";
                // The end entry always has the value "0|0|0|||". On an exception, the error
                // message is appended after it.
                ProviderDictionary.setValueDictionaryProcess(idDictionary, finalValue, processType, reference.ToString());

                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina de mover los documentos al file system", this);
            }
            catch (Exception e)
            {
                ProviderDictionary.setValueDictionaryProcess(idDictionary, "0|0|0|||" + e.Message, processType, reference.ToString());
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error el worker no se pudo ejecutar " + e.Message, this);
            }
        }

        #endregion

        #region Private_Methods

        /// <summary>
        /// Method who return the item older.
        /// </summary>
        /// <returns>Item older</returns>
        private DocContent getOldestDocument(string connString)
        {
            // The provider is asked again until it returns null or a document with non-empty
            // content. Rows whose content has already moved to the file system are skipped this
            // way.
            var sqlProvider = SQLProvider.Instance;
            DocContent doc = null;

            do
            {
                doc = sqlProvider.getOldestContentDocument(connString);
            } while (doc != null && (doc.content == null || doc.content.Equals("")));

            return doc;
        }

        /// <summary>
        /// Method who sae the file size determine for future purges
        /// </summary>
        /// <param docType="Type of document"></param>
        /// <param sizeFile="Size of the file"></param>
        /// <param dbType="Type of database"></param>
        private void saveFileSize(string docType, long sizeFile, DBDocumentType dbType)
        {
            // Sizes in the size dictionary are kept in bytes. The used space reported in MB is
            // converted back with * 1024 * 1024.
            double usedSpace = 0;
            // The pattern takes the leading letters of docType. Enum.Parse throws if they name no
            // DocumentType.
            Regex docTypeRegex = new Regex("([a-zA-Z]*)");
            Match regexMatch = docTypeRegex.Match(docType);

            if ((DocumentType)Enum.Parse(typeof(DocumentType), regexMatch.Value.Trim().ToUpper()) != DocumentType.OTHER)
            {
                //Getting the object model
                SizeDBEntity mSizeDB = SizeDBDictionary.getSizeDB(guidCompany);

                //Validation data base empty
                if (mSizeDB.sizeDocContent == 0 || mSizeDB.sizeOtherContent == 0)
                {
                    getFreeSpaceAndUsedSpace(docType, out usedSpace);
                    double recordSize = (usedSpace != 0) ? usedSpace * 1024 * 1024 : 0;

                    if (dbType == DBDocumentType.DOCUMENT)
                    {
                        mSizeDB.sizeDocContent = recordSize;
                    }
                    else
                    {
                        mSizeDB.sizeOtherContent = recordSize;
                    }
                }

                //Sum size document in BD
                double sizeFileConvert = convertSizeFile(sizeFile);
                // Only "cfd" and "cfdi" count toward sizeDocContent. Every other non-OTHER type
                // adds to sizeOtherContent.
                if (docType.ToLower().Equals("cfdi") || docType.ToLower().Equals("cfd"))
                {
                    mSizeDB.sizeDocContent += sizeFileConvert;
                }
                else
                {
                    mSizeDB.sizeOtherContent += sizeFileConvert;
                }

                SizeDBDictionary.setSizeDB(guidCompany, mSizeDB);
            }
        }

        /// <summary>
        /// Method who remove the file size for future purges
        /// </summary>
        /// <param docType="Type of the document"></param>
        /// <param sizeFile="Size of the file"></param>
        private void removeFileSize(string docType, long sizeFile)
        {
            Regex docTypeRegex = new Regex("([a-zA-Z]*)");
            Match regexMatch = docTypeRegex.Match(docType);

            if ((DocumentType)Enum.Parse(typeof(DocumentType), regexMatch.Value.Trim().ToUpper()) != DocumentType.OTHER)
            {
                //Getting the object model
                SizeDBEntity mSizeDB = SizeDBDictionary.getSizeDB(guidCompany);

                // This subtracts the same 1.5x estimate that saveFileSize adds, so each add and
                // remove pair cancels out.
                double sizeFileConvert = convertSizeFile(sizeFile);
                if (docType.ToLower().Equals("cfdi") || docType.ToLower().Equals("cfd"))
                {
                    mSizeDB.sizeDocContent -= sizeFileConvert;
                }
                else
                {
                    mSizeDB.sizeOtherContent -= sizeFileConvert;
                }

                SizeDBDictionary.setSizeDB(guidCompany, mSizeDB);
            }
        }

        #region For_SQl_Space

        /// <summary>
        /// Method who returned the space free and used in database
        /// </summary>
        /// <param docType="Type of database"></param>
        /// <returns>objet with the free space</returns>
        private DBDetails getFreeSpaceInDB(string docType)
        {
            LoggerMessage<ContentDatabase>.loggerStart(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para recuperar el espacio libre", this);
            var sqlProvider = SQLProvider.Instance;
            string connString = getConnStringByDocumentType(docType.ToLower());
            // The same connection string rule applies as for writes, so this measures the database
            // that the type is written to.
            DBDetails details = sqlProvider.getSpaceUsed(connString);

            LoggerMessage<ContentDatabase>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina el proceso para recuperar el espacio libre", this);
            return details;
        }

        /// <summary>
        /// Method who returned the space configured to the database
        /// </summary>
        /// <returns>Size configured</returns>
        private double getMaxSizeDB()
        {
            var sqlProvider = SQLProvider.Instance;
            // The size limit is read through the Master connection, not through the company's
            // content database.
            string connString = DSLCommon.SQLStorage.SqlConnector.getConnectionString("Master");
            return sqlProvider.getMaxSizeDB(maxSizeDB, maxSizeLogDB, connString);
        }

        /// <summary>
        /// Method who return an float value with the free space on the database
        /// </summary>
        /// <param docType="Type of database"></param>
        /// <returns>Size of free space on the database</returns>
        private double getFreeSpaceAndUsedSpace(string docType, out double usedSpace)
        {
            usedSpace = 0;
            var sqlProvider = SQLProvider.Instance;
            string connString = getConnStringByDocumentType(docType.ToLower());
            return sqlProvider.getFreeSpaceInDB(connString, maxSizeDB, maxSizeLogDB, out usedSpace);
        }

        /// <summary>
        /// Method who return the space used by the Doc
        /// </summary>
        /// <param docType="Type of the database"></param>
        /// <returns>Space used in BD</returns>
        private double getUsedSpace(string docType)
        {
            double usedSpace = 0;
            SizeDBEntity mSizeDB = SizeDBDictionary.getSizeDB(guidCompany);
            if (mSizeDB.sizeDocContent != 0 || mSizeDB.sizeOtherContent != 0)
            {
                // The cached byte counters are returned in MB, rounded to 4 places. For example,
                // 3145728 bytes gives 3.0.
                usedSpace = Math.Round(((getDBDocumentType(docType.ToLower()) == DBDocumentType.DOCUMENT) ? mSizeDB.sizeDocContent : mSizeDB.sizeOtherContent) / 1024 / 1024, 4);
            }
            else
            {
                // When both counters are 0, the value comes from the database instead of the
                // cache.
                getFreeSpaceAndUsedSpace(docType, out usedSpace);
            }

            return usedSpace;
        }

        #endregion

        /// <summary>
        /// Method who return the list of content by DB Type
        /// </summary>
        /// <param guidDocs="List guids of the documents"></param>
        /// <param DBDocType="Type of database"></param>
        /// <returns>The list of the contents</returns>
        private List<ContentDocument> getContentByType(IEnumerable<DocumentSearch> guidDocs, DBDocumentType DBDocType)
        {

            var sqlProvider = SQLProvider.Instance;
            List<ContentDocument> contents = new List<ContentDocument>();
            string connString = getConnStringByDocumentType(DBDocType);
            ContentDocument content = null;

            LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, "La cadena de conexion a la base de datos es " + connString, this);
            // An empty connection string sends the lookup to the file system, using the guid
            // alone.
            if (!connString.Equals(""))
            {
                //Condition to search
                string condition = guidDocs.Select(p => getConditionFormat(p.guidDocument)).Aggregate((i, j) => i + " OR " + j);

                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Recupera los datos de los documentos CFDI", this);
                List<DocContent> docs = sqlProvider.getContentDocument(condition, connString);

                if (docs.Count > 0)
                {
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Inicia el proceso para obtener el contenido", this);
                    foreach (DocContent doc in docs)
                    {
                        content = new ContentDocument();
                        // Here the type is parsed case-sensitively and becomes UNDEFINED if it
                        // does not match. That changes both the content type and the documentType
                        // that is returned.
                        DocumentType DocType = getDocumentType(doc.documentType);
                        DBDocumentType DBTypeDoc = getDBDocumentType(doc.documentType);

                        string filename = !(doc.documentType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower()) || 
                            doc.documentType.ToLower().Equals(DocumentType.CERTIFICATE.ToString().ToLower())) ? doc.guidDocument + ".xml" : doc.filename;

                        var contentType = getContentType(DocType, doc.filename);

                        content.documentType = DocType.ToString();
                        content.filename = filename;
                        content.guidDocument = doc.guidDocument;
                        content.documentDate = doc.documentDate;
                        content.contentType = (!contentType.Equals("")) ? contentType : "*/*";

                        //Return file system or content database
                        if (doc.content.Equals(""))
                        {
                            content.content = contentFS.getContentFile(guidCompany, filename, doc.subDirectory, DBTypeDoc);
                        }
                        else
                        {
                            content.content = convertStringToStream(doc.content);
                        }
                        contents.Add(content);
                    }
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Termina el proceso para obtener el contenido", this);
                }
            }
            else
            {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "No se encontro una base de datos definida", this);
                foreach (DocumentSearch doc in guidDocs)
                {
                    content = new ContentDocument();
                    string filename = doc.guidDocument + ".xml";
                    content.guidDocument = doc.guidDocument;
                    content.filename = filename;
                    // In this branch every file name is guid + ".xml", and no content type or date
                    // is set.
                    content.content = contentFS.getContentFile(guidCompany, doc.guidDocument, doc.dbDocumentType);
                    contents.Add(content);
                }
            }
            return contents;
        }

        /// <summary>
        /// Method who return condition to search
        /// </summary>
        /// <param guidDoc="Guid of the document"></param>
        /// <returns>coondition to search</returns>
        private string getConditionFormat(string guidDoc)
        {
            // Doubling single quotes keeps the guid inside the SQL string literal. A null guid
            // gives an empty literal.
            return $"GuidDocument = '{guidDoc?.Replace("'", "''")}'";
        }

        /// <summary>
        /// Method who insert the document in the database
        /// </summary>
        /// <param connString="Connection string to the database"></param>
        /// <param guidDoc="Guid of the document"></param>
        /// <param filename="Name of the file"></param>
        /// <param content="Stream of the document"></param>
        /// <returns>Result of the process.</returns>
        private bool insertDocumentContent(string connString, string guidDoc, string docType, string filename, Stream content = null, string documentDate = "", string subDirectory = "")
        {
            try
            {
                var sqlProvider = SQLProvider.Instance;
                LoggerMessage<ContentDatabase>.loggerStart(MethodBase.GetCurrentMethod().Name, "Incia la insercion en la base de datos", this);

                // The conversion disposes the stream. The finally block below disposes it again.
                string contentStr = (content != null) ? convertStreamToString(content) : null;
                int result = sqlProvider.insertDocumentContent(connString, guidDoc, docType, filename, contentStr, subDirectory, documentDate);

                // The provider's result codes are handled as follows: 1 is success, 2 is logged as
                // a warning, and 3 is logged as an error. Only 1 returns true.
                if (result == 3)
                {
                    LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, $"Error al insertar el documento {filename}", this);
                }
                else if (result == 2)
                {
                    LoggerMessage<ContentDatabase>.loggerError(MethodBase.GetCurrentMethod().Name, $"Warning al insertar el documento {filename}", this);
                }

                LoggerMessage<ContentDatabase>.loggerStop(MethodBase.GetCurrentMethod().Name, "Termina la insercion en la base de datos", this);
                return result == 1;
            }
            catch (Exception e)
            {
                // An exception is logged and is not rethrown, so the method returns false.
                LoggerMessage<ContentDatabase>.loggerStop(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }
            finally
            {
                if (content != null)
                {
                    content.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Method who convert the Stream to string
        /// </summary>
        /// <param content="Stream of the document"></param>
        /// <returns>Values of the content</returns>
        private string convertStreamToString(Stream content)
        {
            // Rewinding requires a seekable stream. A non-seekable stream throws here, and
            // insertDocumentContent's catch turns that into false.
            content.Position = 0;
            LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Obtiene el contenido del documento desde el Stream", this);
            // StreamReader assumes UTF-8 unless it detects a byte-order mark. Disposing the reader
            // also closes content.
            using (var sr = new StreamReader(content))
            {
                var myStr = sr.ReadToEnd();
                content.Dispose();
                return myStr;
            }
        }

        /// <summary>
        /// Method who convert the string to Stream
        /// </summary>
        /// <param content="Content of the file"></param>
        /// <returns>The Stream of the conntent of the file</returns>
        private Stream convertStringToStream(string content)
        {
            LoggerMessage<ContentDatabase>.loggerInfo(MethodBase.GetCurrentMethod().Name, "Obtiene un Stream desde el contenido del documento", this);
            // The writer is deliberately left undisposed, because disposing it would close the
            // MemoryStream being returned.
            MemoryStream str = new MemoryStream();
            // Encoding.UTF8 makes the writer emit a byte-order mark before the text.
            var writer = new StreamWriter(str, Encoding.UTF8);
            writer.Write(content);
            writer.Flush();
            // The stream is rewound so that readers start at the first byte.
            str.Position = 0;
            return str;
        }

        #region Methods_Get_Configuration

        /// <summary>
        /// Method who return the connectionstring for the type document
        /// </summary>
        /// <param DBdocType="Type of database"></param>
        /// <returns>Cannection string to the database</returns>
        private string getConnStringByDocumentType(DBDocumentType DBdocType)
        {
            string connStr = defaultDB.getContentConnStrByType(guidCompany, DBdocType);
            // This overload only passes the value through. An empty string stays empty, and
            // callers test it with Equals("").
            if (connStr.Equals(""))
            {
                return "";
            }
            return connStr;
        }

        /// <summary>
        /// Method who return the connectionstring for the type document
        /// </summary>
        /// <param typeDocument="Type of content"></param>
        /// <returns>Cannection string to the database</returns>
        private string getConnStringByDocumentType(string typeDocument)
        {
            string connStr = null;
            // An empty mapping returns null rather than "". Callers must treat both null and "" as
            // meaning there is no database.
            string documentType = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(typeDocument);

            if (documentType.Equals("")) {
                return null;
            }

            try
            {
                // The parse ignores case. If the value names no DBDocumentType, the method logs
                // and returns null.
                DBDocumentType type = (DBDocumentType)Enum.Parse(typeof(DBDocumentType), documentType, true);
                connStr = defaultDB.getContentConnStrByType(guidCompany, type);
            }
            catch (Exception e)
            {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                return null;
            }

            return connStr;
        }

        #endregion


        #region Methods_Cast

        /// <summary>
        /// Get the type of doc
        /// </summary>
        /// <param docType="Type doc"></param>
        /// <returns>Type of doc</returns>
        private DBDocumentType getDBDocumentType(DocumentType docType)
        {
            // Any DocumentType not listed stays UNDEFINED, which is neither DOCUMENT nor OTHER, so
            // the callers' DOCUMENT and OTHER branches skip it.
            DBDocumentType result = DBDocumentType.UNDEFINED;
            switch (docType)
            {
                case DocumentType.CFD:
                case DocumentType.CFDI:
                case DocumentType.RETENCIONES:
                case DocumentType.NOMINA:
                case DocumentType.PAGO:
                    result = DBDocumentType.DOCUMENT;
                    break;
                case DocumentType.NA:
                case DocumentType.CERTIFICATE:
                case DocumentType.METADATA:
                case DocumentType.ACUSE:
                case DocumentType.TIMBREFISCAL:
                case DocumentType.VALIDATIONRESULT:
                case DocumentType.OTHER:
                case DocumentType.POLIZAS:
                case DocumentType.BALANZA:
                case DocumentType.CATALOGOCUENTAS:
                case DocumentType.AUXILIARFOLIOS:
                case DocumentType.AUXILIARCTAS:
                case DocumentType.DPIVA:
                case DocumentType.ACUSEDPIVA:
                case DocumentType.UNDEFINED:
                    result = DBDocumentType.OTHER;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Get the type of doc
        /// </summary>
        /// <param docType="Type doc"></param>
        /// <returns>Type of doc</returns>
        private DBDocumentType getDBDocumentType(string typeDocument)
        {
            // An unparseable mapping is logged and gives UNDEFINED instead of throwing.
            DBDocumentType result = DBDocumentType.UNDEFINED;
            string documentType = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(typeDocument);

            try
            {
                result = (DBDocumentType)Enum.Parse(typeof(DBDocumentType), documentType, true);
            }
            catch (Exception e)
            {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
            }

            return result;
        }

        /// <summary>
        /// Method who get the DocumentType
        /// </summary>
        /// <param docTypeStr="String of content"></param>
        /// <returns>The type of document</returns>
        private DocumentType getDocumentType(string docTypeStr)
        {
            DocumentType docType = DocumentType.UNDEFINED;

            try
            {
                // Unlike the overload above, this parse is case-sensitive, so a name that differs
                // only in case becomes UNDEFINED.
                docType = (DocumentType)Enum.Parse(typeof(DocumentType), docTypeStr);
            }
            catch (Exception)
            {
                docType = DocumentType.UNDEFINED;
            }

            return docType;
        }

        /// <summary>
        /// Method who get the type of content
        /// </summary>
        /// <param DocumentType="Type of document"></param>
        /// <param filename="Name of the file"></param>
        /// <returns>The type of content</returns>
        private string getContentType(DocumentType docType, string filename)
        {
            // Types not listed in the switch, such as CERTIFICATE, NA and METADATA, return an
            // empty string.
            string contentType = string.Empty;
            switch (docType)
            {
                //XML
                case DocumentType.CFD:
                case DocumentType.CFDI:
                case DocumentType.ACUSE:
                case DocumentType.VALIDATIONRESULT:
                case DocumentType.POLIZAS:
                case DocumentType.BALANZA:
                case DocumentType.CATALOGOCUENTAS:
                case DocumentType.RETENCIONES:
                case DocumentType.AUXILIARFOLIOS:
                case DocumentType.AUXILIARCTAS:
                case DocumentType.DPIVA:
                case DocumentType.ACUSEDPIVA:
                case DocumentType.NOMINA:
                case DocumentType.PAGO:
                    contentType = "application/xml";
                    break;
                case DocumentType.OTHER:

                    contentType = getOtherContentType(filename);
                    break;
            }
            return contentType;
        }

        /// <summary>
        /// Method who return the type of content
        /// </summary>
        /// <param filename="Name of the file"></param>
        /// <returns>The type of content</returns>
        private string getOtherContentType(string filename)
        {
            string contentType = string.Empty;
            // The extension is matched as it is written in the file name, so an upper-case
            // extension such as "PDF" matches no case and gives an empty string.
            switch (getExtension(filename))
            {
                case "pdf":
                    contentType = "application/pdf";
                    break;
                case "doc":
                case "docx":
                    contentType = "application/msword";
                    break;
                case "txt":
                    contentType = "text/plain";
                    break;
                case "xls":
                case "xlsx":
                    contentType = "application/vnd.ms-excel";
                    break;
            }
            return contentType;
        }

        /// <summary>
        /// Method who get the extencion of a string
        /// </summary>
        /// <param filename="Name of the file"></param>
        /// <returns>The extencion of the filename</returns>
        private string getExtension(string filename)
        {
            // Only letters after the last dot count. An extension that contains a digit, or a name
            // with no dot, gives an empty string.
            Match m = Regex.Match(filename, @"(\.)([a-zA-Z]*)$", RegexOptions.IgnoreCase);
            string msg = $"La extension del documento es - {filename}";
            LoggerMessage<ContentDatabase>.loggerVerbose(MethodBase.GetCurrentMethod().Name, msg, this);

            try
            {
                return m.Success ? m.Groups[2].Value : "";
            }
            catch (Exception e)
            {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodBase.GetCurrentMethod().Name, "No se puede recuperar la extension del documento" + e.Message, this);
                return "";
            }
        }

        /// <summary>
        /// Method who determine the size of a file to save size in database
        /// </summary>
        /// <param sizeFile="Size of the file"></param>
        /// <returns>Size in MB</returns>
        private double calculateSizeFile(long sizeFile)
        {
            // This gives the estimated stored size in MB, rounded to 4 places. For example,
            // 1048576 bytes gives 1.5.
            return Math.Round((convertSizeFile(sizeFile) / 1024 / 1024), 4);
        }

        /// <summary>
        /// Method to estimate the stored size of a file
        /// </summary>
        /// <param sizeFile="Size of the file"></param>
        /// <returns></returns>
        private double convertSizeFile(long sizeFile)
        {
            // Stored size is estimated at 1.5 times the raw byte count. For example, 1000 bytes
            // gives 1500.
            return (sizeFile * 1.5);
        }

        #endregion        

        #endregion
    }
}
