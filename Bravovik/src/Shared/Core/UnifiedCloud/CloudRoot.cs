using Newtonsoft.Json;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Exceptions;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Shared.ServerApi.Exceptions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.Exceptions;
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataProcessing;

namespace Bravovik.Shared.Core.UnifiedCloud
{
    public class CloudRoot
    {
        [JsonProperty]
        private Dictionary<string, BravovikTreeReferenceData> bravovikTreeReferenceDict = new Dictionary<string, BravovikTreeReferenceData>();

        public string ID = "";

        public int Version;

        private bool verificationIsRunning = false;

        /// <summary>
        /// Erstellt eine neue CloudRoot-Datei.
        /// </summary>
        public void Create()
        {

        }

        /// <summary>
        /// Gibt die CloudRoot-Datei als JSON-String zurück.
        /// </summary>
        /// <returns></returns>
        public string GetRootAsJSON()
        {
            var jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };
            string json = JsonConvert.SerializeObject(this, jsonSerializerSettings);
            return json;
        }

        /// <summary>
        /// Gibt die als numberNames angegebene Anzahl an errechneten Rootnamen zurück.
        /// </summary>
        /// <param name="hashkey">Der Rootschlüssel.</param>
        /// <param name="numberNames">Die Anzahl der zurückzugebenden Namen.</param>
        /// <returns></returns>
        public string[] GetRootNames(byte[] hashkey, int numberNames)
        {
            List<string> names = RootFunctions.GetRootNames(hashkey);
            string[] namesArray = new string[numberNames];
            for (int i = 0; i < numberNames; i++)
            {
                namesArray[i] = names[i];
            }
            return namesArray;
        }

        /// <summary>
        /// Gibt ein Rootobjekt nach Deserialisierung des JSON-Strings zurück.
        /// </summary>
        /// <param name="json">Der JSON-String der Rootdatei.</param>
        /// <returns></returns>
        public static CloudRoot GetRootFromJson(string json)
        {
            var jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };
            try
            {
                CloudRoot root = JsonConvert.DeserializeObject<CloudRoot>(json, jsonSerializerSettings);
                return root;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Prüft, ob im Cloudspeicher Rootdateien existieren, validiert diese und gibt gegebenenfalls Fehler aus.
        /// </summary>
        /// <param name="fileInfo">Die Informationen der remoten Rootdatei.</param>
        /// <param name="localpath">Der Pfad, in dem die lokal hinterlegte Rootdatei liegt.</param>
        /// <param name="temppath">Der Pfad, in dem temporäre Dateien abgelegt werden können.</param>
        /// <returns></returns>
        private async Task<bool> VerifyCloudRootFile(DataKeyPackage fileInfo, string localpath, string temppath)
        {
            while(BravovikClassStatics.taskmanager.workingQueue.Count > 0) { await Task.Delay(200); }

            TaskData datafile = new TaskData(TaskType.Download, fileInfo, System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath), false);
            string hash; //MD5Hash der lokalen Rootdatei

            try
            {
                FileSystem.DeleteFileFromLocalAppData(temppath);
                await BravovikClassStatics.taskmanager.AwaitableDownloadFile(datafile);
            }
            catch (NoFileException e) //Rootdatei wurde nicht gefunden und ergo erstellt
            {
                BravovikClassStatics.errorController.AddErrorLog("VerifyCloudRootFile > NoFileException > ", e, false);

                try
                {
                    TaskData uploadfiledata = new TaskData(TaskType.Upload, fileInfo, System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false);
                    await BravovikClassStatics.taskmanager.AwaitableUploadFile(uploadfiledata);
                    await BravovikClassStatics.taskmanager.AwaitableDownloadFile(datafile);
                }
                catch (Exception exe)
                {
                    BravovikClassStatics.errorController.AddErrorLog(exe, true);
                    return false;
                }
            }
            catch (NullReferenceException e) //Logout wurde ausgeführt, klinkt sich also vor verification raus
            {
                throw e;
            }
            catch (WebException e)
            {
                throw new WebException("VerifyCloudRootFile > Download " + temppath + " failed > " + e.Message, e);
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog(e, true);
                return false;
            }
            hash = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath));
            string temphash = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath));


            return hash == temphash;
        }

        /// <summary>
        /// Verfizifert die Rootdateien für das Laden in BravovikDataStatics.cloudRoot
        /// und aktualisiert im Fehlerfall die Rootdateien.
        /// </summary>
        /// <param name="rootkeys">Das RootKeyPackage</param>
        /// <param name="localpath">Der Pfad an dem sich die lokale Rootdatei verfizierter Rootdateien befindet.</param>
        /// <param name="temppath">Der Name, unter dem die Rootdateien aus dem Download gespeichert werden sollen.</param>
        /// <returns></returns>
        public async Task StartCloudRootVerification(RootKeyPackage rootkeys, string localpath, string temppath)
        {
            while(verificationIsRunning)
            {
                await Task.Delay(1000);
            }
            verificationIsRunning = true;
            DataKeyPackage[] rootFileInfo = new DataKeyPackage[] { GetRootFileInfo(rootkeys, true), GetRootFileInfo(rootkeys, false) };

            bool firstValidated = false;
            bool secondValidated = false;

            try
            {
                firstValidated = await BravovikDataStatics.cloudRoot.VerifyCloudRootFile(rootFileInfo[0], localpath, temppath+"1");
                secondValidated = await BravovikDataStatics.cloudRoot.VerifyCloudRootFile(rootFileInfo[1], localpath, temppath+"2");
            }
            catch (WebException e)
            {
                throw new NoInternetConnectionException(e.Message, e);
            }
            catch (NullReferenceException e)
            {
                FileSystem.DeleteFileFromLocalAppData(temppath + "1");
                FileSystem.DeleteFileFromLocalAppData(temppath + "2");

                BravovikClassStatics.errorController.AddErrorLog("CloudRootVerification > Wahrscheinlich abgebrochen wegen Logout > ", e, true);
                return;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                verificationIsRunning = false;
            }

            /////////////////////TEMP-LOGGING
            string id = "CloudRootVerification > RootIDs > lokal " + BravovikDataStatics.cloudRoot.ID;
            string version = "CloudRootVerification > RootVersionen > lokal " + BravovikDataStatics.cloudRoot.Version;
            CloudRoot cloud1;
            try
            {
                if (FileSystem.ExistsInLocalAppData(temppath + "1"))
                {
                    cloud1 = GetRootFromJson(FileSystem.ReadTextFromLocalAppData(temppath + "1"));
                    id += " - cloud1 " + cloud1.ID;
                    version += " - cloud1 " + cloud1.Version;
                }
                else cloud1 = null;
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("CloudRootVerification > Erste Datei konnte nicht Deserialisiert werden > ", e, true);
                cloud1 = null;
            }
            CloudRoot cloud2;
            try
            {
                if (FileSystem.ExistsInLocalAppData(temppath + "2"))
                {
                    cloud2 = GetRootFromJson(FileSystem.ReadTextFromLocalAppData(temppath + "2"));
                    id += " - cloud2 " + cloud2.ID;
                    version += " - cloud2 " + cloud2.Version;
                }
                else cloud2 = null;
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("CloudRootVerification > Zweite Datei konnte nicht Deserialisiert werden", e, true);
                cloud2 = null;
            }

            BravovikLogger.log.Info(id);
            BravovikLogger.log.Info(version);
            /////////////////////TEMP-LOGGING

            if (firstValidated && secondValidated)  //beide Dateien vorhanden und validiert
            {
                BravovikLogger.log.Debug("CloudRootVerification > beide Dateien verifziert");
            }
            else if (firstValidated && secondValidated == false || firstValidated == false && secondValidated) // nur erste oder zweite Datei verifiziert
            {
                BravovikLogger.log.Debug("CloudRootVerification > nur " + (firstValidated ? "erste" : "zweite") + " Datei verifiziert");
                CloudRoot unverifiedRoot = firstValidated ? cloud2 : cloud1;
                try
                {
                    if (DetermineNewestRoot(unverifiedRoot, BravovikDataStatics.cloudRoot))
                    {
                        // The newer root goes onto the verified file, which still holds the old one.
                        int num = firstValidated ? 0 : 1;
                        await UpdateLocalRoot(unverifiedRoot, rootFileInfo[num], localpath);      //die lokale Rootdatei wird aktualisiert
                    }
                    else
                    {
                        // The local root goes onto the file that did not match it.
                        int num = firstValidated ? 1 : 0;
                        TaskData datafile = new TaskData(TaskType.Upload, rootFileInfo[num], System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false);
                        await BravovikClassStatics.taskmanager.AwaitableUploadFile(datafile);    //Cloud-Rootdatei wird aktualisiert
                    }
                }
                catch (RootFileConflictException e)
                {
                    BravovikLogger.log.Debug("CloudRootVerification > Verifizierung nicht möglich > " + e.Message);
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    verificationIsRunning = false;
                }
            }
            else //keine verifiziert
            {
                BravovikLogger.log.Debug("CloudRootVerification > keine Datei verifiziert");
                string cloudHash1 = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "1"));
                string cloudHash2 = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "2"));

                if (cloudHash1 == cloudHash2)
                {
                    try
                    {
                        if (DetermineNewestRoot(cloud1, BravovikDataStatics.cloudRoot))
                        {
                            await UpdateLocalRoot(cloud1, rootFileInfo[1], localpath);
                        }
                        else
                        {
                            await UpdateCloudRoots(rootFileInfo, localpath);
                        }
                    }
                    catch (RootFileConflictException e)
                    {
                        BravovikLogger.log.Debug("CloudRootVerification > Verifizierung nicht möglich > " + e.Message);
                        throw e;
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        verificationIsRunning = false;
                    }
                }
                else
                {
                    try
                    {
                        if (DetermineNewestRoot(cloud1, cloud2)) //Auf der ersten Datei ist Rev. 2
                        {
                            try
                            {
                                if (DetermineNewestRoot(cloud1, BravovikDataStatics.cloudRoot)) //remote neuer
                                {
                                    await UpdateLocalRoot(cloud1, rootFileInfo[1], localpath);
                                }
                                else  //lokal neuer
                                {
                                    await UpdateCloudRoots(rootFileInfo, localpath);
                                }
                            }
                            catch (RootFileConflictException e)
                            {
                                BravovikClassStatics.errorController.AddErrorLog(e, true);
                            }
                        }
                        else //Auf der zweiten Datei ist Rev. 2
                        {
                            try
                            {
                                if (DetermineNewestRoot(cloud2, BravovikDataStatics.cloudRoot)) //remote neuer
                                {
                                    await UpdateLocalRoot(cloud2, rootFileInfo[0], localpath);
                                }
                                else  //lokal neuer
                                {
                                    await UpdateCloudRoots(rootFileInfo, localpath);
                                }
                            }
                            catch (RootFileConflictException e)
                            {
                                BravovikClassStatics.errorController.AddErrorLog(e, true);
                            }
                        }
                    }
                    catch (RootFileConflictException e)
                    {
                        bool firstNewer = false;
                        bool secondNewer = false;
                        try
                        {
                            firstNewer = DetermineNewestRoot(cloud1, BravovikDataStatics.cloudRoot);
                        }
                        catch (RootFileConflictException ef)
                        {
                            BravovikClassStatics.errorController.AddErrorLog(ef, true);
                        }
                        try
                        {
                            secondNewer = DetermineNewestRoot(cloud2, BravovikDataStatics.cloudRoot);
                        }
                        catch (RootFileConflictException es)
                        {
                            BravovikClassStatics.errorController.AddErrorLog(es, true);
                        }

                        //Wenn beide Dateien möglicherweise aktueller als lokale waren, würden dort aktuelle Änderungen verloren gehen, also nichts aktualisieren, sondern nur den Fehler protokollieren:
                        if (firstNewer && secondNewer)
                        {
                            BravovikClassStatics.errorController.AddErrorLog(e, true);
                        }
                        else if (firstNewer && secondNewer == false)
                        {
                            await UpdateLocalRoot(cloud1, rootFileInfo[1], localpath);
                        }
                        else if (secondNewer && firstNewer == false)
                        {
                            await UpdateLocalRoot(cloud2, rootFileInfo[0], localpath);
                        }
                        else
                        {
                            await UpdateCloudRoots(rootFileInfo, localpath);
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        verificationIsRunning = false;
                    }
                }
            }
            FileSystem.DeleteFileFromLocalAppData(temppath + "1");
            FileSystem.DeleteFileFromLocalAppData(temppath + "2");
            verificationIsRunning = false;
        }

        /// <summary>
        /// Prüft, welche der übergebenen Rootdateien aktueller ist und gibt im falle, dass die erste Rootdatei aktueller ist true zurück, ansonsten false.
        /// </summary>
        /// <param name="root1">Die erste Rootdatei.</param>
        /// <param name="root2">Die zweite Rootdatei.</param>
        private bool DetermineNewestRoot(CloudRoot root1, CloudRoot root2)
        {
            if (root1 == null) return false;    //Wenn die erste Datei null ist, ist die zweite auf jeden Fall aktueller
            if (root2 == null) return true; //Wenn die zweite Datei null ist, ist die Erste auf jeden fall aktueller

            if (root1.ID == root2.ID)
            {
                if (root1.Version > root2.Version) return true;
                else if (root1.Version <= root2.Version) return false;
            }

            throw new RootFileConflictException("CloudRootVerification > Rootfiles haben verschiedene IDs: cloud1 = " + root1.ID + " - cloud2 = " + root2.ID);
        }

        /// <summary>
        /// Aktualisiert die lokalen Rootdatei sowie die verwalteten Rootdateien.
        /// </summary>
        /// <param name="newRoot">Die neue Rootdatei auf Basis derer alle verwalteten Rootdateien aktualisiert werden sollen.</param>
        /// <param name="oldRootFileInfo">Die Informationen der remoten Rootdatei, welche auf den neusten Stand gebracht werden soll.</param>
        /// <param name="localpath">Der Pfad an dem die lokale Rootdatei liegt.</param>
        private async Task UpdateLocalRoot(CloudRoot newRoot, DataKeyPackage oldRootFileInfo, string localpath)
        {
            //Rootdatei anpassen und lokal speichern
            BravovikDataStatics.cloudRoot = newRoot;
            FileSystem.DeleteFileFromLocalAppData(localpath);
            FileSystem.WriteTextToLocalAppData(localpath, BravovikDataStatics.cloudRoot.GetRootAsJSON(), false);

            //aktualisierte Rootdatei wird unter den alten Blöcken gespeichert:
            if (oldRootFileInfo != null) await BravovikClassStatics.taskmanager.AwaitableUploadFile(new TaskData(TaskType.Upload, oldRootFileInfo, System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false));
        }

        /// <summary>
        /// Aktualisiert die remote verwalteten Rootdateien.
        /// </summary>
        /// <param name="rootFileInfo">Die Informationen, unter welchen Namen die Rootdateien gespeichert werden sollen.</param>
        /// <param name="localpath">Der Pfad, in dem die lokale Rootdatei liegt.</param>
        private async Task UpdateCloudRoots(DataKeyPackage[] rootFileInfo, string localpath)
        {
            //der aktuelle Stand wird gespeichert:
            await BravovikClassStatics.taskmanager.AwaitableUploadFile(new TaskData(TaskType.Upload, rootFileInfo[0], System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false));
            await BravovikClassStatics.taskmanager.AwaitableUploadFile(new TaskData(TaskType.Upload, rootFileInfo[1], System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false));
        }

        /// <summary>
        /// Lädt die remote (in der Cloud) abgelegten Rootdateien und kümmert sich dabei um die Verifizierung.
        /// </summary>
        /// <param name="rootkeys">Das RootKeyPackage des Users.</param>
        /// <param name="localpath">Der Pfad an dem sich die lokale Rootdatei befindet.</param>
        /// <param name="temppath">Der Name, unter dem die remoten Rootdateien gespeichert werden sollen.</param>
        public async Task GetRootFromCloud(RootKeyPackage rootkeys, string localpath, string temppath)
        {
            BravovikLogger.log.Info("GetRootFromCloud > Start");
            DataKeyPackage fileInfoFirstFile = GetRootFileInfo(rootkeys, true);
            DataKeyPackage fileInfoSecondFile = GetRootFileInfo(rootkeys, false);

            CloudRoot first = null;
            CloudRoot second = null;
            string errorMessage = "";


            //Laden der Datei 1
            try
            {
                TaskData datafile = new TaskData(TaskType.Download, fileInfoFirstFile, System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "1"), false);
                await BravovikClassStatics.taskmanager.AwaitableDownloadFile(datafile);
                first = CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData(temppath + "1"));
            }
            catch (WebException e)
            {
                throw new NoInternetConnectionException(e.Message, e);
            }
            catch (NoFileException e) 
            {
                BravovikClassStatics.errorController.AddErrorLog("GetRootFromCloud > erste Rootdatei nicht in Cloud gefunden", e, true);
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog(e, true);
            }

            //Laden der Datei 2
            try
            {
                TaskData datafile2 = new TaskData(TaskType.Download, fileInfoSecondFile, System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "2"), false);
                await BravovikClassStatics.taskmanager.AwaitableDownloadFile(datafile2);
                second = CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData(temppath + "2"));
            }
            catch (WebException e)
            {
                throw new NoInternetConnectionException(e.Message, e);
            }
            catch (NoFileException e)
            {
                BravovikClassStatics.errorController.AddErrorLog("GetRootFromCloud > zweite Rootdatei nicht in Cloud gefunden", e, true);
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog(e, true);
            }

            if(first != null && second != null) //es existierten beide Rootdateien
            {
                string cloudHash1 = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "1"));
                string cloudHash2 = Hashing.GetMD5HashFromFile(System.IO.Path.Combine(FileSystem.GetAppDataPath(false, false), temppath + "2"));
               
                if(cloudHash1 != cloudHash2) //die Hashes unterscheiden sich
                {
                    //Wenn die IDs und Versionen bereits gleich, aber die Hashes unterschiedlich sind kann die aktuellere nicht identifiziert werden
                    //das gleiche gilt natürlich auch für unterschiedliche IDs
                    if(first.Version == second.Version || first.ID != second.ID)
                    {
                        BravovikLogger.log.Debug("GetRootFromCloud > Rootfiles haben unterschiedliche IDs oder unterschiedliche Hashes bei gleicher ID und Version");
                        errorMessage = "GetRootFromCloud > Rootfiles haben verschiedene ";
                        if (first.ID != second.ID) errorMessage += "IDs: cloud1 = " + first.ID + " - cloud2 = " + second.ID;
                        else if(first.Version == second.Version) errorMessage += "Hashes bei gleicher ID und Version\nFile 1:\n" + FileSystem.ReadTextFromLocalAppData(temppath + "1") + "\nFile 2:\n" + FileSystem.ReadTextFromLocalAppData(temppath + "2");

                        FileSystem.DeleteFileFromLocalAppData(temppath + "1");
                        FileSystem.DeleteFileFromLocalAppData(temppath + "2");
                        throw new RootFileConflictException(errorMessage);
                    }
                    //nun wird die aktuellere Rootdatei bestimmt und darauf aufbauend lokal gespeichert und remote aktualisiert:
                    if (first.Version > second.Version)
                    {
                        BravovikLogger.log.Debug("GetRootFromCloud > erste Rootfile war aktueller");
                        await UpdateLocalRoot(first, fileInfoSecondFile, localpath);
                    }
                    else
                    {
                        BravovikLogger.log.Debug("GetRootFromCloud > zweite Rootfile war aktueller");
                        await UpdateLocalRoot(second, fileInfoFirstFile, localpath);
                    }
                }
                else //Es gibt in diesem Fall nichts mehr zu verifizieren
                {
                    BravovikLogger.log.Debug("GetRootFromCloud > Rootfiles waren identisch");
                    await UpdateLocalRoot(first, null, localpath);
                }
            }
            else if (first != null && second == null) //es existiert nur die erste Rootdatei
            {
                BravovikLogger.log.Debug("GetRootFromCloud > nur erste Rootfile existierte");
                await UpdateLocalRoot(first, fileInfoSecondFile, localpath);
            }
            else if(second != null && first == null) //es existiert nur die zweite Rootdatei
            {
                BravovikLogger.log.Debug("GetRootFromCloud > nur zweite Rootfile existierte");
                await UpdateLocalRoot(second, fileInfoFirstFile, localpath);
            }
            else //es existiert keine Rootdatei
            {
                FileSystem.DeleteFileFromLocalAppData(temppath + "1");
                FileSystem.DeleteFileFromLocalAppData(temppath + "2");
                BravovikLogger.log.Debug("GetRootFromCloud > keine Rootfile existierte");
                throw new NoRootFileException(errorMessage);
            }

            FileSystem.DeleteFileFromLocalAppData(temppath + "1");
            FileSystem.DeleteFileFromLocalAppData(temppath + "2");
        }

        /// <summary>
        /// Gibt eine DataKeyPackage für die Rootdatei zurück.
        /// </summary>
        /// <param name="rootkeys">User-Rootpackage.</param>
        /// <param name="first">Ob die ersten sectionstoken genommen werden sollen oder die zweiten. False für zweite.</param>
        private DataKeyPackage GetRootFileInfo(RootKeyPackage rootkeys, bool first)
        {
            int startSectionsIndex = first ? 0 : 16;

            //die Chunks
            string[] rootNamesLong = GetRootNames(rootkeys.HashKey, 31);
            int numberChunks = BravovikClassStatics.cloudmanager.cloudList.Count;

            string[] rootNamesShort = new string[numberChunks];
            Array.Copy(rootNamesLong, startSectionsIndex, rootNamesShort, 0, numberChunks);

            int[] cloudids = new int[numberChunks];
            for (int i = 0; i < numberChunks; i++) cloudids[i] = BravovikClassStatics.cloudmanager.cloudList[i].CloudId;
            Array.Sort(cloudids);

            DataKeyPackage fileInfo = new DataKeyPackage()
            {
                Chunks = ChunkFunctions.GetChunkReferenceListFromStringArray(rootNamesShort, cloudids),
                DataKey = rootkeys.RootKey,
                DataIv = rootkeys.RootIv
            };

            return fileInfo;
        }


        /// <summary>
        /// Prüft, ob eine BravovikTreeReference mit der gegebenen ID in dem Dictionary existiert.
        /// </summary>
        /// <param name="id">Die ID unter der die BravovikTreeReference wenn vorhanden im Dictionary zu finden wäre.</param>
        /// <returns></returns>
        public bool TreeReferenceIsNull(string id)
        {
            BravovikTreeReferenceData data;
            if (bravovikTreeReferenceDict.TryGetValue(id, out data))
            {
                if (data.bravovikTreeReference == null) return true;
                else return false;
            }
            else return true;
        }

        /// <summary>
        /// Legt den im Client angezeigten Tree auf den angegebenen Tree fest. Dazu müssen die entsprechenden Elemente
        /// im Dictionary aktiv geschaltet oder deaktiviert werden und der BravovikTreeCache aktualisiert werden.
        /// </summary>
        /// <param name="id">Die Id des zu aktivierenden Trees in dem in der CloudRoot gehaltenen BravovikTreeReference-Dictionary</param>
        public void SetTreeActive(string id)
        {
            //für jeden Eintrag im Dictionary active setzen; der mit der angegebenen ID aktiv, der Rest nicht
            //überprüfen, ob alle Bäume der Library im Cache sind

            foreach (var item in bravovikTreeReferenceDict)
            {
                if(item.Key == id)
                {
                    item.Value.active = true;
                }
                else
                {
                    item.Value.active = false;
                }
            }

            BravovikDataStatics.bravovikTreeCache.GetTrees(); //prüft auch, ob alle Bäume der Library bereits im Cache sind
        }

        /// <summary>
        /// Gibt die aktuelle BravovikTreeReference aus dem von der ROot gehaltenen Dictionary zurück.
        /// </summary>
        /// <returns></returns>
        public BravovikTreeReference GetActiveTreeReference()
        {
            foreach (var item in bravovikTreeReferenceDict.Values)
            {
                if (item.active) return item.bravovikTreeReference;
            }
            return null;
        }

        /// <summary>
        /// Gibt den Schlüssel COR-Schlüssel des zurzeit angezeigten Trees zurück.
        /// </summary>
        /// <returns></returns>
        public string GetActiveTreeId()
        {
            foreach (var item in bravovikTreeReferenceDict)
            {
                if (item.Value.active) return item.Key;
            }
            return "";
        }

        /// <summary>
        /// Erstellt einen neuen Eintrag im BravovikTreeReference-Dictionary.
        /// </summary>
        /// <param name="id">Die COR-Id des neuen Trees.</param>
        public void AddNewTreeToDictionary(string id)
        {
            bravovikTreeReferenceDict[id] = new BravovikTreeReferenceData() { bravovikTreeReference = null };
            SetTreeActive(id);
        }

        /// <summary>
        /// Entfernt den angegebenen BravovikTreeReference-Eintrag aus dem Dictionary.
        /// </summary>
        /// <param name="id"></param>
        public void RemoveTreeFromDictionary(string id)
        {
            bravovikTreeReferenceDict.Remove(id);
        }

        /// <summary>
        /// Aktualisiert den BravovikTreeReference-Eintrag des angegebenen Schlüssels.
        /// </summary>
        /// <param name="id">Der Schlüssel, von dem die TreeReference aktualisiert werden soll.</param>
        /// <param name="treeReferenceClone">Die neue TreeReference.</param>
        public void UpdateTreeInDictionary(string id, BravovikTreeReference treeReferenceClone)
        {
            bravovikTreeReferenceDict[id].bravovikTreeReference = treeReferenceClone;
        }

        /// <summary>
        /// Gibt die aktuelle COR-ID der TreeReference zurück.
        /// </summary>
        /// <param name="treeId">Die COR-ID des Trees.</param>
        /// <returns></returns>
        public string GetCurrentTreeReferenceId(string treeId)
        {
            return bravovikTreeReferenceDict[treeId].bravovikTreeReference.ID;
        }
        
        /// <summary>
        /// Überprüft, ob die angegebene Tree-ID im Dictionary existiert.
        /// </summary>
        /// <param name="treeId">Die zu überprüfende COR-Tree-ID.</param>
        /// <returns></returns>
        public bool TreeIdExists(string treeId)
        {
            return bravovikTreeReferenceDict.ContainsKey(treeId);
        }
    }
}
