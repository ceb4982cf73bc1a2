using log4net;
using log4net.Config;
using log4net.Repository;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace FenroNor.PlantToolLogger
{

    /// <summary>Metodos para utilização log4net</summary>
    public static class LogHelper
    {
        /// <summary>
        /// Repository name used when no calling assembly resolves to a module; CreateRepository
        /// also starts from it, and keeps it when no assembly is given.
        /// </summary>
        private const string FallBackLoggerName = "PlantTools";
        /// <summary>
        /// A file named "&lt;assembly short name&gt;.IsMainLogResource" in the temp folder marks
        /// that assembly as a main log resource, for this and every later process.
        /// </summary>
        private const string LogResourceFileExtension = ".IsMainLogResource";

        /// <summary>
        /// Loaded lazily from the key file in the temp folder. Setting it to null, as the watcher
        /// handler does, makes the next read reload from disk.
        /// </summary>
        public static Dictionary<string, string> LogKeyStorage
        {
            get
            {
                if(_logKeyStorage == null)
                {
                    RestoreLogKeys();
                }
                return _logKeyStorage;
            }
            set
            {
                _logKeyStorage = value;
            }
        }

        private static Dictionary<string, string> _logKeyStorage = null;

        /// <summary>
        /// Reading this path also arms the file watcher when none exists, so the first access to
        /// the key file starts watching it.
        /// </summary>
        private static string StorageLogKeyFileName
        {
            get
            {
                if(string.IsNullOrWhiteSpace(_storageLogKeyFileName))
                {
                    _storageLogKeyFileName = Path.Combine(Path.GetTempPath(), "PlantToolsLogKeys.bak");
                }
                if(StorageLogKeyFileSystemWatcher == null)
                {
                    AddStorageLogKeyFileSystemWatcher();
                }
                return _storageLogKeyFileName;
            }
            set
            {
                _storageLogKeyFileName = value;
            }
        }

        private static string _storageLogKeyFileName = null;

        private static void RestoreLogKeys()
        {
            if(File.Exists(StorageLogKeyFileName))
            {
                // Each child element name becomes a key and its text the value; two elements with
                // the same name make ToDictionary throw.
                LogKeyStorage = XElement.Parse(File.ReadAllText(StorageLogKeyFileName)).Elements().ToDictionary(k => k.Name.ToString(), v => v.Value.ToString());
            }
            else
            {
                LogKeyStorage = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Entries are keyed by assembly short name and an existing key is never overwritten, so
        /// the first resource recorded for an assembly stays.
        /// </summary>
        private static void StoreLogKeys(Assembly assembly, string resource)
        {
            var assemblyShortName = GetAssemblyShortName(assembly);

            if(!LogKeyStorage.ContainsKey(assemblyShortName))
            {
                // Short names become XML element names when saved, so a name that is not a valid
                // XML name makes the save throw.
                LogKeyStorage[assemblyShortName] = resource;

                //Salva log como xml
                var xml = new XElement("root", LogKeyStorage.Select(kv => new XElement(kv.Key, kv.Value)));
                // The whole map is rewritten each time. The save raises the watcher's Changed
                // event, which drops the cache and the watcher, so the next access reloads and
                // watches again.
                xml.Save(StorageLogKeyFileName, SaveOptions.OmitDuplicateNamespaces);

            }
        }

        #region FileSystemWatcher e EventHandler

        /// <summary>Instancia do FileSystemWatcher que monitora o arquivo temporário</summary>
        public static FileSystemWatcher StorageLogKeyFileSystemWatcher { get; private set; } = null;

        /// <summary>Cria uma instancia FileSystemWatcher e associa os eventos</summary>
        private static void AddStorageLogKeyFileSystemWatcher()
        {
            // The watcher must be assigned before StorageLogKeyFileName is read below; that getter
            // calls back here while the watcher is null, so reading it first would recurse without
            // end.
            if(StorageLogKeyFileSystemWatcher == null)
            {

                //Cria
                StorageLogKeyFileSystemWatcher = new FileSystemWatcher
                {
                    IncludeSubdirectories = false,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes
                                | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess
                                | NotifyFilters.CreationTime | NotifyFilters.Attributes | NotifyFilters.Security
                };

                //Filtro do nome do arquivo
                StorageLogKeyFileSystemWatcher.Path = Path.GetDirectoryName(StorageLogKeyFileName);
                StorageLogKeyFileSystemWatcher.Filter = Path.GetFileName(StorageLogKeyFileName);

                //Associa com os eventos
                StorageLogKeyFileSystemWatcher.Changed += OnStorageLogKeyFileSystemWatcher_Changed;
                // Deletion is handled like a change: the cache is dropped, and RestoreLogKeys
                // starts from an empty map when the file is gone.
                StorageLogKeyFileSystemWatcher.Deleted += OnStorageLogKeyFileSystemWatcher_Changed;
                StorageLogKeyFileSystemWatcher.Renamed += OnStorageLogKeyFileSystemWatcher_Renamed;

                //Começa a rodar
                StorageLogKeyFileSystemWatcher.EnableRaisingEvents = true;

            }

        }

        /// <summary>Remove a instancia do FileSystemWatcher</summary>
        private static void RemoveStorageLogKeyFileSystemWatcher()
        {
            if(StorageLogKeyFileSystemWatcher != null)
            {
                //Para de rodar
                StorageLogKeyFileSystemWatcher.EnableRaisingEvents = false;

                //Desassocia dos eventos
                StorageLogKeyFileSystemWatcher.Changed -= OnStorageLogKeyFileSystemWatcher_Changed;
                StorageLogKeyFileSystemWatcher.Deleted -= OnStorageLogKeyFileSystemWatcher_Changed;
                StorageLogKeyFileSystemWatcher.Renamed -= OnStorageLogKeyFileSystemWatcher_Renamed;

                StorageLogKeyFileSystemWatcher = null;

            }
        }

        /// <summary>Ocorre quando o arquivo monitorado foi modificado ou excluido</summary>
        /// <param name="source">Origem</param>
        /// <param name="e">Argumentos</param>
        public static void OnStorageLogKeyFileSystemWatcher_Changed(object source, FileSystemEventArgs e)
        {
            // The watcher is dropped rather than kept; the next read of StorageLogKeyFileName
            // creates a new one, and the next read of LogKeyStorage reloads the file.
            RemoveStorageLogKeyFileSystemWatcher();
            LogKeyStorage = null;
        }

        /// <summary>Ocorre quando o arquivo monitorado foi alterado o nome</summary>
        /// <param name="source">Origem</param>
        /// <param name="e">Argumentos</param>
        public static void OnStorageLogKeyFileSystemWatcher_Renamed(object source, RenamedEventArgs e)
        {
            // Follows the file to its new name so later loads and saves use it. The cached keys
            // are kept, and the next path read watches the new name.
            StorageLogKeyFileName = e.FullPath;
            RemoveStorageLogKeyFileSystemWatcher();
        }

        #endregion

        //Pasta dos arquivos de recurso de log
        private static string LogResourceFilesFolder
        {
            get
            {
                // = diretório temp do windows
                return Path.GetTempPath();
            }
        }

        /// <summary>
        /// Dicionário para identificar se o assembly solicitado aponta para um
        ///  recurso de log principal ou não
        ///  Ex: Common.dll tem Common.IsMainLogResource?: Verdadeiro, indica que iremos
        ///   logar a partir de Common.dll
        /// </summary>
        public static Dictionary<string, bool> ResourceIsMain
        {
            get
            {
                // Filled once from marker files already in the temp folder, all as true. Later
                // answers, true or false, are added only by IsMainResource.
                if(_resourceIsMain == null)
                {
                    _resourceIsMain = new Dictionary<string, bool>();

                    // Lista arquivos *.IsMainLogResource
                    string[] resFiles = Directory.GetFiles(LogResourceFilesFolder, "*" + LogResourceFileExtension);
                    if(resFiles != null && resFiles.Length > 0)
                    {
                        foreach(string resFile in resFiles)
                        {
                            string resName = Path.GetFileNameWithoutExtension(resFile);
                            _resourceIsMain[resName] = true;
                        }

                    }
                }
                return _resourceIsMain;
            }
        }

        private static Dictionary<string, bool> _resourceIsMain = null;

        /// <summary>Verifica se o Resource informado é o principal.</summary>
        /// <param name="resource">Resource: Nome do resource a ser verificado</param>
        /// <returns>True se o resource for principal, false se for secundário.</returns>
        private static bool IsMainResource(Assembly assembly, ref string resource, bool isMain = false)
        {
            // Returns true when the assembly is main and then sets resource to its short name;
            // when false, resource is left as passed in. The answer is cached per short name, so a
            // cached false stays false even when isMain is later true.
            bool result = true;

            //Testa através do nome
            string assemblyShortName = GetAssemblyShortName(assembly);
            if(ResourceIsMain.ContainsKey(assemblyShortName))
            {
                result = ResourceIsMain[assemblyShortName];
                if(result)
                {
                    resource = assemblyShortName;
                }
            }
            else
            {
                // Resource = Nome do Assembly

                // Verifica se o assembly é o principal
                string fileName = Path.Combine(LogResourceFilesFolder, assemblyShortName + LogResourceFileExtension);
                // No marker file: with isMain one is created empty, making the assembly main from
                // now on; otherwise the answer is false. Only the file's presence matters.
                if(!File.Exists(fileName))
                {
                    //Assembly não é o principal
                    if(isMain)
                    {
                        //Cria o arquivo informando que é o principal
                        using(File.Create(fileName))
                        {
                        }
                        resource = assemblyShortName;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    resource = assemblyShortName;
                }

                //Adiciona o resultado
                ResourceIsMain[assemblyShortName] = result;
            }

            return result;
        }

        /// <summary>
        /// Retorna uma repository compartilhado ou cria um novo a partir do Assembly e serve como cache
        /// </summary>
        /// <param name="assembly">Não obrigatório, código do Assembly</param>
        /// <returns></returns>
        public static ILoggerRepository CreateRepository(Assembly assembly, bool isMain = false)
        {
            // Moves the old log folder first, then resolves the repository name: the assembly's
            // short name when it is main, otherwise PlantTools. Repeated calls with the same name
            // return the same repository; none is configured here.
            UpdateLogFileLocation();

            //Resource padrão
            string resource = FallBackLoggerName;

            if(assembly != null)
            {
                //Assembly informado, resource pode ser = nome do assembly
                IsMainResource(assembly, ref resource, isMain);

                //Salva para consulta futura...
                if(!LogKeyStorage.ContainsKey(assembly.FullName))
                {
                    //log pelo assembly
                    StoreLogKeys(assembly, resource);
                }
                else if(LogKeyStorage[assembly.FullName].Equals(FallBackLoggerName)
                    && !resource.Equals(FallBackLoggerName))
                {
                    //Força atualização do arquivo
                    StoreLogKeys(assembly, resource);
                }
            }

            // Repository names are matched by exact, case-sensitive equality.
            ILoggerRepository result = LogManager.GetAllRepositories().FirstOrDefault(r => r.Name == resource);

            if(result != null)
            {
                return result;
            }
            else
            {
                return LogManager.CreateRepository(resource);
            }

        }

        /// <summary>Retorna o nome curto do assembly</summary>
        /// <param name="assembly">Assembly a ser analizado</param>
        /// <returns></returns>
        private static string GetAssemblyShortName(Assembly assembly)
        {
            //Assembly.GetName().Name = "Common"
            return assembly.GetName().Name;
        }

        /// <summary>
        /// Resource apartir do Dicionario
        /// </summary>
        /// <param name="assembly">Assembly</param>
        /// <returns></returns>
        private static string LogResourceName(Assembly assembly)
        {
            string assemblyShortName = GetAssemblyShortName(assembly);

            if(LogKeyStorage.ContainsKey(assemblyShortName))
            {
                return LogKeyStorage[assemblyShortName];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// frames[1] is the method that called Log(); its declaring type names the logger. The
        /// repository comes from walking the whole stack for the first main or recorded assembly.
        /// </summary>
        public static ILog Log()
        {
            var stackTrace = new StackTrace();
            var frames = stackTrace.GetFrames();

            var stackFrame = frames[1];
            var method = stackFrame.GetMethod();

            var declaringType = method.DeclaringType;

            return LogManager.GetLogger(GetResourceNameForUse(GetResource(frames)), declaringType);
        }

        /// <summary>Returns the Group ORIGINAL Name for the LOG</summary>
        /// <returns>String</returns>
        /// <remarks>Return ORIGINAL Name, not updated in settings, as Log()</remarks>
        public static string GetResourceName()
        {
            //Pega logger no assembly do chamador
            var stackTrace = new StackTrace();
            // Same stack walk as Log() without creating a logger; when nothing resolves it may
            // still configure the default repository, and it returns LastResource.
            var frames = stackTrace.GetFrames();

            var stackFrame = frames[1];
            var method = stackFrame.GetMethod();

            var declaringType = method.DeclaringType;

            return GetResourceNameForUse(GetResource(frames));
        }

        #region "Suporte para nome de módulo localizado e icone"

        /// <summary>
        /// Dicionario para armazenar o nome do módulo localizado
        /// </summary>
        private static readonly Dictionary<string, string> LocalizedModuleNameDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Dicionario para armazenar o icone do módulo localizado
        /// </summary>
        private static readonly Dictionary<string, Icon> LocalizedModuleIconDictionary = new Dictionary<string, Icon>();

        /// <summary>
        /// Método para definir o nome do módulo localizado e icone para um assembly específico
        /// </summary>
        /// <param name="assemblyName">Nome do assembly</param>
        /// <param name="localizedModuleName">Nome localizado para o módulo</param>
        public static void SetLocalizedModuleNameImage(string assemblyName, string localizedModuleName = null, Icon moduleIcon = null)
        {
            // Keys are upper-cased here and on lookup, so names match without regard to case. A
            // blank assemblyName is ignored, a blank module name falls back to the assembly name,
            // and a null icon replaces any earlier icon.
            if(!string.IsNullOrWhiteSpace(assemblyName))
            {
                if(string.IsNullOrWhiteSpace(localizedModuleName))
                {
                    localizedModuleName = assemblyName;
                }
                LocalizedModuleNameDictionary[assemblyName.ToUpper()] = localizedModuleName;
                LocalizedModuleIconDictionary[assemblyName.ToUpper()] = moduleIcon;
            }
        }

        /// <summary>
        /// Propriedade para recuperar o nome do módulo localizado para o assembly atual
        /// </summary>
        public static string LocalizedModuleName
        {
            // The key is the repository name resolved from the caller's stack, not necessarily the
            // caller's own assembly; null when nothing was registered under it.
            get
            {
                // Pega o nome do recurso ou assembly atual
                string resourceName = GetResourceName();
                string localizedModuleName = null;

                // Se resourceName não estiver vazio, tenta recuperar o nome localizado do dicionário
                if(!string.IsNullOrWhiteSpace(resourceName))
                {
                    LocalizedModuleNameDictionary.TryGetValue(resourceName.ToUpper(), out localizedModuleName);
                }

                // Retorna o nome localizado ou nulo se não houver um
                return localizedModuleName;
            }
        }

        /// <summary>
        /// Propriedade para recuperar o icone do módulo para o assembly atual
        /// </summary>
        public static Icon LocalizedModuleIcon
        {
            // Resolved like LocalizedModuleName; null when no icon was registered or a null icon
            // was stored.
            get
            {
                // Pega o nome do recurso ou assembly atual
                string resourceName = GetResourceName();
                Icon localizedModuleIcon = null;

                // Se resourceName não estiver vazio, tenta recuperar o icone do dicionário
                if(!string.IsNullOrWhiteSpace(resourceName))
                {
                    LocalizedModuleIconDictionary.TryGetValue(resourceName.ToUpper(), out localizedModuleIcon);
                }

                // Retorna o icone ou nulo se não houver um
                return localizedModuleIcon;
            }
        }
        #endregion

        /// <summary>
        /// Obtem o Assembly que é o principal da pilha
        /// </summary>
        /// <param name="frames">StackFrame</param>
        /// <returns></returns>
        private static string GetResource(StackFrame[] frames = null)
        {
            // Stays empty when no frame resolves; GetResourceNameForUse then falls back to
            // LastResource.
            string resource = string.Empty;

            if(frames == null)
            {
                //Pega logger no assembly do chamador
                StackTrace stackTrace = new StackTrace();
                frames = stackTrace.GetFrames();
            }

            // The walk starts at frame 0, inside this class, so this library's own assembly is
            // checked before any caller. Each assembly checked gets a cached IsMainResource
            // answer.
            foreach(StackFrame frame in frames)
            {

                Type declaringType = frame.GetMethod().DeclaringType;
                // Frames without a declaring type, such as dynamic methods, are skipped.
                if(declaringType != null)
                {

                    Assembly assembly = declaringType.Assembly;

                    if(assembly != null)
                    {

                        // Filled by IsMainResource only when the assembly is main; otherwise
                        // looked up among the stored keys by short name.
                        string resourceName = null;
                        //Verifica se o assembly é principal
                        if(!IsMainResource(assembly, ref resourceName, false))
                        {
                            //Valor do dictionary, se o assembly estiver nele
                            resourceName = LogResourceName(assembly);
                        }

                        // LastResource changes only on a hit, so it keeps the last resolved module
                        // for later walks that find nothing.
                        if(!string.IsNullOrWhiteSpace(resourceName))
                        {
                            //Encontrado
                            LastResource = resource = resourceName;
                            break;
                        }
                    }
                }
            }

            return resource;
        }

        /// <summary>
        /// Starts at the fallback name. The default repository is only set up while this is still
        /// blank or the fallback.
        /// </summary>
        public static string LastResource { get; private set; } = FallBackLoggerName;

        /// <summary>Retorna o nome do repositorio</summary>
        /// <param name="resource">Nome do repositorio</param>
        /// <returns>String</returns>
        private static string GetResourceNameForUse(string resource)
        {
            // An empty resource means the walk found nothing. The default repository is set up at
            // most once, and only while LastResource is blank or the fallback; otherwise the last
            // resolved module name is reused with no setup.
            if(string.IsNullOrWhiteSpace(resource) || resource.Equals(FallBackLoggerName))
            {
                // não existe o resource
                if(String.IsNullOrWhiteSpace(LastResource)
                    || LastResource.Equals(FallBackLoggerName))
                {
                    if(DefaultLoggingRepository == null)
                    {
                        LastResource = FallBackLoggerName;
                        // Reuses a PlantTools repository already created, for example by
                        // CreateRepository without an assembly, before creating one.
                        ILoggerRepository DefaultLogRepository = LogManager.GetAllRepositories().FirstOrDefault(r => r.Name == FallBackLoggerName);
                        if(DefaultLogRepository != null)
                        {
                            DefaultLoggingRepository = DefaultLogRepository;
                        }
                        else
                        {
                            DefaultLoggingRepository = LogManager.CreateRepository(FallBackLoggerName);
                        }

                        //Verificação da existencia do config global
                        string fallbackLogDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "welriria", "Generic");
                        // Shared default configuration under the roaming application data folder;
                        // written only when absent, otherwise its levels are forced to INFO.
                        string fallbackLog = Path.Combine(fallbackLogDir, "default.log4net.xml");
                        if(!File.Exists(fallbackLog))
                        {
                            //Não existe o xml padrão, cria
                            string[] s = { "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                                    "<log4net>",
                                    "\t<appender name=\"PTGlobalAppender\" type=\"log4net.Appender.RollingFileAppender\">",
                                    Directory.Exists("${APPDATA}\\FenroNor\\" + FallBackLoggerName)
                                        ? ("\t\t<file type=\"log4net.Util.PatternString\" value=\"%envFolderPath{CommonApplicationData}\\\\FenroNor\\\\" + FallBackLoggerName + "\\\\Log\\\\_" + FallBackLoggerName + "_Log.txt\" />")
                                        : ("\t\t<param name=\"File\" value=\"${APPDATA}\\welriria\\Log\\_welriria_Log.txt\" />"),
                                    "\t\t<param name=\"AppendToFile\" value=\"false\" />",
                                    "\t\t<param name=\"RollingStyle\" value=\"Size\" />",
                                    "\t\t<param name=\"MaxSizeRollBackups\" value=\"25\" />",
                                    "\t\t<param name=\"MaximumFileSize\" value=\"10MB\" />",
                                    "\t\t<param name=\"StaticLogFileName\" value=\"true\" />",
                                    "\t\t<layout type=\"log4net.Layout.PatternLayout\">",
                                    "\t\t\t<conversionPattern value=\"%-6p %d{dd/MM/yyyy HH:mm:ss,fff}  %-110c{6} ==> %-70M --> [%t] %m%n\"/>",
                                    "\t\t</layout>",
                                    "\t</appender>",
                                    "\t<root>",
                                    "\t\t<level value=\"INFO\"/>",
                                    "\t</root>",
                                    "\t<logger name=\"FenroNor\" additivity=\"false\">",
                                    "\t\t<level value=\"INFO\"/>",
                                    "\t\t<appender-ref ref=\"PTGlobalAppender\"/>",
                                    "\t</logger>",
                                    "</log4net>" };
                            // The folder is created first so the file can be written on a profile
                            // where it does not exist yet.
                            if(!Directory.Exists(fallbackLogDir))
                            {
                                Directory.CreateDirectory(fallbackLogDir);
                            }
                            File.WriteAllLines(fallbackLog, s);
                        }
                        else
                        {
                            //Arquivo existe: atualiza o nível para INFO
                            UpdateLog4netXml(fallbackLog, true);
                        }
                        // Configured after the file is written or updated, so the settings read
                        // are the current ones.
                        XmlConfigurator.Configure(DefaultLoggingRepository, new FileInfo(fallbackLog));
                    }
                }
            }

            if(!string.IsNullOrWhiteSpace(resource))
            {
                return resource;
            }
            else
            {
                return LastResource;
            }
        }

        /// <summary>
        /// relMode true sets every level element to INFO, false to ALL. The file is rewritten only
        /// when some value changed, so an up-to-date file is left untouched.
        /// </summary>
        private static void UpdateLog4netXml(string filePath, bool relMode)
        {
            bool hasChanges = false;
            XmlDocument document = new XmlDocument();
            using(XmlReader reader = XmlReader.Create(filePath))
            {
                document.Load(reader);
                UpdateLog4netXmlSub(document.DocumentElement, relMode, ref hasChanges);
            }
            // Written only after the reader is disposed; the reader holds the file open for
            // reading, and opening a writer on it first would fail.
            if(hasChanges)
            {
                using(XmlTextWriter writer = new XmlTextWriter(filePath, null))
                {
                    writer.Formatting = Formatting.Indented;
                    document.Save(writer);
                }
            }
        }

        private static void UpdateLog4netXmlSub(XmlNode mainNode, bool relMode, ref bool hasChanges)
        {
            // Matches level elements at any depth, comparing the name without regard to case; one
            // without a value attribute is left as is.
            if(mainNode.Name.Equals("level", StringComparison.InvariantCultureIgnoreCase))
            {
                string curVal = null;
                string appVal = relMode ? "INFO" : "ALL";
                XmlAttribute attrValue = mainNode.Attributes["value"];
                if(attrValue != null)
                {
                    curVal = attrValue.Value;
                    if(!appVal.Equals(curVal, StringComparison.InvariantCultureIgnoreCase))
                    {
                        attrValue.Value = appVal;
                        hasChanges = hasChanges || true;
                    }
                }
            }
            if(mainNode.HasChildNodes)
            {
                foreach(XmlNode node in mainNode)
                {
                    UpdateLog4netXmlSub(node, relMode, ref hasChanges);
                }
            }
        }

        /// <summary>
        /// Retorna Repositorio de log padrão
        /// </summary>
        public static ILoggerRepository DefaultLoggingRepository { get; private set; } = null;

        /// <summary>Returns File Logger in use now, can be used to explore that file</summary>
        /// <returns>File path for Log in Use file</returns>
        /// <remarks>None file in use, this property return null</remarks>
        public static string LogFileName
        {
            get
            {
                // Resolves the repository the same way as Log(), from this getter's stack. Only
                // the exact types FileAppender and RollingFileAppender count; the first one found
                // wins, and null means none.
                var m = LogManager.GetRepository(GetResourceNameForUse(GetResource())).GetAppenders();
                string result = null;
                foreach(var appender in m)
                {
                    var type = appender.GetType();
                    if(type.Equals(typeof(log4net.Appender.FileAppender)) ||
                        type.Equals(typeof(log4net.Appender.RollingFileAppender)))
                    {
                        result = ((log4net.Appender.FileAppender)appender).File;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>Move a pasta de log de APPDATA para CommonApplicationData e cria na pasta antiga um link para a nova,
        /// para que os logs antigos continuem sendo encontrados</summary>
        private static void UpdateLogFileLocation()
        {
            // Moves logs from the roaming profile to the shared application data folder and links
            // the old location to the new one.
            string subPath = (Path.Combine("FenroNor", FallBackLoggerName, "Log"));
            string oldPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), subPath);
            string newPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), subPath);
            string windoSystem = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // Skipped when the roaming folder lies inside the Windows system folder.
            if(!oldPath.StartsWith(windoSystem, StringComparison.CurrentCultureIgnoreCase))
            {
                MoveAndLinkFolder(oldPath, newPath);
            }
        }
        /// <summary>
        /// linkTarget is the old folder, where the link goes; linkSource is the new folder holding
        /// the logs. Every exception is swallowed, so a failed move or link never stops repository
        /// creation, and a move may stop part way.
        /// </summary>
        static void MoveAndLinkFolder(string linkTarget, string linkSource)
        {
            try
            {
                bool gotoCreate = true;
                // When the old folder is missing, the link is still created.
                if(Directory.Exists(linkTarget))
                {
                    DirectoryInfo targetInfo = new DirectoryInfo(linkTarget);
                    // A reparse point means the old folder is already a link, so nothing is moved
                    // or linked.
                    if(targetInfo.Attributes.HasFlag(FileAttributes.ReparsePoint))
                    {
                        // old path is AlreadyLinked
                        gotoCreate = false;
                    }
                    else
                    {
                        // When both exist, contents are merged into the new folder; otherwise the
                        // old folder is simply renamed to the new path.
                        if(Directory.Exists(linkTarget) && Directory.Exists(linkSource))
                        {
                            // newpath already USED
                            MoveDirectory(linkTarget, linkSource);
                        }
                        else if(Directory.Exists(linkTarget))
                        {
                            //newpath not used, rename to newPath
                            Directory.Move(linkTarget, linkSource);
                        }
                    }
                }
                if(gotoCreate)
                {
                    // Create Junction
                    JunctionPoint.Create(linkTarget, linkSource, true);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Merges source into target: files keep their relative paths and replace same-named files
        /// in target, then source is deleted. Folders holding no files are not recreated.
        /// </summary>
        static void MoveDirectory(string source, string target)
        {
            // Trailing backslashes and spaces are trimmed from both so the prefix swap below maps
            // paths alike. Example: source C:\A\Log\ and target C:\B\Log move C:\A\Log\x\1.txt to
            // C:\B\Log\x\1.txt.
            var sourcePath = source.TrimEnd('\\', ' ');
            var targetPath = target.TrimEnd('\\', ' ');
            var files = Directory.EnumerateFiles(sourcePath, "*", SearchOption.AllDirectories)
                                 .GroupBy(s => Path.GetDirectoryName(s));
            foreach(var folder in files)
            {
                var targetFolder = folder.Key.Replace(sourcePath, targetPath);
                Directory.CreateDirectory(targetFolder);
                foreach(var file in folder)
                {
                    var targetFile = Path.Combine(targetFolder, Path.GetFileName(file));
                    // File.Move does not overwrite, so an existing file in target is deleted
                    // first.
                    if(File.Exists(targetFile))
                    {
                        File.Delete(targetFile);
                    }
                    File.Move(file, targetFile);
                }
            }
            Directory.Delete(source, true);
        }

    }

}
