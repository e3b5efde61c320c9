/*
 * Keeps one static link between this process and a local Spark application, and wraps many request
 * types behind a single static class. The public Start stores the registration request, subscribes
 * to the APIManager receive and close events, and calls ConnectAPIManager. When a connect fails,
 * ConnectAPIManager arms a timer that keeps retrying until a connect succeeds or Stop halts it.
 * Incoming messages go through OnReceivedMessage, which records a successful registration,
 * registers the logger and applies pushed logger settings, then forwards every message to
 * MessageReceived subscribers. Each Request*, Set* and Send* method builds one request object and
 * hands it to SendMessage, which sends only while apiManager reports a connection. All state is
 * static and shared across the whole process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Web;
using OneXLogger;
using calraLin.API;

namespace SparkManager
{
    /// <summary>
    /// Facilitates communication between the API and the Spark application.
    /// </summary>
    static public class APIInterface
    {
        // Our main interface of communications with the Spark application
        static public APIManager apiManager = new APIManager();
        /// <summary>
        /// Stored by the public Start and passed to every apiManager.Connect call, including timer
        /// retries and recovery reconnects. If ConnectAPIManager is called before Start, Connect
        /// receives null here.
        /// </summary>
        static private RegisterApplicationRequest registerRequest;

        // Controls
        static int port = 6225;
        /// <summary>
        /// Loopback default. Together with port 6225, this is read again on every connect attempt,
        /// so a new Address or Port set after Start applies from the next retry or reconnect.
        /// </summary>
        static string address = "127.0.0.1";
        /// <summary>
        /// When false, a closed socket only clears Connected and raises ConnectionClosed. When
        /// true, OnSocketClosedEvent also waits one second and connects again.
        /// </summary>
        static bool recover = false;
        /// <summary>
        /// Milliseconds between connect attempts. It is copied into retryTimer.Interval only inside
        /// the public Start, so a later RetryTime change alters the logged wait but not the timer.
        /// </summary>
        static int retryTime = 2000;
        /// <summary>
        /// Tracks registration, not the socket. It becomes true only when a
        /// RegisterApplicationResponse with ReturnCode.OK arrives, and false again only in
        /// OnSocketClosedEvent. SendMessage checks apiManager.IsConnected() instead of this flag.
        /// </summary>
        static bool connected = false;
        /// <summary>
        /// Drives connect retries. ConnectAPIManager starts it after a failure, and its Elapsed
        /// handler stops it before retrying. A System.Timers.Timer keeps firing every interval by
        /// default and raises Elapsed on a thread-pool thread, so retries run off the caller's
        /// thread.
        /// </summary>
        static Timer retryTimer = new Timer();

        // Events
        public delegate void ConnectionClosedEventManager();
        /// <summary>
        /// Raised from OnSocketClosedEvent after Connected has been cleared and before any recovery
        /// wait. It runs on the same thread that reported the close.
        /// </summary>
        static public event ConnectionClosedEventManager ConnectionClosed;
        public delegate void MessageReceivedEventManager(object message);
        /// <summary>
        /// Raised for every message OnReceivedMessage receives, including the registration
        /// responses and logger-settings requests it also handles itself. Handlers get the raw
        /// message object and must test its type.
        /// </summary>
        static public event MessageReceivedEventManager MessageReceived;

        /// <summary>
        /// Listen for message received.
        /// 
        /// These messages will come from the Spark application that's been connected.
        /// 
        /// Once the message is received, we do some basic routing in APIInterface and then
        /// fire our own APIInterface message received event (which can be listened to with this event)
        /// in order to exchange the message with other APIInterface users
        /// </summary>
        static public void OnReceivedMessage(object sender, APIManager.ReceivedEventArgs e)
        {
            // Handle common messages here
            if (e.msg is RegisterApplicationResponse)
            {
                // The status is compared as a ReturnCode. Any status other than OK leaves
                // Connected unchanged and sends nothing, but the response is still forwarded to
                // MessageReceived below.
                RegisterApplicationResponse r = e.msg as RegisterApplicationResponse;
                ReturnCode s = (ReturnCode) r.statusCode;
                if (s == ReturnCode.OK)
                {
                    connected = true;
                    // Right after a successful registration, the logger is registered with
                    // APILogger's current settings. This send is issued before MessageReceived
                    // subscribers see the response.
                    RequestRegisterLogger(APILogger.LoggerInstance.GetLogSettings());
                }
            }
            else if (e.msg is SetLoggerComponentSettingsRequest)
            {
                SetLoggerComponentSettingsRequest request = e.msg as SetLoggerComponentSettingsRequest;
                // Logger settings pushed by the application are applied to the local APILogger
                // first. Like every other message, the request is then forwarded to
                // MessageReceived.
                APILogger.LoggerInstance.ProcessLogSettings(request.loggerSettings);
            }

            // Fire to any other users of APIInterface
            if (MessageReceived != null)
                MessageReceived(e.msg);
        }

        /// <summary>
        /// Retry connection to the Spark application a little bit later
        /// </summary>
        static void retryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stop retry timer
            retryTimer.Stop();

            // Retry connection to Spark
            ConnectAPIManager();
        }

        /// <summary>
        /// Start connecting to the Spark application
        /// </summary>
        static public void Start(RegisterApplicationRequest registerRequest)
        {
            // Precondition: call this once. Each call adds another subscription to ReceivedEvent,
            // SocketClosedEvent and the timer's Elapsed, so a second call would run every handler
            // twice per event. Reconnects after a socket close use the private Start, which
            // subscribes nothing.
            APILogger.LoggerInstance.LogDebug("address[{0}], port[{1}], retryTime[{2}]",
                                              address, port, retryTime);

            // Listen for messages from the Spark application
            apiManager.ReceivedEvent += new APIManager.ReceivedEventManager(OnReceivedMessage);

            // Listen for disconnects from the Spark application
            apiManager.SocketClosedEvent += new APIManager.ClosedEventManager(OnSocketClosedEvent);

            // Register as an application
            APIInterface.registerRequest = registerRequest;

            // Setup retry timer
            retryTimer.Interval = retryTime;
            // The interval is fixed here from retryTime. The Elapsed handler is attached before
            // the first connect below, so a failure during Start already has a retry path.
            retryTimer.Elapsed += new System.Timers.ElapsedEventHandler(retryTimer_Elapsed);

            // Connect
            Start();
        }

        /// <summary>
        /// Connect-only entry point, shared by the public Start and by OnSocketClosedEvent's
        /// recovery path. It never touches event subscriptions or the stored registration request.
        /// </summary>
        static private void Start()
        {
            // Initialize the connection, registration, and API interchange
            ConnectAPIManager();
        }

        /// <summary>
        /// Stop the communication link with the Spark application
        /// </summary>
        static public void Stop()
        {
            // Stopping the timer first cancels a pending retry before the manager closes.
            // Connected is not cleared here; only OnSocketClosedEvent clears it. Subscriptions and
            // the stored registration request stay in place.
            APILogger.LoggerInstance.LogDebug("Stopping API interface");

            // Stop API manager
            retryTimer.Stop();
            // If Recover is still true and closing raises SocketClosedEvent, OnSocketClosedEvent
            // will start a reconnect. Clear Recover first when the link should stay down.
            apiManager.Close();
        }


        /// <summary>
        /// Not cached anywhere: ConnectAPIManager reads the backing field on each Connect call.
        /// </summary>
        static public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Read at each connect attempt, like Port, so a change takes effect from the next retry or
        /// recovery.
        /// </summary>
        static public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Consulted only at the moment the socket closes, so toggling it while connected has no
        /// other effect.
        /// </summary>
        static public bool Recover
        {
            get { return recover; }
            set { recover = value; }
        }

        /// <summary>
        /// Only affects the retry timer if set before the public Start copies it into the interval.
        /// </summary>
        static public int RetryTime
        {
            get { return retryTime; }
            set { retryTime = value; }
        }

        /// <summary>
        /// Read-only. Only the registration response handler and the socket-close handler change
        /// the value.
        /// </summary>
        static public bool Connected
        {
            get { return connected; }
        }


        /// <summary>
        /// Configures the static OneXLogger file logger for etSparkManagerLogCat, then initializes
        /// it. It does not depend on Start or on the Spark link. Any exception, for example from an
        /// unknown category name, is caught and written to the console. Every step after the
        /// failing one is then skipped, including FilePrefix, FilePath and Initialize.
        /// </summary>
        static public void InitializeLogging(string componentName, string filePrefix, string filePath, 
                                             string backupPath, OneXLogger.LEVEL level, string[] categories)
        {
            try
            {
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.ComponentTitle = componentName;

                // Setting logging parameters
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.IsHeaderLogged = true;
                // IsHeaderLogged is set true above and false again further down. The later false
                // is the value in place when Initialize runs.
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.IsThreadIdLogged = true;
                // Flush writing, log rolling across at most 3 files, the backup path and a size
                // limit of 2048 are fixed here. Only the names, paths, level and categories come
                // from the caller.
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.WriteStyle = OneXLogger.etLogWriteStyle.FLUSH;
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.UseLogRolling = true;
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.LogRollMaximumFiles = 3;

                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.BackupPath = backupPath;
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.FileSizeLimit = 2048;

                // Turn off the header log
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.IsHeaderLogged = false;

                // Set logging level
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.LogLevel = level;

                // Set logging category
                OneXLogger.Logger<etSparkManagerLogCat>.SelectedLogCategories.Clear();
                // The selected set is cleared first, so the given categories replace any earlier
                // selection rather than adding to it. A null categories array throws in this
                // foreach, which lands in the catch and leaves the logger uninitialized.
                foreach (string category in categories)
                {
                    // Empty entries are skipped. Any other entry must exactly match an
                    // etSparkManagerLogCat member name, because Enum.Parse without ignoreCase is
                    // case-sensitive and throws on an unknown name. Example: {"", "X"} skips the
                    // first entry and adds X only if X is a member.
                    if (category != "")
                        OneXLogger.Logger<etSparkManagerLogCat>.SelectedLogCategories.Add((etSparkManagerLogCat) Enum.Parse(typeof(etSparkManagerLogCat), category));
                }

                // ProcessId and filePrefix ensure uniqueness for evey running process. 
                // In a way to avoid multiple logger contention with LogParser App.
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.FilePrefix = filePrefix;
                // Prefix and path are assigned last, just before Initialize. An exception earlier
                // in the try leaves both unset.
                OneXLogger.Logger<etSparkManagerLogCat>.LogFileInstance.FilePath = filePath;

                // Initialize
                OneXLogger.Logger<etSparkManagerLogCat>.Initialize();
            }
            catch (Exception ex)
            {
                // Errors go to the console because the file logger may not be initialized at this
                // point.
                Console.WriteLine("EXCEPTION " + ex.Message);
            }
        }


        #region APIManager Control

        /// <summary>
        /// Connect the APIManager to the Spark application
        /// </summary>
        static public bool ConnectAPIManager()
        {
            // Returns true only when apiManager.Connect succeeds. On false, a retry has already
            // been scheduled, so callers do not need to retry themselves.
            bool fRet = false;

            APILogger.LoggerInstance.LogDebug("Initialize APIManager");

            // Connect to the API interface of Spark
            if (apiManager.Connect(port, address, registerRequest))
            {
                fRet = true;
                APILogger.LoggerInstance.LogDebug("APIManager initialized successfully");
            }

            // If we failed, try again a little bit later
            if (fRet == false)
            {
                APILogger.LoggerInstance.LogDebug("Failed to initialize APIManager, trying again in {0} millseconds{1}",
                                                  retryTime, Environment.NewLine);
                // Starting the timer schedules one retry after retryTime ms. Its Elapsed handler
                // stops the timer and calls back into this method, which re-arms it on another
                // failure. The loop runs until Connect succeeds or Stop halts the timer. Example:
                // with retryTime 2000 and three failures, attempts start at about 0, 2, 4 and 6
                // seconds, plus each Connect's own duration.
                retryTimer.Start();
            }
            return fRet;
        }

        #endregion APIManager Control


        #region Spark Message Send

        /// <summary>
        /// Send a message to the Spark application
        /// </summary>
        /// <param name="xmlMsg">Message to send</param>
        static public void SendMessage(BaseMessage xmlMsg)
        {
            // Send message to Spark
            if (apiManager.IsConnected() == true)
            {
                // While IsConnected() is false, the message is dropped: nothing is queued, logged
                // or returned. Each request method therefore sends nothing while the link is down.
                apiManager.SendXML(xmlMsg);
            }
        }

        /// <summary>
        /// Handles SocketClosedEvent. It clears Connected, raises ConnectionClosed, and when
        /// Recover is true reconnects through the private Start. If that reconnect fails, it falls
        /// into the timer retry loop.
        /// </summary>
        static public void OnSocketClosedEvent(object sender)
        {
            connected = false;

            if (ConnectionClosed != null)
                ConnectionClosed();

            if (recover == true)
            {
                APILogger.LoggerInstance.LogDebug("API socket connection has closed, retry client connection{0}",
                                                  Environment.NewLine);

                // Blocks the thread that reported the close for one second. The reconnect's first
                // Connect call then runs on that same thread.
                System.Threading.Thread.Sleep(1000);
                Start();
            }
        }

        /// <summary>
        /// reboot is always false here. force is sent as forceLogoff.
        /// </summary>
        static public void RequestShutdown(bool force)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to shutdown Spark application: force[{0}]",
                                              force);

            ShutdownRequest req = new ShutdownRequest();
            req.forceLogoff = force;
            req.reboot = false;
            SendMessage(req);
        }

        static public void RequestEndpointInfo()
        {
            APILogger.LoggerInstance.LogDebug("Requesting endpoint info");

            GetEndpointInfoRequest req = new GetEndpointInfoRequest();
            SendMessage(req);
        }

        /// <summary>
        /// mute is always set true, so this method can only silence the application's ringer, never
        /// restore it.
        /// </summary>
        static public void RequestMuteSparkRinging()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to mute Spark ringing.  Ringing will be handled by the UI.");

            MuteRingerRequest req = new MuteRingerRequest();
            req.mute = true;
            SendMessage(req);
        }

        #endregion Spark Message Send

        #region Settings Management

        /// <summary>
        /// data is passed through as given, with no check or encoding. RequestSetSettings below
        /// does the same with Parameter values.
        /// </summary>
        static public void RequestGetSettings(String[] data)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to get settings");

            GetSettingsRequest req = new GetSettingsRequest();
            req.data = data;
            SendMessage(req);
        }

        static public void RequestSetSettings(Parameter[] data)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set settings");

            SetSettingsRequest req = new SetSettingsRequest();
            req.data = data;
            SendMessage(req);
        }
        #endregion
        
        #region Feature Management

        static public void RequestFeatureButtonData()
        {
            APILogger.LoggerInstance.LogDebug("Requesting feature button data");

            ASTFeaturesListRequest req = new ASTFeaturesListRequest();
            SendMessage(req);
        }

        /// <summary>
        /// feature.fnu is read for the log line, so a null feature throws before anything is sent.
        /// targetId is set to MsgId.Auto.
        /// </summary>
        static public void RequestFeatureInvocation(ASTFeature feature)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to invoke feature[{0}]",
                                              feature.fnu);

            ASTFeatureInvocationRequest req = new ASTFeatureInvocationRequest();
            req.feature = feature;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }

        #endregion
        /// <summary>
        /// Builds a fresh ASTFeature holding only fnu and address from the given feature.
        /// attributeList is taken from the parameter, not from feature, and feature's other fields
        /// are not sent. The method returns req.requestId as read after SendMessage, even when
        /// SendMessage dropped the message because the link was down.
        /// </summary>
        static public int RequestFeatureAction(ASTFeature feature, FeatureAction.TYPE type, ASTFeatureAttribute[] attributeList, string selection = "")
        {
            FeatureActionRequest req = new FeatureActionRequest();
            req.feature = new ASTFeature();
            req.feature.fnu = feature.fnu;
            req.feature.address = feature.address;
            req.feature.attributeList = attributeList; 
            req.action = type;
            req.selection = selection;
            req.targetId = MsgId.Auto;
            SendMessage(req);
            return req.requestId;
        }
        
        #region Contact Management

        static public void RequestContactsData()
        {
            APILogger.LoggerInstance.LogDebug("Requesting contacts data");

            GetContactListRequest req = new GetContactListRequest();
            SendMessage(req);
        }

        /// <summary>
        /// contact is sent as given. A null contact throws at the log call before anything is
        /// built.
        /// </summary>
        static public void RequestAddContact(Contact contact)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to add contact[{0} {1}]",
                                              contact.firstName, contact.lastName);
            
            AddContactRequest req = new AddContactRequest();
            req.contact = contact;
            SendMessage(req);
        }

        /// <summary>
        /// Both branches send the same request; type changes only the log text. path defaults to an
        /// empty string when the caller omits it.
        /// </summary>
        static public void RequestImportContactList(ImportExportType.TYPE type, string path = "")
        {
            if (type == ImportExportType.TYPE.VCF)
            {
                APILogger.LoggerInstance.LogDebug("Requesting to import contacts from vcf file. Path - {0}", path);
            }
            else
            {
                APILogger.LoggerInstance.LogDebug("Requesting to import contacts. Type of import - {0}", type);
            }
            
            ImportContactListRequest req = new ImportContactListRequest();
            req.type = type;
            req.path = path;
            SendMessage(req);
        }

        /// <summary>
        /// An empty list sends nothing. A null uriList throws when Length is read.
        /// </summary>
        static public void RequestSearchPresenceSubscribe(string[] uriList)
        {
            if (uriList.Length > 0)
            {
                SubscribeSearchResultPresenceRequest req = new SubscribeSearchResultPresenceRequest();
                req.usersURIList = uriList;
                SendMessage(req);
            }
        }

        /// <summary>
        /// Same empty-list rule as the subscribe method above: an empty array sends no request.
        /// </summary>
        static public void RequestSearchPresenceUnsubscribe(string[] uriList)
        {
            if (uriList.Length > 0)
            {
                UnsubscribeSearchResultPresenceRequest req = new UnsubscribeSearchResultPresenceRequest();
                req.usersURIList = uriList;
                SendMessage(req);
            }
        }

        /// <summary>
        /// Mirrors RequestImportContactList: type chooses only the log text and is sent along with
        /// path unchanged.
        /// </summary>
        static public void RequestExportContactList(ImportExportType.TYPE type, string path = "")
        {
            if (type == ImportExportType.TYPE.VCF)
            {
                APILogger.LoggerInstance.LogDebug("Requesting to export contacts to vcf file. Path - {0}", path);
            }
            else
            {
                APILogger.LoggerInstance.LogDebug("Requesting to export contacts. Type of export - {0}", type);
            }
            
            ExportContactListRequest req = new ExportContactListRequest();
            req.type = type;
            req.path = path;
            SendMessage(req);
        }

        static public void RequestDeleteContact(int id)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to delete contact[{0}]",
                                              id);

            DeleteContactRequest req = new DeleteContactRequest();
            req.id = id;
            SendMessage(req);
        }

        static public void RequestGetContact(int id, bool details)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to get contact[{0}], details[{1}]",
                                              id, details);

            GetContactRequest req = new GetContactRequest();
            req.details = details;
            req.id = id;
            SendMessage(req);
        }

        /// <summary>
        /// Wraps a single id in a one-element list and delegates to the list overload. Example:
        /// "abc" becomes ids = {"abc"}.
        /// </summary>
        static public void RequestContactDetails(string xid)
        {
            List<string> list = new List<string>();
            list.Add(xid);
            RequestContactDetails(list);
        }

        /// <summary>
        /// Copies xids into a new array of the same length, in order. A null list leaves ids unset
        /// but still sends the request. An empty list sends a zero-length array.
        /// </summary>
        static public void RequestContactDetails(List<string> xids)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to get details of one or more contacts");

            FetchContactDetailsRequest req = new FetchContactDetailsRequest();
            if (xids != null)
            {
                req.ids = new string[xids.Count];
                for (int nIndex = 0; nIndex < req.ids.Length; nIndex++)
                {
                    req.ids[nIndex] = xids[nIndex];
                }
            }
            SendMessage(req);
        }

        static public void RequestFavorContact(int id, bool favor)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to favor/unfavor contact, contact[{0}] favor[{1}]",
                                              id, favor);

            FavorContactRequest req = new FavorContactRequest();
            req.favor = favor;
            req.id = id;
            SendMessage(req);
        }

        /// <summary>
        /// contact.id is read for the log, so contact must not be null.
        /// </summary>
        static public void RequestChangeContact(Contact contact)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to change contact[{0}]",
                                              contact.id);

            ChangeContactRequest req = new ChangeContactRequest();
            req.contact = contact;
            SendMessage(req);
        }

        /// <summary>
        /// The log labels the search by number whenever number is not the empty string. Example:
        /// name "Ann" with number "" logs name[Ann], while number "100" logs number[100] whatever
        /// name holds. Both fields are sent either way, with the result count fixed at 50 and
        /// flagged as specified, and id sent as searchRequestId.
        /// </summary>
        static public void RequestSearchContacts(int id, string name, string number, string searchDir)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to search contacts: {0}[{1}]",
                                              (number == "") ? "name" : "number",
                                              (number == "") ? name : number);

            SearchContactsRequest req = new SearchContactsRequest();
            req.count = 50;
            req.countSpecified = true;
            req.number = number;
            req.name = name;
            req.searchRequestId = id;
            req.directoryType = searchDir;
            SendMessage(req);
        }

        /// <summary>
        /// Uses the same fixed count of 50 as the simple search and marks advancedSearch. Only
        /// recognised keys are copied into fields; any other key is ignored. The key names map
        /// unevenly: mail goes to mailID; work, mobile and home go to the matching number fields;
        /// default goes to name. Lookups use the dictionary's own comparer, so with the default
        /// comparer "FirstName" would not match firstName.
        /// </summary>
        static public void RequestAdvancedSearchContacts(int id,Dictionary<string, string> searchParams,string searchDir)
        {
            APILogger.LoggerInstance.LogDebug("Requesting Advanced search contacts:");

            SearchContactsRequest req = new SearchContactsRequest();
            req.count = 50;
            req.countSpecified = true;
            req.advancedSearch = true;
            req.searchRequestId = id;
            req.directoryType = searchDir;
            
            // An empty dictionary sends the request with no search fields set. A null dictionary
            // throws here, and a key whose value is null throws at its ToString call.
            if (searchParams.Count != 0)
            {
                if(searchParams.ContainsKey("firstName"))
                {
                   req.firstName = searchParams["firstName"].ToString();
                }
                if(searchParams.ContainsKey("lastName"))
                {
                    req.lastName = searchParams["lastName"].ToString();
                }
                if(searchParams.ContainsKey("department"))
                {
                    req.department = searchParams["department"].ToString();
                }
                if(searchParams.ContainsKey("mail"))
                {
                    req.mailID = searchParams["mail"].ToString();
                }
                if (searchParams.ContainsKey("IMID"))
                {
                    req.IMID = searchParams["IMID"].ToString();
                }
                if(searchParams.ContainsKey("work"))
                {
                    req.workNumber = searchParams["work"].ToString();
                }
                if(searchParams.ContainsKey("mobile"))
                {
                    req.mobileNumber = searchParams["mobile"].ToString();
                }
                if(searchParams.ContainsKey("home"))
                {
                    req.homeNumber = searchParams["home"].ToString();
                }
                if(searchParams.ContainsKey("city"))
                {
                    req.city = searchParams["city"].ToString();
                }
                if(searchParams.ContainsKey("displayName"))
                {
                    req.displayName = searchParams["displayName"].ToString();
                }
                if(searchParams.ContainsKey("default"))
                {
                    req.name = searchParams["default"].ToString();
                }
            }
            SendMessage(req);
        }

        /// <summary>
        /// URL-encodes the contact's text fields in place and returns the same instance, so the
        /// caller's object changes. Example: firstName "Ann Lee" becomes "Ann+Lee", and null fields
        /// stay null. details may be null, but numberList is iterated without a check, so it must
        /// be non-null whenever contact is.
        /// </summary>
        static private Contact UrlEncodeContactData(Contact contact)
        {
            if (contact != null)
            {
                contact.firstName = HttpUtility.UrlEncode(contact.firstName);
                contact.lastName = HttpUtility.UrlEncode(contact.lastName);
                contact.displayName = HttpUtility.UrlEncode(contact.displayName);
                contact.group = HttpUtility.UrlEncode(contact.group);

                if (contact.details != null)
                {
                    contact.details.company = HttpUtility.UrlEncode(contact.details.company);
                    contact.details.street = HttpUtility.UrlEncode(contact.details.street);
                    contact.details.city = HttpUtility.UrlEncode(contact.details.city);
                    contact.details.state = HttpUtility.UrlEncode(contact.details.state);
                    contact.details.zipCode = HttpUtility.UrlEncode(contact.details.zipCode);
                    contact.details.country = HttpUtility.UrlEncode(contact.details.country);
                    contact.details.middleInitials = HttpUtility.UrlEncode(contact.details.middleInitials);
                    contact.details.nickName = HttpUtility.UrlEncode(contact.details.nickName);
                }

                foreach (ContactNumber cn in contact.numberList)
                {
                    cn.data = HttpUtility.UrlEncode(cn.data);
                }
            }

            return contact;
        }
        #endregion Contact Management

        #region Call Log Management

        static public void RequestCallLogData()
        {
            APILogger.LoggerInstance.LogDebug("Requesting call log data");

            GetCallHistoryEntriesRequest req = new GetCallHistoryEntriesRequest();
            SendMessage(req);
        }

        static public void RequestDeleteAllCallLogEntries()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to delete all call log entries");

            DeleteCallHistoryEntriesRequest req = new DeleteCallHistoryEntriesRequest();
            // Delete-all is sent as numberToDelete -1 with its Specified flag set and no historyId
            // list. The list form below sets historyId only.
            req.numberToDelete = -1;
            req.numberToDeleteSpecified = true;
            SendMessage(req);
        }

        /// <summary>
        /// Wraps one id in a single-element array and reuses the list form.
        /// </summary>
        static public void RequestDeleteCallLogEntry(int id)
        {
            RequestDeleteCallLogEntries(new int[] {id});
        }

        static public void RequestDeleteCallLogEntries(int[] idList)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to delete a list of call log entries");

            DeleteCallHistoryEntriesRequest req = new DeleteCallHistoryEntriesRequest();
            req.historyId = idList;
            SendMessage(req);
        }

        #endregion

        #region Voicemail Management

        static public void RequestMessageWaitingIndicatorState()
        {
            APILogger.LoggerInstance.LogDebug("Requesting message waiting indicator state");

            GetMessageWaitingIndicationRequest req = new GetMessageWaitingIndicationRequest();
            SendMessage(req);
        }

        static public void RequestMessagesData()
        {
            APILogger.LoggerInstance.LogDebug("Requesting messages data");

            VMMMessageListRequest req = new VMMMessageListRequest();
            SendMessage(req);
        }

        static public void RequestMessageFile(string id)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to download audio file for message id[{0}]",
                                              id);

            VMMMessageFileRequest req = new VMMMessageFileRequest();
            req.VMMMessageId = id;
            SendMessage(req);
        }


        /// <summary>
        /// Single-id form: wraps id in a one-element array for RequestDeleteMessages.
        /// </summary>
        static public void RequestDeleteMessage(string id)
        {
            RequestDeleteMessages(new string[] { id });
        }

        static public void RequestDeleteMessages(string[] idList)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to delete a list of messages");

            VMMDeleteMessageRequest req = new VMMDeleteMessageRequest();
            req.VMMMessageId = idList;
            SendMessage(req);
        }

        static public void RequestSetMessageFlag(string id, VMMMessageFlagType.TYPE flag, bool value)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set message[{0}] flag[{1}] to value[{2}]",
                                              id, flag, value);

            VMMMessageSetFlagRequest req = new VMMMessageSetFlagRequest();
            req.VMMMessageId = id;
            req.flag = flag;
            req.value = value;
            SendMessage(req);
        }

        /// <summary>
        /// All five values are URL-encoded before sending, including the password and web URL.
        /// Nothing is logged, so none of them reaches the debug log.
        /// </summary>
        static public void RequestVoicemailSettings(string displayname,
                                       string mailBox,
                                       string password,
                                       string notifySms,
                                       string subscriberURL)
        {
            VMMSetSettingsRequest req = new VMMSetSettingsRequest();
            req.displayName   = HttpUtility.UrlEncode(displayname);
            req.mailbox     = HttpUtility.UrlEncode(mailBox);
            req.password    = HttpUtility.UrlEncode(password);
            req.notifysms   = HttpUtility.UrlEncode(notifySms);
            req.webUrl   = HttpUtility.UrlEncode(subscriberURL);
            SendMessage(req);
        }
        #endregion

        #region UserAddress Management

        static public void RequestUserModes()
        {
            APILogger.LoggerInstance.LogDebug("Requesting user modes");

            GetAllUserModesRequest req = new GetAllUserModesRequest();
            SendMessage(req);
        }

        static public void RequestUserAddresses()
        {
            APILogger.LoggerInstance.LogDebug("Requesting user addresses");

            GetAllUserAddressesRequest req = new GetAllUserAddressesRequest();
            SendMessage(req);
        }

        static public void RequestSetOutgoingCallSettings(StationMode.TYPE stationMode, string stationAddress)
        {
            APILogger.LoggerInstance.LogDebug("Requesting a change to the outgoing call settings: mode[{0}], address[{1}]",
                                              stationMode, stationAddress);

            SetOutgoingCallSettingsRequest req = new SetOutgoingCallSettingsRequest();
            req.stationMode = stationMode;
            req.stationAddress = stationAddress;
            SendMessage(req);
        }

        /// <summary>
        /// Returns without sending when userAddress is null. When urlEncode is true, only
        /// addressString and label are encoded, and the encoding is applied to the object DeepClone
        /// returns rather than to userAddress itself.
        /// </summary>
        static public void RequestAddUserAddress(UserAddress userAddress, bool urlEncode)
        {
            if (userAddress == null)
                return;

            APILogger.LoggerInstance.LogDebug("Requesting to add user address[{0}]",
                                              userAddress.addressString);

            AddUserAddressRequest req = new AddUserAddressRequest();
            req.userAddress = (UserAddress)userAddress.DeepClone();
            if (urlEncode)
            {
                req.userAddress.addressString = HttpUtility.UrlEncode(req.userAddress.addressString);
                req.userAddress.label = HttpUtility.UrlEncode(req.userAddress.label);
            }
            SendMessage(req);
        }

        /// <summary>
        /// Follows the same clone-then-encode steps as RequestAddUserAddress, but the log shows id
        /// instead of addressString.
        /// </summary>
        static public void RequestUpdateUserAddress(UserAddress userAddress, bool urlEncode)
        {
            if (userAddress == null)
                return;

            APILogger.LoggerInstance.LogDebug("Requesting to update user address[{0}]",
                                              userAddress.id);

            UpdateUserAddressRequest req = new UpdateUserAddressRequest();
            req.userAddress = (UserAddress)userAddress.DeepClone();
            if (urlEncode)
            {
                req.userAddress.addressString = HttpUtility.UrlEncode(req.userAddress.addressString);
                req.userAddress.label = HttpUtility.UrlEncode(req.userAddress.label);
            }
            SendMessage(req);
        }

        static public void RequestActivateUserMode(string modeId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to activate user mode[{0}]",
                                              modeId);

            ActivateUserModeRequest req = new ActivateUserModeRequest();
            req.modeId = modeId;
            SendMessage(req);
        }

        static public void RequestRemoveUserAddress(string addressId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to remove user address[{0}]",
                                              addressId);

            RemoveUserAddressRequest req = new RemoveUserAddressRequest();
            req.userAddressId = addressId;
            SendMessage(req);
        }
        
        #endregion

        #region Login Management

        /// <summary>
        /// networkRegion is optional. When it is null, neither networkRegion nor its Specified flag
        /// is set; otherwise both are. Example: 3 sets networkRegionSpecified true and
        /// networkRegion 3. The password goes into the request but not into the log line.
        /// </summary>
        static public void RequestLogin(string user, string password, bool force, int? networkRegion)
        {
            APILogger.LoggerInstance.LogDebug("Requesting login: user[{0}], force[{1}]",
                                              user, force);

            LoginRequest req = new LoginRequest();
            req.username = user;
            req.password = password;
            req.forceLogin = force;
            if (networkRegion != null)
            {
                req.networkRegionSpecified = true;
                req.networkRegion = (int)networkRegion;
            }
            SendMessage(req);
        }

        static public void RequestLogoff(bool userLogoff, bool forced)
        {
            APILogger.LoggerInstance.LogDebug("Requesting logoff: userLogoff[{0}], forced[{1}]",
                                              userLogoff, forced);

            LogoffRequest req = new LogoffRequest();
            req.userLogoff    = userLogoff;
            req.forceLogoff   = forced;
            SendMessage(req);
        }

        #endregion

        #region 1X Portal Management

        /// <summary>
        /// url is sent unencoded, while user and password are URL-encoded. The log includes url and
        /// user only.
        /// </summary>
        static public void RequestOneXServerLogin(string url, string user, string password)
        {
            APILogger.LoggerInstance.LogDebug("Requesting one-X server login: url[{0}], user[{1}]",
                                              url, user);

            OneXPortalLoginRequest req = new OneXPortalLoginRequest();
            req.URL = url;
            req.username = HttpUtility.UrlEncode(user);
            req.password = HttpUtility.UrlEncode(password);
            SendMessage(req);
        }

        static public void RequestOneXServerLogoff()
        {
            APILogger.LoggerInstance.LogDebug("Requesting one-X server logoff");

            OneXPortalLogoutRequest req = new OneXPortalLogoutRequest();
            SendMessage(req);
        }

        static public void RequestOneXServerLists()
        {
            APILogger.LoggerInstance.LogDebug("Requesting one-X server data lists");

            GetOneXPortalListsRequest req = new GetOneXPortalListsRequest();
            SendMessage(req);
        }

        #endregion 1X Portal Management

        #region Error Management

        static public void RequestStartupStatus()
        {
            APILogger.LoggerInstance.LogDebug("Requesting startup status");

            StartupStatusRequest req = new StartupStatusRequest();
            SendMessage(req);
        }

        #endregion Error Management

        #region Audio Management

        static public void RequestAudioMute()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to mute audio");

            MuteMediaRequest req = new MuteMediaRequest();
            // Mute and unmute both set audio true with its Specified flag. The direction comes
            // from the request type, MuteMediaRequest or UnMuteMediaRequest.
            req.audioSpecified = true;
            req.audio = true;
            SendMessage(req);
        }

        static public void RequestAudioUnmute()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to unmute audio");

            UnMuteMediaRequest req = new UnMuteMediaRequest();
            req.audioSpecified = true;
            req.audio = true;
            SendMessage(req);
        }

        static public void MuteRemoteClient()
        {
            APILogger.LoggerInstance.LogDebug("Mute remote client request");

            SessionMediaActionRequest req = new SessionMediaActionRequest();
            // Uses a SessionMediaActionRequest with MUTE, a different message from
            // RequestAudioMute. UnMuteRemoteClient sends the same type with UNMUTE.
            req.action = MediaAction.TYPE.MUTE;
            SendMessage(req);
        }

        static public void UnMuteRemoteClient()
        {
            APILogger.LoggerInstance.LogDebug("UnMute remote client request");

            SessionMediaActionRequest req = new SessionMediaActionRequest();
            req.action = MediaAction.TYPE.UNMUTE;
            SendMessage(req);
        }

        static public void RequestAudioDevices()
        {
            APILogger.LoggerInstance.LogDebug("Requesting audio devices");

            GetAudioDevicesRequest req = new GetAudioDevicesRequest();
            SendMessage(req);
        }

        static public void RequestNewAudioDevices()
        {
            APILogger.LoggerInstance.LogDebug("Requesting notifications for new audio devices");

            NotifyOfNewDevicesRequest req = new NotifyOfNewDevicesRequest();
            SendMessage(req);
        }

        static public void RequestChangedAudioDevices()
        {
            APILogger.LoggerInstance.LogDebug("Requesting notifications for changes in active audio devices");

            NotifyOfActiveDeviceChangesRequest req = new NotifyOfActiveDeviceChangesRequest();
            SendMessage(req);
        }

        static public void RequestDeviceMuteStatus()
        {
            APILogger.LoggerInstance.LogDebug("Requesting notification for mute state");

            NotifyOfDeviceMuteStatusRequest req = new NotifyOfDeviceMuteStatusRequest();
            SendMessage(req);
        }

        /// <summary>
        /// Sends all three device GUID and name pairs. enableRingViaSecondDevice,
        /// enableRingerDevice and save are each set together with their Specified flag, so all
        /// three values are always carried.
        /// </summary>
        static public void SetAudioDevices(string speakerGUID, string speaker, string microphoneGUID, string microphone,
                                           string ringerGUID, string ringer, bool enableRingerDevice, bool enableRingerSecondDevice, bool save)
        {
            APILogger.LoggerInstance.LogDebug("Set audio devices");

            SetAudioDevicesRequest req = new SetAudioDevicesRequest();
            req.playbackDeviceGUID        = speakerGUID;
            req.playbackDevice            = speaker;
            req.recordDeviceGUID          = microphoneGUID;
            req.recordDevice              = microphone;
            req.ringerDeviceGUID          = ringerGUID;
            req.ringerDevice              = ringer;
            req.enableRingViaSecondDeviceSpecified = true;
            req.enableRingViaSecondDevice = enableRingerSecondDevice;
            req.enableRingerDeviceSpecified = true;
            req.enableRingerDevice = enableRingerDevice;
            req.saveSpecified             = true;
            req.save                      = save;
            SendMessage(req);
        }

        /// <summary>
        /// Differs from SetAudioDevices: the ringer GUID and name are blanked, both ringer flags
        /// are left unspecified with enableRingerDevice given no value, and save is always true.
        /// </summary>
        static public void SetNewAudioDevices(string speakerGUID, string speaker, string microphoneGUID, string microphone)
        {
            APILogger.LoggerInstance.LogDebug("Set new audio devices");

            SetAudioDevicesRequest req = new SetAudioDevicesRequest();
            req.playbackDeviceGUID        = speakerGUID;
            req.playbackDevice            = speaker;
            req.recordDeviceGUID          = microphoneGUID;
            req.recordDevice              = microphone;
            req.ringerDeviceGUID          = "";
            req.ringerDevice              = "";
            req.enableRingViaSecondDeviceSpecified = false;
            req.enableRingViaSecondDevice = false;
            req.enableRingerDeviceSpecified = false;
            req.saveSpecified             = true;
            req.save                      = true;
            SendMessage(req);
        }

        static public void SetAudioPreferenceLists(string[] playDevices, string[] micDevices, string[] ringDevices)
        {
            APILogger.LoggerInstance.LogDebug("Set audio preference lists");

            SetAudioPreferenceListsRequest req = new SetAudioPreferenceListsRequest();
            req.playbackDevices           = playDevices;
            req.recordDevices             = micDevices;
            req.ringerDevices             = ringDevices;
            SendMessage(req);
        }

        static public void RequestStartReceiveClarityTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to start the receive clarity test");

            StartReceiveClarityTestRequest req = new StartReceiveClarityTestRequest();
            SendMessage(req);
        }

        static public void RequestEndMonitorMicrophoneLevel()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to end monitoring of the microphone level");

            EndMonitorMicrophoneLevelRequest req = new EndMonitorMicrophoneLevelRequest();
            SendMessage(req);
        }

        static public void RequestStartMonitorMicrophoneLevel()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to start monitoring of the microphone level");

            StartMonitorMicrophoneLevelRequest req = new StartMonitorMicrophoneLevelRequest();
            SendMessage(req);
        }

        static public void RequestAudioTuningWizardCompleted()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to complete audio tuning");

            AudioTuningWizardCompletedRequest req = new AudioTuningWizardCompletedRequest();
            SendMessage(req);
        }

        static public void RequestStartPlaybackTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to start the audio playback test");

            StartPlaybackTestRequest req = new StartPlaybackTestRequest();
            SendMessage(req);
        }

        static public void RequestEndPlaybackTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to end the audio playback test");

            EndPlaybackTestRequest req = new EndPlaybackTestRequest();
            SendMessage(req);
        }

        static public void RequestStartRingerTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to start the audio ringer test");

            StartRingerTestRequest req = new StartRingerTestRequest();
            SendMessage(req);
        }

        static public void RequestEndRingerTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to end the audio ringer test");

            EndRingerTestRequest req = new EndRingerTestRequest();
            SendMessage(req);
        }

        static public void RequestGetVolume(string deviceGUID, string deviceName, AudioDeviceType.TYPE deviceType, string requestor)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to get the volue of device: guid[{0}], name[{1}], type[{2}], requestor[{3}]",
                                              deviceGUID, deviceName, deviceType, requestor);

            GetVolumeRequest req = new GetVolumeRequest();
            req.deviceGUID      = deviceGUID;
            req.deviceName      = deviceName;
            req.deviceType      = deviceType;
            SendMessage(req);
        }

        /// <summary>
        /// save is sent with its Specified flag set. requestor travels in the request as
        /// requestorName.
        /// </summary>
        static public void RequestSetVolume(string deviceGUID, string deviceName, AudioDeviceType.TYPE deviceType, int volume, bool save, string requestor)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set the volue of device: guid[{0}] name[{1}], type[{2}], volume[{3}], save[{4}], requestor[{5}]",
                                              deviceGUID, deviceName, deviceType, volume, save, requestor);

            SetVolumeRequest req = new SetVolumeRequest();
            req.deviceGUID   = deviceGUID;
            req.deviceName   = deviceName;
            req.deviceType   = deviceType;
            req.volume       = volume;
            req.saveSpecified = true;
            req.save         = save;
            req.requestorName = requestor;
            SendMessage(req);
        }

        static public void RequestStartBackgroundNoiseTest()
        {
            APILogger.LoggerInstance.LogDebug("Requesting to start the audio background noise test");

            StartBackgroundNoiseTestRequest req = new StartBackgroundNoiseTestRequest();
            SendMessage(req);
        }

        static public void RequestSessionMediaMetrics(int nConnectionId, int nSessionID, MediaType.TYPE[] eMediaTypes)
        {
            APILogger.LoggerInstance.LogDebug("Requesting Current Audio Media Metrics ");
            GetCurrentSessionMediaMetricsRequest req = new GetCurrentSessionMediaMetricsRequest();
            req.connectionId = nConnectionId;
            req.sessionId = nSessionID;

            StringBuilder query = new StringBuilder();
            
            // Builds the XPath query by appending one fragment per listed type, in array order,
            // each fragment ending in a | separator. AUDIO adds three paths at once. Other types
            // add nothing, and a repeated type is appended again. Example: {AUDIO, VIDEO} gives
            // the three audio paths followed by videoMediaMetrics|, while an empty array sends an
            // empty query.
            foreach (MediaType.TYPE type in eMediaTypes)
            {
                if (type == MediaType.TYPE.AUDIO)
                {
                    query.Append("audioMediaMetrics/txMetrics | audioMediaMetrics/sessionMetrics | audioMediaMetrics/rxMetrics|");
                }
                else if (type == MediaType.TYPE.VIDEO)
                {
                    query.Append("videoMediaMetrics|");
                }
            }
                        
            req.XPathQuery = query.ToString();
            SendMessage(req);
        }

        static public void RequestStartSignalCapabilitiesMonitor(bool audioEnabled, bool videoEnabled)
        {
            StartSignalCapabilitiesMonitorRequest req = new StartSignalCapabilitiesMonitorRequest();
            req.audioEnabled = audioEnabled;
            req.videoEnabled = videoEnabled;
            SendMessage(req);
        }

        static public void RequestEndSignalCapabilitiesMonitor()
        {
            EndSignalCapabilitiesMonitorRequest req = new EndSignalCapabilitiesMonitorRequest();
            SendMessage(req);
        }

        /// <summary>
        /// A subscription is described by a frequency and an XPath query. RequestEndMetricMonitor
        /// takes the same pair to end it.
        /// </summary>
        static public void RequestStartMetricMonitor( MetricSubFrequency.TYPE eFrequency, string sXPathQuery)
        {
            APILogger.LoggerInstance.LogDebug("Requesting Start Audio Media Metrics Subscription Freq:" + eFrequency.ToString() + " Query:" + sXPathQuery);

            StartMetricMonitorRequest req = new StartMetricMonitorRequest();
            req.eventFrequency = eFrequency;
            req.XPathQuery = sXPathQuery;
            SendMessage(req);
        }

        static public void RequestEndMetricMonitor(MetricSubFrequency.TYPE eFrequency, string sXPathQuery)
        {
            APILogger.LoggerInstance.LogDebug("Requesting End Audio Media Metrics Subscription Freq:" + eFrequency.ToString() + " Query:" + sXPathQuery);
            EndMetricMonitorRequest req = new EndMetricMonitorRequest();
            req.eventFrequency = eFrequency;
            req.XPathQuery = sXPathQuery;
            SendMessage(req);
        }

        /// <summary>
        /// bContinuousPlay is sent as repeat. The four play and mix flags are copied one-to-one.
        /// </summary>
        static public void PlayAudioFile( string sFileName, bool bPlayLocal, bool bMixLocal, bool bPlayRemote, bool bMixRemote, bool bContinuousPlay)
        {
            PlayAudioFileRequest req = new PlayAudioFileRequest();
            req.fileName = sFileName;
            req.playLocal = bPlayLocal;
            req.mixLocal = bMixLocal;
            req.playRemote = bPlayRemote;
            req.mixRemote = bMixRemote;
            req.repeat = bContinuousPlay;
            SendMessage(req);
        }

		static public void StopAudioFile()
        {
            StopAudioFileRequest req = new StopAudioFileRequest();
            SendMessage(req);
        }

        static public void StartPowerMonitor()
        {
            StartVolumePowerMonitorRequest req = new StartVolumePowerMonitorRequest();
            SendMessage(req);
        }

        static public void StopPowerMonitor()
        {
            StopVolumePowerMonitorRequest req = new StopVolumePowerMonitorRequest();
            SendMessage(req);
        }

        static public void StopPlayAll()
        {
            StopPlayAllRequest req = new StopPlayAllRequest();
            SendMessage(req);
        }

        #endregion

        #region Session Management

        static public void RequestSessionData()
        {
            APILogger.LoggerInstance.LogDebug("Requesting session data");

            CallSessionInfoListRequest req = new CallSessionInfoListRequest();
            SendMessage(req);
        }

        /// <summary>
        /// targetId comes from the caller here, while several other requests fix it to MsgId.Auto.
        /// </summary>
        static public void RequestAcceptSession(int connectionId, int targetId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to accept (answer) session[{0}]",
                                              connectionId);

            AcceptSessionRequest req = new AcceptSessionRequest();
            req.connectionId = connectionId;
            req.targetId = targetId;
            SendMessage(req);
        }

        static public void RequestSessionUnhold(int connectionId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to unhold session[{0}]",
                                              connectionId);

            UnholdSessionRequest req = new UnholdSessionRequest();
            req.connectionId = connectionId;
            SendMessage(req);
        }

        static public void RequestSessionHold(int connectionId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to hold session[{0}]",
                                              connectionId);

            HoldSessionRequest req = new HoldSessionRequest();
            req.connectionId = connectionId;
            SendMessage(req);
        }

        static public void RequestDenySession(int connectionId, int denialCode)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to deny[{0}] session[{1}]",
                                              denialCode, connectionId);

            DenySessionRequest req = new DenySessionRequest();
            req.denialCode = denialCode;
            req.connectionId = connectionId;
            SendMessage(req);
        }
        
        static public void RequestEndSession(int connectionId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to end session[{0}]",
                                              connectionId);

            EndSessionRequest req = new EndSessionRequest();
            req.connectionId = connectionId;
            SendMessage(req);
        }

        /// <summary>
        /// Transfers to a dialled target. Dialing rules are always applied, with the value and its
        /// Specified flag both set, and lineAppearanceId selects the line.
        /// </summary>
        static public void RequestSessionTransfer(int connectionIdSource, string target, int lineAppearanceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting transfer of session[{0}] to target[{1}] at line[{2}], ",
                                              connectionIdSource, target, lineAppearanceId);

            TransferSessionRequest req = new TransferSessionRequest();
            req.connectionId = connectionIdSource;
            req.transferTarget = target;
            req.applyDialingRules = true;
            req.applyDialingRulesSpecified = true;
            req.lineAppearanceId = lineAppearanceId;
            SendMessage(req);
        }

        /// <summary>
        /// Transfers onto an existing connection: only transferTargetConnectionId is flagged as
        /// specified, and dialing rules are left unset.
        /// </summary>
        static public void RequestSessionTransfer(int connectionIdSource, int connectionIdTarget)
        {
            APILogger.LoggerInstance.LogDebug("Requesting transfer of session[{0}] to session[{1}]",
                                              connectionIdSource, connectionIdTarget);

            TransferSessionRequest req = new TransferSessionRequest();
            req.connectionId = connectionIdSource;
            req.transferTargetConnectionIdSpecified = true;
            req.transferTargetConnectionId = connectionIdTarget;
            SendMessage(req);
        }

        #endregion

        #region Conference Management

        static public void RequestCreateConference(int lineAppearanceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to create a conference on line[{0}]",
                                              lineAppearanceId);

            CreateConferenceRequest req = new CreateConferenceRequest();
            req.lineAppearanceId = lineAppearanceId;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }

        /// <summary>
        /// Adds an existing connection: connectionIdSpecified true marks connectionId as the member
        /// to move. The overload below adds by phone number instead.
        /// </summary>
        static public void RequestMovingSessionToConference(int connectionId, int conferenceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to move session[{0}] to conference[{1}]",
                                              connectionId, conferenceId);

            MoveSessionToConferenceRequest req = new MoveSessionToConferenceRequest();
            req.connectionIdSpecified = true;
            req.conferenceId = conferenceId;
            req.connectionId = connectionId;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }
        /// <summary>
        /// Adds an outside number to the conference: connectionIdSpecified is false and dialing
        /// rules are applied. Unlike the connection-id overload, it logs nothing.
        /// </summary>
        static public void RequestMovingSessionToConference(int conferenceId, string otherNumber)
        { 
            MoveSessionToConferenceRequest req = new MoveSessionToConferenceRequest();
            req.conferenceId = conferenceId;
            req.connectionIdSpecified = false;
            req.phoneNumberToAdd = otherNumber;
            req.applyDialingRules = true;
            req.applyDialingRulesSpecified = true;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }

        static public void RequestEndConference(int conferenceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to end conference[{0}]",
                                              conferenceId);

            EndConferenceRequest req = new EndConferenceRequest();
            req.conferenceId = conferenceId;
            SendMessage(req);
        }

        static public void RequestConferenceHold(int conferenceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to hold conference[{0}]",
                                              conferenceId);

            ConferenceHoldRequest req = new ConferenceHoldRequest();
            req.conferenceId = conferenceId;
            SendMessage(req);
        }

        static public void RequestConferenceUnhold(int conferenceId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to unhold conference[{0}]",
                                              conferenceId);

            ConferenceResumeRequest req = new ConferenceResumeRequest();
            req.conferenceId = conferenceId;
            SendMessage(req);
        }

        /// <summary>
        /// The same request type serves both directions. mute picks the log verb and is sent as
        /// muteState.
        /// </summary>
        static public void RequestConferenceMute(int conferenceId, bool mute)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to {0} conference[{1}]",
                                              (mute == true) ? "mute" : "unmute", conferenceId);

            MuteConferenceRequest req = new MuteConferenceRequest();
            req.conferenceId = conferenceId;
            req.muteState = mute;
            SendMessage(req);
        }

        /// <summary>
        /// secure true logs lock and false logs unlock. The value itself is sent as state.
        /// </summary>
        static public void RequestConferenceSecure(int conferenceId, bool secure)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to {0} conference[{1}]",
                                              (secure == true) ? "lock" : "unlock", conferenceId);

            SecureConferenceRequest req = new SecureConferenceRequest();
            req.conferenceId = conferenceId;
            req.state = secure;
            SendMessage(req);
        }

        /// <summary>
        /// name is URL-encoded in the request but logged raw. Example: "Team A" is sent as
        /// "Team+A".
        /// </summary>
        static public void RequestConferenceRename(int conferenceId, string name)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to rename conference[{0}] to [{1}]",
                                              conferenceId, name);

            RenameConferenceRequest req = new RenameConferenceRequest();
            req.conferenceId = conferenceId;
            req.name = HttpUtility.UrlEncode(name);
            SendMessage(req);
        }

        #endregion

        #region School Conference Management

        static public void RequestJoinSession(int connectionId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to join (bridge onto) session[{0}]",
                                              connectionId);

            JoinSessionRequest req = new JoinSessionRequest();
            req.connectionId = connectionId;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }

        /// <summary>
        /// The participant is identified by participantId only: connectionId is fixed to -1 and
        /// endSession to false.
        /// </summary>
        static public void RequestDropParticipant(int conferenceId, string participantId)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to drop user from conference[{0}]",
                                              conferenceId);

            DropParticipantRequest req = new DropParticipantRequest();
            req.conferenceId = conferenceId;
            req.connectionId = -1;
            req.endSession = false;
            req.participantId = participantId;
            req.targetId = MsgId.Auto;
            SendMessage(req);
        }

        /// <summary>
        /// Only the new name is URL-encoded. The conference and participant ids are sent as given.
        /// </summary>
        static public void RequestRenameParticipant(int conferenceId, string participantId, string name)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to rename conference participant");

            RenameParticipantRequest req = new RenameParticipantRequest();
            req.conferenceId = conferenceId;
            req.participantId = participantId;
            req.name = HttpUtility.UrlEncode(name);
            SendMessage(req);
        }

        /// <summary>
        /// A single request type covers mute and unmute. The bool chooses both the log verb and
        /// muteState.
        /// </summary>
        static public void RequestMuteParticipant(int conferenceId, string participantId, bool mute)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to {0} conference participant",
                                              (mute == true) ? "mute" : "unmute");

            MuteParticipantRequest req = new MuteParticipantRequest();
            req.conferenceId = conferenceId;
            req.participantId = participantId;
            req.muteState = mute;
            SendMessage(req);
        }

        /// <summary>
        /// As with muting, hold picks the log verb and is sent as holdState.
        /// </summary>
        static public void RequestHoldParticipant(int conferenceId, string participantId, bool hold)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to {0} conference participant",
                                              (hold == true) ? "hold" : "unhold");

            HoldParticipantRequest req = new HoldParticipantRequest();
            req.conferenceId = conferenceId;
            req.participantId = participantId;
            req.holdState = hold;
            SendMessage(req);
        }

        /// <summary>
        /// address is sent as phoneNumber without encoding, and no dialing-rule flag is set.
        /// </summary>
        static public void RequestAddParticipant(int conferenceId, string address)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to add a participant to conference[{0}]",
                                              conferenceId);

            AddParticipantRequest req = new AddParticipantRequest();
            req.conferenceId = conferenceId;
            req.phoneNumber = address;
            SendMessage(req);
        }

        /// <summary>
        /// All six bridge settings are URL-encoded. Nothing is logged, so the codes stay out of the
        /// debug log.
        /// </summary>
        static public void RequestBridgeConferencingSettings( string displayName, 
                                                              string primaryBridgeNumber,
                                                              string alternateBridgeNumber, 
                                                              string moderatorCode,
                                                              string participantCode, 
                                                              string pinCode)
        {
            SetConferenceSettingsRequest req = new SetConferenceSettingsRequest();
            req.displayName      = HttpUtility.UrlEncode(displayName);
            req.primaryPhone     = HttpUtility.UrlEncode(primaryBridgeNumber);
            req.alternatePhone   = HttpUtility.UrlEncode(alternateBridgeNumber);
            req.moderatorCode    = HttpUtility.UrlEncode(moderatorCode);
            req.participantCode  = HttpUtility.UrlEncode(participantCode);
            req.pinCode          = HttpUtility.UrlEncode(pinCode);
            SendMessage(req);
        }
        #endregion

        #region Watcher Management

        static public void RequestACL()
        {
            APILogger.LoggerInstance.LogDebug("Requesting ACL");

            GetACLListRequest req = new GetACLListRequest();
            SendMessage(req);
        }

        /// <summary>
        /// Sends the whole entry as acl and copies its accessName into action. entry must not be
        /// null, because the log reads entry.id.
        /// </summary>
        static public void RequestUpdateACLEntry(UserACLEntry entry)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to update ACL Entry[{0}]",
                                              entry.id);

            UpdateACLEntryRequest req = new UpdateACLEntryRequest();
            req.acl = entry;
            req.action = entry.accessName;
            SendMessage(req);
        }

        static public void RequestRemoveACLEntry(string userId, string userURI)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to remove ACL Entry[{0}, {1}]",
                                              userId, userURI);

            RemoveACLEntryRequest req = new RemoveACLEntryRequest();
            req.watcherId = userId;
            req.watcherURI = userURI;
            SendMessage(req);
        }

        /// <summary>
        /// Unpacks the entry into four separate request fields instead of sending the entry object.
        /// </summary>
        static public void RequestAddACLEntry(UserACLEntry entry)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to update ACL Entry[{0}]",
                                              entry.watcherUserId);

            AddACLEntryRequest req = new AddACLEntryRequest();
            req.watcherId = entry.watcherUserId;
            req.watcherURI = entry.watcherUserURI;
            req.action = entry.accessName;
            req.level = entry.accessLevel;
            SendMessage(req);
        }

        #endregion

        #region Presence Management

        /// <summary>
        /// Returns on a null person. note and systemMessage are URL-encoded on the DeepClone
        /// result, not on person, and devices are sent unencoded.
        /// </summary>
        static public void RequestPublishPresence(PersonPresence person, DevicePresence[] devices, bool logoff)
        {
            if (person == null)
                return;

            APILogger.LoggerInstance.LogDebug("Requesting to publish presence: status[{0}], note[{1}]",
                                              person.status, person.note);

            PublishUserPresenceRequest req = new PublishUserPresenceRequest();
            req.person = (PersonPresence)person.DeepClone();
            req.person.note = HttpUtility.UrlEncode(req.person.note);
            req.person.systemMessage = HttpUtility.UrlEncode(req.person.systemMessage);
            req.device = devices;
            // Only when logoff is true is expiration set, to the fixed string 43200. Otherwise it
            // is left unset.
            if (logoff)
            {
                req.expiration = "43200";
            }
            SendMessage(req);
        }

        /// <summary>
        /// Copies userIds into a new array in order. A null list leaves userIds unset and still
        /// sends the request.
        /// </summary>
        static public void RequestSubscribePresence(List<string> userIds, string identifier, string level)
        {
            APILogger.LoggerInstance.LogDebug("Requesting presence subscribe for identifier {0}", identifier);
            SubscribePresenceRequest req = new SubscribePresenceRequest();
            if (userIds != null)
            {
                req.userIds = new string[userIds.Count];
                for(int nIndex = 0; nIndex < req.userIds.Length; nIndex++)
                {
                    req.userIds[nIndex] = userIds[nIndex];
                }
            }
            SendMessage(req);
        }

        static public void RequestUnsubscribePresence(string identifier)
        {
            APILogger.LoggerInstance.LogDebug("Requesting presence unsubscribe for identifier {0}", identifier);
            UnsubscribePresenceRequest req = new UnsubscribePresenceRequest();
            req.identifier = identifier;
            SendMessage(req);
        }

        static public void RequestSetLocalUserPresence(PresenceData presData)
        {
            SetLocalUserPresenceRequest req = new SetLocalUserPresenceRequest();
            req.presence = presData;
            SendMessage(req);
        }
        static public void RequestSetPresenceNote(string note)
        {
            SetPresenceNoteRequest req = new SetPresenceNoteRequest();
            req.presenceNote = note;
            SendMessage(req);
        }
        static public void RequestSetPresenceLocationMode(LocationMode.TYPE locationMode)
        {
            SetPresenceLocationModeRequest req = new SetPresenceLocationModeRequest();
            req.mode = locationMode;
            SendMessage(req);
        }

        static public void RequestSetAvailability(bool isCalculated, PresenceState.TYPE presenceState)
        {
            SetPresenceAvailabilityRequest req = new SetPresenceAvailabilityRequest();
            req.calculate = isCalculated;
            req.availability = presenceState;
            SendMessage(req);
        }

        /// <summary>
        /// Copies userId and resourceURI from the inbound subscription event and adds the accept
        /// decision. evt must not be null.
        /// </summary>
        static public void RequestPresenceAuthorization(InboundPresenceSubscriptionEvent evt, bool accept)
        {
            PresenceAuthorizationRequest req = new PresenceAuthorizationRequest();
            req.userId = evt.userId;
            req.resourceURI = evt.resourceURI;
            req.accept = accept;
            SendMessage(req);
        }

        #endregion

        #region Button Management

        /// <summary>
        /// Keys from NUM_0 through NUM_POUND are logged as NUM_? without the actual key. The test
        /// relies on those members forming one contiguous span of the Button.TYPE ordering. Every
        /// press sends a one-element button array.
        /// </summary>
        static public void RequestButtonPress(Button.TYPE type)
        {
            if (type >= Button.TYPE.NUM_0 && type <= Button.TYPE.NUM_POUND)
            {
                APILogger.LoggerInstance.LogDebug("Requesting to press button[NUM_?]");
            }
            else
            {
                APILogger.LoggerInstance.LogDebug("Requesting to press button[{0}]",
                                              type);
            }
            PressButtonRequest req = new PressButtonRequest();
            req.button = new Button.TYPE[] { type };
            SendMessage(req);
        }

        #endregion

        #region 1XC Calling

        static public void RequestApplyDialingRules(string number)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to apply dialing rules to number[{0}]",
                                              number);

            ApplyDialingRulesRequest req = new ApplyDialingRulesRequest();
            req.number = number;
            SendMessage(req);
        }

        #endregion 1XC Calling

        #region SOAP Customization

        static public void RequestThrowCustomEvent(string eventName, Property[] eventData)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to throw custom event[{0}]",
                                              eventName);


            ThrowCustomEventRequest req = new ThrowCustomEventRequest();
            req.eventName = eventName;
            // eventData is assigned only when non-null, so a null argument leaves the request's
            // field at its default.
            if (eventData != null)
                req.eventData = eventData;
            SendMessage(req);
        }

        #endregion SOAP Customization

        #region DHCP Discovery

        /// <summary>
        /// Discovery with server, directory, file and model all set to empty strings; group is
        /// passed through unchanged.
        /// </summary>
        static public void RequestDhcpDiscovery(int? group)
        {
            RequestDhcpDiscovery("", "", "", "", group);
        }

        /// <summary>
        /// A null group leaves both group and groupSpecified untouched. Example: 2 sets
        /// groupSpecified true and group 2. The four strings are sent as given, including empty
        /// ones.
        /// </summary>
        static public void RequestDhcpDiscovery(string server, 
                                                string serverDirectory, 
                                                string serverFile,
                                                string modelType, 
                                                int? group)
        {
            APILogger.LoggerInstance.LogDebug("Requesting DHCP discovery");

            DhcpDiscoveryRequest req = new DhcpDiscoveryRequest();
            req.server = server;
            req.serverDirectory = serverDirectory;
            req.serverFile = serverFile;
            req.oneXCModel = modelType;
            if (group != null)
            {
                req.groupSpecified = true;
                req.group = (int) group;
            }
            SendMessage(req);
        }

        #endregion DHCP Discovery

        #region Search Directory

        static public void RequestSearchDirectoryList()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the search directory list");

            GetSearchDirectoryListRequest req = new GetSearchDirectoryListRequest();
            SendMessage(req);
        }

        static public void RequestSearchDirectory()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the search directory");

            GetSearchDirectoryRequest req = new GetSearchDirectoryRequest();
            SendMessage(req);
        }

        static public void RequestChangeSearchDirectory(SearchDirectory searchDirectory)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to change the search directory");

            ChangeSearchDirectoryRequest req = new ChangeSearchDirectoryRequest();
            req.searchDir = searchDirectory;
            SendMessage(req);
        }

        #endregion

        #region Log Management

        static public void RequestGetLoggerSettings()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the logger settings list");

            GetLoggerSettingsRequest req = new GetLoggerSettingsRequest();
            SendMessage(req);
        }

        static public void RequestSetLoggerSettings(LoggerSettings[] loggerSettings)
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set logger settings");

            SetLoggerSettingsRequest req = new SetLoggerSettingsRequest();
            req.loggerSettings = loggerSettings;
            SendMessage(req);
        }

        /// <summary>
        /// Called from OnReceivedMessage after a successful registration, with APILogger's current
        /// settings. It sends a single LoggerSettings, whereas RequestSetLoggerSettings sends an
        /// array.
        /// </summary>
        static public void RequestRegisterLogger(LoggerSettings loggerSetting) 
        {
            APILogger.LoggerInstance.LogDebug("Requesting to set logger settings");

            RegisterLoggerRequest req = new RegisterLoggerRequest();
            req.loggerSettings = loggerSetting;
            SendMessage(req);
        }

        #endregion

        #region IM Management

        /// <summary>
        /// Returns req.requestId as read after SendMessage, whether or not the message was actually
        /// sent.
        /// </summary>
        static public int RequestCreateInstantMessageSession(string remoteUser, HandleSubtype.TYPE handleType)
        {
            CreateInstantMessageSessionRequest req = new CreateInstantMessageSessionRequest();
            req.to = remoteUser;
            req.addressType = handleType;
            SendMessage(req);
            return req.requestId;
        }

        /// <summary>
        /// Skips sending only when both sessionId and remoteUser are null or empty. Either value
        /// alone is enough to send, and remoteUser is sent as from.
        /// </summary>
        static public void RequestEndInstantMessageSession(string remoteUser, string sessionId)
        {
            if (String.IsNullOrEmpty(sessionId) && String.IsNullOrEmpty(remoteUser))
                return;

            EndInstantMessageSessionRequest req = new EndInstantMessageSessionRequest();
            req.sessionId = sessionId;
            req.from = remoteUser;
            SendMessage(req);
        }

        static public void RequestSendInstantMessage(InstantMessage message)
        {
            SendInstantMessageRequest req = new SendInstantMessageRequest();
            req.message = message;
            SendMessage(req);
        }

        static public void RequestSetInstantMessageSessionState(InstantMessageSessionState.TYPE state, string sessionId, string from)
        {
            SetInstantMessageSessionStateRequest req = new SetInstantMessageSessionStateRequest();
            req.from = from;
            req.sessionId = sessionId;
            req.sessionState = state;
            SendMessage(req);
        }

        #endregion

        #region Video Related Request

        static public void RequestGetVideoCameraInfo()
        {
            APILogger.LoggerInstance.LogDebug("Requesting the Video Camera Information");

            GetVideoCameraInfoRequest req = new GetVideoCameraInfoRequest();
            SendMessage(req);
        }

        /// <summary>
        /// The log line is written even when nothing is sent. A null or empty list sends no
        /// request.
        /// </summary>
        static public void RequestMediaCapabilities(params MediaType.TYPE[] mediaTypes)
        {
            APILogger.LoggerInstance.LogDebug("Requesting the RequestMediaCapabilities");

            if (mediaTypes != null && mediaTypes.Length > 0)
            {
                GetMediaCapabilitiesRequest req = new GetMediaCapabilitiesRequest();

                req.mediaType = mediaTypes;
                SendMessage(req);
            }
        }

        /// <summary>
        /// acquireCamera picks the log text and is sent unchanged.
        /// </summary>
        static public void RequestSetCameraAcquireMode(bool acquireCamera)
        {
            if (acquireCamera)
            {
                APILogger.LoggerInstance.LogDebug("Request to acquire the camera");
            }
            else
            {
                APILogger.LoggerInstance.LogDebug("Request to release the camera");
            }
            SetCameraAcquireModeRequest req = new SetCameraAcquireModeRequest();
            req.acquireCamera = acquireCamera;
            SendMessage(req);
        }

        #endregion

        #region Call Block

        static public void SendCallBlockSettingsRequest(CallBlock.TYPE callBlock)
        {
            APILogger.LoggerInstance.LogDebug("Sending the Call Block Settings Request");

            SetCallBlockSettingsRequest req = new SetCallBlockSettingsRequest();
            req.block = callBlock;
            SendMessage(req);
        }

        #endregion

        #region Ring other Phones

        /// <summary>
        /// ringPhones is passed through as given, and ringMobilePhone is sent as ringOffPbxExt.
        /// </summary>
        static public void SendRingOtherPhonesSettingsRequest(string[] ringPhones, bool ringMobilePhone)
        {
            APILogger.LoggerInstance.LogDebug("Sending the Ring other phones Request");

            SetRingPhonesSettingsRequest req = new SetRingPhonesSettingsRequest();
            req.ringPhones = ringPhones;
            req.ringOffPbxExt = ringMobilePhone;
            SendMessage(req);
        }

        #endregion

        #region Telephony

        static public void SendSetApplicationDisplayName(string displayName)
        {
            APILogger.LoggerInstance.LogDebug("Sending Set Application Display Name Request");

            SetApplicationDisplayNameRequest req = new SetApplicationDisplayNameRequest();
            req.displayName = displayName;
            SendMessage(req);
        }

        static public void GetTelephonySettingsRequest()
        {
            APILogger.LoggerInstance.LogDebug ("Sending Get Telephony settings request");

            TelephonyGetSettingsRequest req = new TelephonyGetSettingsRequest ();
            SendMessage (req);
        }

        /// <summary>
        /// userName is sent as extension. Neither value is URL-encoded, and only a fixed message is
        /// logged, so the password stays out of the log.
        /// </summary>
        static public void SendTelephonySetSettingsRequest(string userName, string password)
        {
            APILogger.LoggerInstance.LogDebug("Sending Set Telephony settings request");

            TelephonySetSettingsRequest req = new TelephonySetSettingsRequest();
            req.extension = userName;
            req.password = password;
            SendMessage(req);
        }

        #endregion

        #region Mobile Telephony

        static public void RequestSMSDomainList(string countryCode)
        {
            APILogger.LoggerInstance.LogDebug("Sending Get SmsDomain Request");

            MobileTelephonyGetSmsDomainsRequest req = new MobileTelephonyGetSmsDomainsRequest();
            req.country = countryCode;
            SendMessage(req);
        }

        /// <summary>
        /// All five values are URL-encoded before sending. Nothing is logged for this request.
        /// </summary>
        static public void SendMobileSettings(string phoneNumber, string manufacturer, string model, string smsAddress, string countryCode)
        {
            MobileTelephonySetSettingsRequest req = new MobileTelephonySetSettingsRequest();
            req.phoneNumber = HttpUtility.UrlEncode(phoneNumber);
            req.manufacturer = HttpUtility.UrlEncode(manufacturer);
            req.model = HttpUtility.UrlEncode(model);
            req.SMSAddress = HttpUtility.UrlEncode(smsAddress);
            req.countryCode = HttpUtility.UrlEncode(countryCode);
            SendMessage(req);
        }

        static public void RequestDeletePhone()
        {
            APILogger.LoggerInstance.LogDebug("Sending DeletePhone Request");

            MobileTelephonyDeletePhoneRequest req = new MobileTelephonyDeletePhoneRequest();
            SendMessage(req);
        }

        static public void RequestMobileSettings()
        {
            APILogger.LoggerInstance.LogDebug("Sending MobileSettings Request");

            MobileTelephonyGetSettingsRequest req = new MobileTelephonyGetSettingsRequest();
            SendMessage(req);
        }

        static public void RequestMobileApplications(string language)
        {
            APILogger.LoggerInstance.LogDebug("Sending MobileApplications Request");

            MobileTelephonyGetApplicationsRequest req = new MobileTelephonyGetApplicationsRequest();
            req.language = language;
            SendMessage(req);
        }

        static public void RequestMobileCountryCodes()
        {
            APILogger.LoggerInstance.LogDebug("Sending MobileCountryCOdes Request");

            MobileTelephonyGetCountryCodesRequest req = new MobileTelephonyGetCountryCodesRequest();
            SendMessage(req);
        }

        static public void RequestResendSMSLink(string manufacturer, string model, string language, string smsAddress)
        {
            APILogger.LoggerInstance.LogDebug("Sending ResendSMSLink Request");

            MobileTelephonyResendSMSLinkRequest req = new MobileTelephonyResendSMSLinkRequest();
            req.manufacturer = manufacturer;
            req.model = model;
            req.language = language;
            req.SMSAddress = smsAddress;
            SendMessage(req);
        }
        #endregion

    }
}
