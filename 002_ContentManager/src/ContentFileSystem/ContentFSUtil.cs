/*
 * Stores, reads and deletes company documents on disk under a root folder read from configuration.
 * getPathFS builds, and creates if needed, the per-company, per-type folder. writeContent asks
 * getSubDirectoryToUse for the letter folder with the lowest in-memory count in
 * DirectoryDictionary, copies the stream there and returns that letter. Callers pass the letter
 * and file name back to getContentFile or delete. Caller-supplied names pass through isPlainName
 * before being combined into paths, and a static lock serializes every file replace-and-write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ContentManager.Common;
using SaciReferences.ConfigurationServices;
using ContentManager.Entities;
using System.Linq;
using System.Text.RegularExpressions;

namespace ContentManager.ContentFileSystem
{
    public class ContentFSUtil
    {
        /// <summary>
        /// Declared volatile so the double-checked read in Instance sees a fully constructed
        /// object.
        /// </summary>
        private static volatile ContentFSUtil instance;
        private static object syncInst = new Object();
        /// <summary>
        /// Static lock held around each delete-then-create of a file, so two writeContent calls
        /// never copy at the same time, even for different companies.
        /// </summary>
        private static object syncRoot = new Object();

        private SaciReferences.ConfigurationServices.ConfigurationClient _config;

        /// <summary>
        /// Suffix of the per-company root folder, giving &lt;guid&gt;_SQL.
        /// </summary>
        private string PREFIX_SQL = "SQL";
        private string prefixPathFSD = "";
        private string prefixPathFSO = "";
        private string pathFS = "";
        /// <summary>
        /// Letter subfolders that files are spread across; existsDirectories expects exactly this
        /// many, 26.
        /// </summary>
        private string[] directories = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        /// <summary>
        /// Reads the two folder prefixes and the root path from the configuration service once and
        /// keeps them in fields. Later setting changes are not seen by an instance already built.
        /// </summary>
        public ContentFSUtil()
        {
            _config = new ConfigurationClient();              
            prefixPathFSD = (string)_config.GetValue("ContentManager", "AppSettings", "prefixFSDocument");
            prefixPathFSO = (string)_config.GetValue("ContentManager", "AppSettings", "prefixFSOther");
            pathFS = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");            
        }

        public static ContentFSUtil Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each constructing
                // one.
                if (instance == null)
                {
                    lock (syncInst)
                    {
                        if (instance == null)
                        {
                            instance = new ContentFSUtil();
                        }                        
                    }                    
                }
                                
                return instance;
            }
        }

        /// <summary>
        /// Metodo que escribe un documento en el File System
        /// </summary>
        /// <param name="guidCompany">Guid correspondiente a la Company Key</param>
        /// <param name="guidDoc">Id del Documento en el File System</param>
        /// <param name="fileStream">Contenido del documento en memoria</param>
        /// <param name="docType">Tipo de documento DOCUMENTO/OTRO</param>
        /// <param name="auxPath">Nombre del archivo corto en caso de deteccion de problemas de longitud</param>
        /// <returns>Cadena correspondiente a un Id que detecta la subcarpeta correspondiente</returns>
        public string writeContent(string guidCompany, string guidDoc, Stream fileStream, DBDocumentType docType, out string auxPath)
        {            
            string msg = string.Format("Comienza a escribir el documento {0} en el File System", guidDoc);
            LoggerMessage<ContentFSUtil>.loggerStart(MethodInfo.GetCurrentMethod().Name, msg, this);
            string pathDir = getPathFS(guidCompany, docType);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es " + pathDir, this);

            // getPathFS returns null for an invalid company or a failed folder creation. guidDoc
            // must be a single path component so the file stays inside the letter folder.
            if (pathDir == null || !isPlainName(guidDoc))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Nombre de documento o de compañia no valido", this);
                auxPath = "";
                return null;
            }

            // Picking a folder also increments its count, so a write that fails later still counts
            // against that letter.
            string subDirectory = getSubDirectoryToUse(guidCompany, docType);
            // On failure getSubDirectoryToUse returns an empty string, which leaves fileDir empty.
            // Directory.Exists is false for it, CreateDirectory throws, and the method returns
            // null.
            string fileDir = !subDirectory.Equals("") ? Path.Combine(pathDir, subDirectory) : "";
                        
            if (!Directory.Exists(fileDir))
            {
                try
                {
                    Directory.CreateDirectory(fileDir);
                }
                catch (Exception ex)
                {
                    LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede crear el directorio" + ex.Message, this);
                    auxPath = "";
                    return null;
                }
            }

            // The stored name is guidDoc itself; together with the returned letter it is what
            // getContentFile and delete need to find the file again.
            string filename = Path.Combine(fileDir, guidDoc);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del documento en el File System es " + filename, this);

            try
            {
                lock (syncRoot)
                {
                    // An existing file at the same path is deleted before the new one is created.
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Crea el documento en el File System", this);
                    // The lock is held for the full copy, so a large file holds up every other
                    // write until it finishes. CopyTo reads from the stream's current position to
                    // its end.
                    using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.CopyTo(stream);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Documento guardado en el File System", this);
                }                
            }
            catch (PathTooLongException)
            {
                //En caso de detectar problemas en la longitud de la ruta se eliminan caracteres del documento para dejar una cadena valida
                string extension = Path.GetExtension(filename);
                // Keeps the first 250 characters of the full path and re-appends the extension.
                // For example, a 300-character path ending .xml becomes its first 250 characters
                // plus .xml, in the same letter folder.
                filename = filename.Substring(0, 250) + extension;

                lock (syncRoot)
                {
                    if (File.Exists(filename))
                    {
                        File.Delete(filename);
                    }

                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Crea el documento en el File System", this);
                    using (FileStream stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        fileStream.CopyTo(stream);
                    }
                    LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Documento guardado en el File System", this);
                }
                // auxPath carries the shortened file name back to the caller; this branch returns
                // without writing the stop log entry.
                auxPath = Path.GetFileName(filename);
                return subDirectory;
            }
            catch (Exception ex)
            {
                // Any other failure, including an error during the copy, returns null; a partly
                // written file may remain at filename.
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede guardar en el directorio " + ex.Message, this);
                auxPath = "";
                return null;
            }
            finally
            {
                // The caller's stream is disposed on every exit from the try block, success or
                // failure. The earlier returns for bad names or folder errors leave it open.
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }

            LoggerMessage<ContentFSUtil>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina de escribir el documento en el File System", this);
            // auxPath is the bare file name and the return value is the letter folder; a caller
            // needs both to read or delete the file later.
            auxPath = Path.GetFileName(filename);
            return subDirectory;
        }

        public bool delete(string guidCompany, string fileNameDoc, string subDirectory, DBDocumentType docType)
        {
            string pathDir = getPathFS(guidCompany, docType);
            // Both caller-supplied names must be single path components. An empty subDirectory
            // passes and resolves to the type folder itself.
            if (pathDir == null || !isPlainName(fileNameDoc) || !isPlainName(subDirectory))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Nombre de documento o de compañia no valido", this);
                return false;
            }
            string docPath = Path.Combine(Path.Combine(pathDir, subDirectory), fileNameDoc);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del documento a eliminar en el File System es " + docPath, this);

            try
            {
                // File.Delete does not throw when the file is absent from an existing folder, so
                // true also covers a file that was already gone.
                File.Delete(docPath);
                return true;
            }
            catch(Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede eliminar el archivo " + ex.Message, this);
                return false;
            }
        }

        public Stream getContentFile(string guidCompany, string filenameDoc, string subDirectory, DBDocumentType docType)
        {
            string pathDir = getPathFS(guidCompany, docType);
            if (pathDir == null || !isPlainName(filenameDoc) || !isPlainName(subDirectory))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Nombre de documento o de compañia no valido", this);
                return null;
            }
            string docPath = Path.Combine(Path.Combine(pathDir, subDirectory), filenameDoc);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del documento en el File System es " + docPath, this);

            try
            {
                // The caller owns the returned stream and must dispose it. A missing file or
                // folder throws here and yields null.
                return new FileStream(docPath, FileMode.Open, FileAccess.Read);
            }
            catch(Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede recuperar el contenido del archivo "+ex.Message, this);
                return null;
            }
        }

        public Stream getContentFile(string guidCompany, string guidDoc, DBDocumentType docType)
        {
            string pathDir = getPathFS(guidCompany, docType);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es " + pathDir, this);
            if (pathDir == null)
            {
                return null;
            }

            // Matches a path with a one-letter folder followed directly by guidDoc. The pattern is
            // not anchored at the end, so for guidDoc 1234 both ...\B\1234 and ...\B\1234.xml
            // match.
            string pattern = "(\\\\|\\/)([a-zA-Z])(\\\\|\\/)(" + guidDoc + ")";
            // Lists every file under the type folder recursively and takes the first match in the
            // order GetFiles returns them, so cost grows with the number of stored files.
            var docPath = Directory.GetFiles(pathDir, "*.*", SearchOption.AllDirectories).Where(p => Regex.Match(p, pattern).Success).FirstOrDefault();                   
                    
            if (docPath != null)
            {
                try
                {
                    LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del documento en el File System es " + pathDir, this);
                    return new FileStream(docPath, FileMode.Open, FileAccess.Read);
                }                
                catch (Exception ex)
                {
                    LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede recuperar el contenido del archivo " + ex.Message, this);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Metodo que valida la estructura del File System, en caso de no existir la crea
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private bool validateDirectory(string guidCompany, DBDocumentType docType)
        {
            // Creates the letter folders only when existsDirectories does not count all of them.
            // The result is true when they already existed or creation succeeded.
            bool result = true;
            LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Valida la estructura del File system", this);
            if (!existsDirectories(guidCompany, docType))
            {
                result = createDirectories(guidCompany, docType);
            }

            return result;
        }

        /// <summary>
        /// Metodo que valida la existencia de las carpetas que conforman el File System
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private bool existsDirectories(string guidCompany, DBDocumentType docType)
        {
            string path = getPathFS(guidCompany, docType);
            string regexDir = "(\\\\|\\/)[a-zA-Z]$";
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es " + path, this);
            try
            {
                LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obteniendo la estructura del File system", this);
                // Counts direct subfolders whose name is a single ASCII letter and compares the
                // count with 26. Only the count is checked, not which letters are present.
                return Directory.GetDirectories(path).Where(p => Regex.Match(p, regexDir).Success).ToList().Count == directories.Length;
            }
            catch (Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede identificar la estructura del file system " + ex.Message, this);
                return false;
            }
        }

        /// <summary>
        /// Metodo que se encarga de creear las carpetas que conforman el File System
        /// </summary>
        /// <param name="guidCompany"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private bool createDirectories(string guidCompany, DBDocumentType docType)
        {
            string path = getPathFS(guidCompany, docType);
            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es - " + path, this);
            try
            {                
                LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Creando la estructura del File system", this);
                foreach (string directory in directories)
                {
                    string dirPath = Path.Combine(path, directory);
                    // Existing letter folders are kept, so this can run on a partly built
                    // structure. A failure partway leaves behind the folders made so far.
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                }
            }
            catch(Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede crear la estructura del file system " + ex.Message, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Metodo que determina la carpeta que tiene la menor cantidad de archivos con el fin de lograr una equidad entre las carpetas
        /// </summary>
        /// <param name="guidCompany">Guid correspondiente a la Company Key</param>
        /// <param name="docType">Tipo de documento DOCUMENTO/OTRO</param>
        /// <returns>Cadena correspondiente a un Id que detecta la subcarpeta correspondiente</returns>
        private string getSubDirectoryToUse(string guidCompany, DBDocumentType docType)
        {
            try
            {
                // Called here only for logging, but it also creates the type folder if it is
                // missing.
                string path = getPathFS(guidCompany, docType);
                LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es " + path, this);

                // Gets or creates this company's counters; in a fresh process all 26 letters start
                // at 0.
                CompanyDirectory companyDir = DirectoryDictionary.getCompanyDirectory(guidCompany);
                KeyValuePair<string, int> leastUsedFolder = new KeyValuePair<string, int>();

                if (docType == DBDocumentType.DOCUMENT)
                {
                    // The second OrderBy is a stable sort, so results are ordered by count with
                    // ties broken by letter. With all counts at 0 the pick is A; once A reaches 1
                    // the next pick is B, cycling through A to Z before any letter gets a second
                    // file.
                    leastUsedFolder = companyDir.documentFolder.manager.OrderBy(x => x.Key).OrderBy(x => x.Value).FirstOrDefault();
                    // Increments the chosen letter's count; the passed value is not used because
                    // the key already exists.
                    companyDir.documentFolder.setCountFiles(leastUsedFolder.Key, leastUsedFolder.Value);
                }
                else
                {
                    // Any type other than DOCUMENT, including UNDEFINED, uses the other-content
                    // counters.
                    leastUsedFolder = companyDir.otherFolder.manager.OrderBy(x => x.Key).OrderBy(x => x.Value).FirstOrDefault();
                    companyDir.otherFolder.setCountFiles(leastUsedFolder.Key, leastUsedFolder.Value);
                }

                LoggerMessage<ContentFSUtil>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obteniendo la subcarpeta con menor cantidad de archivos del File System", this);
                return leastUsedFolder.Key;
            }
            catch(Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede obtener el subdirectorio a usar " + ex.Message, this);
                // An empty result makes writeContent fail when it tries to create the folder.
                return "";
            }
        }

        /// <summary>
        /// Metodo que verifica si existe la carpeta correspondiente al File System y la crea en caso de no existir
        /// </summary>
        /// <param name="guidCompany">Guid correspondiente a la Company Key</param>
        /// <param name="docType">Tipo de documento DOCUMENTO/OTRO</param>
        /// <returns></returns>
        private string getPathFS(string guidCompany, DBDocumentType docType)
        {
            // Rejects company strings containing invalid file-name characters, and . or .., so the
            // company value cannot move the path outside pathFS.
            if (!isPlainName(guidCompany))
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Identificador de compañia no valido", this);
                return null;
            }

            string DOCFolder = string.Format("{0}_{1}", prefixPathFSD, guidCompany);
            string OTRFolder = string.Format("{0}_{1}", prefixPathFSO, guidCompany);
            string SQLFolder = string.Format("{0}_{1}", guidCompany, PREFIX_SQL);

            string filePath = Path.Combine(pathFS, SQLFolder);
            // With guidCompany abc and prefixFSDocument set to D, a DOCUMENT path is
            // <indexLocationPath>\abc_SQL\D_abc. OTHER and UNDEFINED use prefixFSOther instead.
            string path =  docType == DBDocumentType.DOCUMENT ? Path.Combine(filePath, DOCFolder) : Path.Combine(filePath, OTRFolder);

            LoggerMessage<ContentFSUtil>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "La ruta del File System es " + path, this);
            try
            {
                // Created on demand, so every read, write or delete call makes the company's type
                // folder if it is missing.
                if(!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch(Exception ex)
            {
                LoggerMessage<ContentFSUtil>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Error al crear la carpeta del file system " + ex.Message, this);
                return null;
            }

            return path;
        }

        /// <summary>
        /// Indica si el nombre es un solo componente de ruta (sin separadores ni referencias a carpetas superiores)
        /// </summary>
        private static bool isPlainName(string name)
        {
            // Null and empty names return true. Otherwise the name must contain no character from
            // GetInvalidFileNameChars, which includes the directory separator, and must not be .
            // or ..
            return string.IsNullOrEmpty(name)
                || (name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..");
        }
    }
}
