/*
 * Request classes are field lists only: a caller fills the fields and passes the object to
 * APIManager.SendXML, which serializes it to UTF-8 XML and hands the bytes to the link. Value-type
 * fields always go out, 0 and false included, while a null string, array or nested object writes
 * nothing. The Specified flags exist because ints and bools cannot be null. Enum fields go out as
 * member names, and array fields repeat their element once per item.
 */
namespace calraLin.API
{
    // The requests the add-in sends. Each is written by BaseRequest.Serialize and the reflection
    // writer of XMLObject: its fields in this order, an "xxxSpecified" flag deciding whether the
    // optional "xxx" goes out. targetId is MsgId.Auto unless a caller names a target.

    // Application and settings
    public class RegisterApplicationRequest : BaseRequest { public string applicationName; }
    /// <summary>
    /// Both flags are always sent, so leaving them unset sends false for each.
    /// </summary>
    public class ShutdownRequest : BaseRequest { public bool forceLogoff; public bool reboot; }
    public class GetEndpointInfoRequest : BaseRequest { }
    public class MuteRingerRequest : BaseRequest { public bool mute; }
    /// <summary>
    /// Each name goes out as its own data element, so {"a","b"} becomes two data elements; a null
    /// or empty array sends none.
    /// </summary>
    public class GetSettingsRequest : BaseRequest { public string[] data; }
    /// <summary>
    /// Each Parameter becomes a data element holding name and value, the same shape that
    /// GetSettingsResponse reads back through Parameter.DeserializeProperties.
    /// </summary>
    public class SetSettingsRequest : BaseRequest { public Parameter[] data; }
    public class StartupStatusRequest : BaseRequest { }
    /// <summary>
    /// Property has no public fields, so each eventData item is an element without children.
    /// </summary>
    public class ThrowCustomEventRequest : BaseRequest { public string eventName; public Property[] eventData; }
    /// <summary>
    /// group is sent only when groupSpecified is true: group 3 with the flag left false sends no
    /// group element, while 0 with the flag set sends 0.
    /// </summary>
    public class DhcpDiscoveryRequest : BaseRequest { public string server; public string serverDirectory; public string serverFile; public string oneXCModel; public int group; public bool groupSpecified; }
    public class SetApplicationDisplayNameRequest : BaseRequest { public string displayName; }

    // Features
    public class ASTFeaturesListRequest : BaseRequest { }
    /// <summary>
    /// targetId starts at MsgId.Auto, so unless a caller sets it the element carries -1; because it
    /// is declared last, it is written after feature.
    /// </summary>
    public class ASTFeatureInvocationRequest : BaseRequest { public ASTFeature feature; public int targetId = MsgId.Auto; }
    /// <summary>
    /// action defaults to INVOKE, the first member, and a null selection is left out.
    /// </summary>
    public class FeatureActionRequest : BaseRequest { public ASTFeature feature; public FeatureAction.TYPE action; public string selection; public int targetId = MsgId.Auto; }

    // Contacts and directories
    public class GetContactListRequest : BaseRequest { }
    /// <summary>
    /// The nested contact follows the Contact rules, so its id is sent even when it is 0.
    /// </summary>
    public class AddContactRequest : BaseRequest { public Contact contact; }
    public class ChangeContactRequest : BaseRequest { public Contact contact; }
    public class DeleteContactRequest : BaseRequest { public int id; }
    public class GetContactRequest : BaseRequest { public int id; public bool details; }
    public class FavorContactRequest : BaseRequest { public int id; public bool favor; }
    /// <summary>
    /// One ids element per string, in array order.
    /// </summary>
    public class FetchContactDetailsRequest : BaseRequest { public string[] ids; }
    /// <summary>
    /// type defaults to VCF when unset, and path is left out when null.
    /// </summary>
    public class ImportContactListRequest : BaseRequest { public ImportExportType.TYPE type; public string path; }
    public class ExportContactListRequest : BaseRequest { public ImportExportType.TYPE type; public string path; }
    public class SubscribeSearchResultPresenceRequest : BaseRequest { public string[] usersURIList; }
    public class UnsubscribeSearchResultPresenceRequest : BaseRequest { public string[] usersURIList; }
    public class GetSearchDirectoryListRequest : BaseRequest { }
    public class GetSearchDirectoryRequest : BaseRequest { }
    public class ChangeSearchDirectoryRequest : BaseRequest { public SearchDirectory searchDir; }

    /// <summary>
    /// Only the search strings a caller sets are written, since null strings are skipped;
    /// searchRequestId and advancedSearch always go out.
    /// </summary>
    public class SearchContactsRequest : BaseRequest
    {
        public int searchRequestId;
        public string directoryType;
        /// <summary>
        /// count is sent only when countSpecified is true, so a default search carries no count
        /// element at all.
        /// </summary>
        public int count;
        public bool countSpecified;
        public bool advancedSearch;
        public string name;
        public string number;
        public string firstName;
        public string lastName;
        public string displayName;
        public string department;
        public string mailID;
        public string IMID;
        public string workNumber;
        public string mobileNumber;
        public string homeNumber;
        public string city;
    }

    // Call history and voicemail
    public class GetCallHistoryEntriesRequest : BaseRequest { }
    /// <summary>
    /// Each historyId is its own element; numberToDelete is sent only when numberToDeleteSpecified
    /// is true.
    /// </summary>
    public class DeleteCallHistoryEntriesRequest : BaseRequest { public int[] historyId; public int numberToDelete; public bool numberToDeleteSpecified; }
    public class GetMessageWaitingIndicationRequest : BaseRequest { }
    public class VMMMessageListRequest : BaseRequest { }
    public class VMMMessageFileRequest : BaseRequest { public string VMMMessageId; }
    public class VMMDeleteMessageRequest : BaseRequest { public string[] VMMMessageId; }
    /// <summary>
    /// flag defaults to READ and value to false, and both are always written.
    /// </summary>
    public class VMMMessageSetFlagRequest : BaseRequest { public string VMMMessageId; public VMMMessageFlagType.TYPE flag; public bool value; }
    public class VMMSetSettingsRequest : BaseRequest { public string displayName; public string mailbox; public string password; public string notifysms; public string webUrl; }

    // User addresses and modes
    public class GetAllUserModesRequest : BaseRequest { }
    public class GetAllUserAddressesRequest : BaseRequest { }
    /// <summary>
    /// stationMode defaults to COMPUTER; stationAddress is omitted when null.
    /// </summary>
    public class SetOutgoingCallSettingsRequest : BaseRequest { public StationMode.TYPE stationMode; public string stationAddress; }
    public class AddUserAddressRequest : BaseRequest { public UserAddress userAddress; }
    public class UpdateUserAddressRequest : BaseRequest { public UserAddress userAddress; }
    public class RemoveUserAddressRequest : BaseRequest { public string userAddressId; }
    public class ActivateUserModeRequest : BaseRequest { public string modeId; }

    // Login
    public class LoginRequest : BaseRequest { public string username; public string password; public bool forceLogin; public int networkRegion; public bool networkRegionSpecified; }
    public class LogoffRequest : BaseRequest { public bool userLogoff; public bool forceLogoff; }
    public class OneXPortalLoginRequest : BaseRequest { public string URL; public string username; public string password; }
    public class OneXPortalLogoutRequest : BaseRequest { }
    public class GetOneXPortalListsRequest : BaseRequest { }

    // Audio and media
    public class MuteMediaRequest : BaseRequest { public bool audio; public bool audioSpecified; }
    public class UnMuteMediaRequest : BaseRequest { public bool audio; public bool audioSpecified; }
    public class SessionMediaActionRequest : BaseRequest { public MediaAction.TYPE action; }
    public class GetAudioDevicesRequest : BaseRequest { }
    public class NotifyOfNewDevicesRequest : BaseRequest { }
    public class NotifyOfActiveDeviceChangesRequest : BaseRequest { }
    public class NotifyOfDeviceMuteStatusRequest : BaseRequest { }

    /// <summary>
    /// Each of the three optional bools has its own Specified flag, so any of them can be left out
    /// on its own; device strings are omitted when null.
    /// </summary>
    public class SetAudioDevicesRequest : BaseRequest
    {
        public string playbackDeviceGUID;
        public string playbackDevice;
        public string recordDeviceGUID;
        public string recordDevice;
        public string ringerDeviceGUID;
        public string ringerDevice;
        public bool enableRingerDevice;
        public bool enableRingerDeviceSpecified;
        public bool enableRingViaSecondDevice;
        public bool enableRingViaSecondDeviceSpecified;
        public bool save;
        public bool saveSpecified;
    }

    /// <summary>
    /// Each list repeats its element once per device name, in array order.
    /// </summary>
    public class SetAudioPreferenceListsRequest : BaseRequest { public string[] playbackDevices; public string[] recordDevices; public string[] ringerDevices; }
    public class StartReceiveClarityTestRequest : BaseRequest { }
    public class StartMonitorMicrophoneLevelRequest : BaseRequest { }
    public class EndMonitorMicrophoneLevelRequest : BaseRequest { }
    public class AudioTuningWizardCompletedRequest : BaseRequest { }
    public class StartPlaybackTestRequest : BaseRequest { }
    public class EndPlaybackTestRequest : BaseRequest { }
    public class StartRingerTestRequest : BaseRequest { }
    public class EndRingerTestRequest : BaseRequest { }
    public class StartBackgroundNoiseTestRequest : BaseRequest { }
    /// <summary>
    /// deviceType defaults to PLAYBACK when not set.
    /// </summary>
    public class GetVolumeRequest : BaseRequest { public string deviceGUID; public string deviceName; public AudioDeviceType.TYPE deviceType; }
    /// <summary>
    /// volume is always sent in invariant digits; save goes out only with saveSpecified, and
    /// requestorName only when it is not null.
    /// </summary>
    public class SetVolumeRequest : BaseRequest { public string deviceGUID; public string deviceName; public AudioDeviceType.TYPE deviceType; public int volume; public bool save; public bool saveSpecified; public string requestorName; }
    public class GetCurrentSessionMediaMetricsRequest : BaseRequest { public int connectionId; public int sessionId; public string XPathQuery; }
    public class StartSignalCapabilitiesMonitorRequest : BaseRequest { public bool audioEnabled; public bool videoEnabled; }
    public class EndSignalCapabilitiesMonitorRequest : BaseRequest { }
    /// <summary>
    /// eventFrequency defaults to ONCE. The writer escapes XPathQuery, so a &lt; or &amp; in the
    /// query arrives intact.
    /// </summary>
    public class StartMetricMonitorRequest : BaseRequest { public MetricSubFrequency.TYPE eventFrequency; public string XPathQuery; }
    public class EndMetricMonitorRequest : BaseRequest { public MetricSubFrequency.TYPE eventFrequency; public string XPathQuery; }
    public class PlayAudioFileRequest : BaseRequest { public string fileName; public bool playLocal; public bool mixLocal; public bool playRemote; public bool mixRemote; public bool repeat; }
    public class StopAudioFileRequest : BaseRequest { }
    public class StartVolumePowerMonitorRequest : BaseRequest { }
    public class StopVolumePowerMonitorRequest : BaseRequest { }
    public class StopPlayAllRequest : BaseRequest { }

    // Sessions
    public class MakeCallRequest : BaseRequest { public string number; }
    public class ApplyDialingRulesRequest : BaseRequest { public string number; }
    /// <summary>
    /// Each button is one element named button, in array order: {NUM_1, NUM_POUND} is written as
    /// button NUM_1 followed by button NUM_POUND.
    /// </summary>
    public class PressButtonRequest : BaseRequest { public Button.TYPE[] button; }
    public class CallSessionInfoListRequest : BaseRequest { }
    /// <summary>
    /// targetId is written after connectionId and stays -1 until a caller sets a target.
    /// </summary>
    public class AcceptSessionRequest : BaseRequest { public int connectionId; public int targetId = MsgId.Auto; }
    public class HoldSessionRequest : BaseRequest { public int connectionId; }
    public class UnholdSessionRequest : BaseRequest { public int connectionId; }
    /// <summary>
    /// denialCode is always sent, and is 0 when unset.
    /// </summary>
    public class DenySessionRequest : BaseRequest { public int connectionId; public int denialCode; }
    public class EndSessionRequest : BaseRequest { public int connectionId; }
    public class JoinSessionRequest : BaseRequest { public int connectionId; public int targetId = MsgId.Auto; }

    /// <summary>
    /// transferTargetConnectionId and applyDialingRules are each sent only when their flag is set,
    /// and transferTarget is left out when null; lineAppearanceId always goes out, 0 by default.
    /// </summary>
    public class TransferSessionRequest : BaseRequest
    {
        public int connectionId;
        public string transferTarget;
        public int transferTargetConnectionId;
        public bool transferTargetConnectionIdSpecified;
        public bool applyDialingRules;
        public bool applyDialingRulesSpecified;
        public int lineAppearanceId;
    }

    // Conferences
    public class CreateConferenceRequest : BaseRequest { public int lineAppearanceId; public int targetId = MsgId.Auto; }

    /// <summary>
    /// connectionId goes out only when connectionIdSpecified is true, and phoneNumberToAdd only
    /// when it is not null, so a request may carry either, both or neither; conferenceId is always
    /// written.
    /// </summary>
    public class MoveSessionToConferenceRequest : BaseRequest
    {
        public int conferenceId;
        public int connectionId;
        public bool connectionIdSpecified;
        public string phoneNumberToAdd;
        public bool applyDialingRules;
        public bool applyDialingRulesSpecified;
        public int targetId = MsgId.Auto;
    }

    public class EndConferenceRequest : BaseRequest { public int conferenceId; }
    public class ConferenceHoldRequest : BaseRequest { public int conferenceId; }
    public class ConferenceResumeRequest : BaseRequest { public int conferenceId; }
    public class MuteConferenceRequest : BaseRequest { public int conferenceId; public bool muteState; }
    public class SecureConferenceRequest : BaseRequest { public int conferenceId; public bool state; }
    public class RenameConferenceRequest : BaseRequest { public int conferenceId; public string name; }
    /// <summary>
    /// Every value-type field is sent, so connectionId and endSession go out as 0 and false when
    /// unset; participantId is omitted when null.
    /// </summary>
    public class DropParticipantRequest : BaseRequest { public int conferenceId; public int connectionId; public string participantId; public bool endSession; public int targetId = MsgId.Auto; }
    public class RenameParticipantRequest : BaseRequest { public int conferenceId; public string participantId; public string name; }
    public class MuteParticipantRequest : BaseRequest { public int conferenceId; public string participantId; public bool muteState; }
    public class HoldParticipantRequest : BaseRequest { public int conferenceId; public string participantId; public bool holdState; }
    public class AddParticipantRequest : BaseRequest { public int conferenceId; public string phoneNumber; }
    public class SetConferenceSettingsRequest : BaseRequest { public string displayName; public string primaryPhone; public string alternatePhone; public string moderatorCode; public string participantCode; public string pinCode; }

    // Watchers and presence
    public class GetACLListRequest : BaseRequest { }
    /// <summary>
    /// acl is written as a nested element holding only the UserACLEntry strings that are set.
    /// </summary>
    public class UpdateACLEntryRequest : BaseRequest { public UserACLEntry acl; public string action; }
    public class AddACLEntryRequest : BaseRequest { public string watcherId; public string watcherURI; public string action; public string level; }
    public class RemoveACLEntryRequest : BaseRequest { public string watcherId; public string watcherURI; }
    /// <summary>
    /// DevicePresence has no public fields, so each device item goes out as an empty element; a
    /// null person or expiration is left out.
    /// </summary>
    public class PublishUserPresenceRequest : BaseRequest { public PersonPresence person; public DevicePresence[] device; public string expiration; }
    public class SubscribePresenceRequest : BaseRequest { public string[] userIds; }
    public class UnsubscribePresenceRequest : BaseRequest { public string identifier; }
    public class SetLocalUserPresenceRequest : BaseRequest { public PresenceData presence; }
    public class SetPresenceNoteRequest : BaseRequest { public string presenceNote; }
    public class SetPresenceLocationModeRequest : BaseRequest { public LocationMode.TYPE mode; }
    /// <summary>
    /// availability defaults to AVAILABLE and calculate to false; both are always sent.
    /// </summary>
    public class SetPresenceAvailabilityRequest : BaseRequest { public bool calculate; public PresenceState.TYPE availability; }
    public class PresenceAuthorizationRequest : BaseRequest { public string userId; public string resourceURI; public bool accept; }

    // Logging
    public class GetLoggerSettingsRequest : BaseRequest { }
    /// <summary>
    /// Each LoggerSettings goes out as a loggerSettings element with componentName, one element per
    /// category and the level name. This is the form LoggerSettings.DeserializeProperties reads
    /// back.
    /// </summary>
    public class SetLoggerSettingsRequest : BaseRequest { public LoggerSettings[] loggerSettings; }
    /// <summary>
    /// One loggerSettings element, or none when null.
    /// </summary>
    public class RegisterLoggerRequest : BaseRequest { public LoggerSettings loggerSettings; }

    // Instant messages
    public class CreateInstantMessageSessionRequest : BaseRequest { public string to; public HandleSubtype.TYPE addressType; }
    public class EndInstantMessageSessionRequest : BaseRequest { public string sessionId; public string from; }
    public class SendInstantMessageRequest : BaseRequest { public InstantMessage message; }
    public class SetInstantMessageSessionStateRequest : BaseRequest { public string sessionId; public string from; public InstantMessageSessionState.TYPE sessionState; }

    // Video, call block, ringing, telephony
    public class GetVideoCameraInfoRequest : BaseRequest { }
    /// <summary>
    /// One mediaType element per requested type, for example AUDIO then VIDEO.
    /// </summary>
    public class GetMediaCapabilitiesRequest : BaseRequest { public MediaType.TYPE[] mediaType; }
    public class SetCameraAcquireModeRequest : BaseRequest { public bool acquireCamera; }
    public class SetCallBlockSettingsRequest : BaseRequest { public CallBlock.TYPE block; }
    /// <summary>
    /// Each phone is its own ringPhones element; ringOffPbxExt is always sent.
    /// </summary>
    public class SetRingPhonesSettingsRequest : BaseRequest { public string[] ringPhones; public bool ringOffPbxExt; }
    public class TelephonyGetSettingsRequest : BaseRequest { }
    public class TelephonySetSettingsRequest : BaseRequest { public string extension; public string password; }

    // Mobile telephony
    public class MobileTelephonyGetSmsDomainsRequest : BaseRequest { public string country; }
    /// <summary>
    /// Only the strings that are set go out; with no value-type fields, an empty instance writes no
    /// child elements of its own.
    /// </summary>
    public class MobileTelephonySetSettingsRequest : BaseRequest { public string phoneNumber; public string manufacturer; public string model; public string SMSAddress; public string countryCode; }
    public class MobileTelephonyDeletePhoneRequest : BaseRequest { }
    public class MobileTelephonyGetSettingsRequest : BaseRequest { }
    public class MobileTelephonyGetApplicationsRequest : BaseRequest { public string language; }
    public class MobileTelephonyGetCountryCodesRequest : BaseRequest { }
    /// <summary>
    /// Any of the four strings left null is left out of the message.
    /// </summary>
    public class MobileTelephonyResendSMSLinkRequest : BaseRequest { public string manufacturer; public string model; public string language; public string SMSAddress; }
}
