/*
 * Maps a configuration parameter name, given as text, to the matching member of the nested
 * etConfigParameter enum, so callers can work with an enum value instead of a string. A single
 * static method walks a fixed chain of exact, case-sensitive string comparisons from top to bottom
 * and returns on the first hit. A name that matches none of them, including null and the empty
 * string, falls through to eCONFIG_UNDEFINED. The method reads and writes no fields, so calls need
 * no particular order and always give the same member for the same text.
 */
using System.Web;

public partial class SparkConfig
{
  /// <summary>
  /// Returns the enum member whose branch literal equals sParameterName exactly. The comparison is
  /// C# string ==, which is ordinal and case-sensitive, so "groupallocation", or "GroupAllocation"
  /// with a trailing space, both come back as eCONFIG_UNDEFINED. Callers that read names from files
  /// or requests have to trim them and keep their casing. The method never throws for unknown text,
  /// so eCONFIG_UNDEFINED is the only signal of failure a caller gets. Only the name is looked at;
  /// no setting value goes in or comes out.
  /// </summary>
  public static SparkConfig.etConfigParameter GetParamEnumFromParamName(string sParameterName)
  {
    // This is the first of 596 checks. A name here is found after one comparison, while the last
    // name in the chain, or any unknown name, costs all 596, because nothing indexes the literals.
    // If sParameterName is null, string == returns false against every literal without throwing,
    // so null also ends at eCONFIG_UNDEFINED instead of raising an exception.
    if (sParameterName == "GroupAllocation")
      return SparkConfig.etConfigParameter.eCONFIG_GROUP_ALLOCATION;
    if (sParameterName == "SignalingProtocolAllocation")
      return SparkConfig.etConfigParameter.eCONFIG_SIGNALING_PROTOCOL_ALLOCATION;
    // Each member name is the literal broken into upper-case words behind an eCONFIG_ prefix:
    // SettingsFileSecureDownloadRequired becomes eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED.
    // The break points do not always follow the literal's capitals, as several later branches
    // show, so a new entry should be written as an explicit literal-and-member pair rather than
    // derived one from the other.
    if (sParameterName == "SettingsFileSecureDownloadRequired")
      return SparkConfig.etConfigParameter.eCONFIG_SETTINGS_FILE_SECURE_DOWNLOAD_REQUIRED;
    if (sParameterName == "SettingsFileAcceptSecureDownloadOnly")
      return SparkConfig.etConfigParameter.eCONFIG_SETTINGS_FILE_ACCEPT_SECURE_DOWNLOAD_ONLY;
    // PhoneModelIdentifierComplete and PhoneModelIdentifierShortCode share a long prefix. Because
    // == compares the whole string, neither can match input meant for the other, and swapping
    // these two branches would not change any result.
    if (sParameterName == "PhoneModelIdentifierComplete")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_COMPLETE;
    if (sParameterName == "PhoneModelIdentifierShortCode")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_MODEL_IDENTIFIER_SHORT_CODE;
    if (sParameterName == "PhoneComCode")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_COM_CODE;
    if (sParameterName == "PhoneSerialNumber")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_SERIAL_NUMBER;
    // PrintedWiredBoardComCode and PrintedWiredBoardSerialNumber end the same way as PhoneComCode
    // and PhoneSerialNumber above; a different start is enough for == to keep each of the four on
    // its own member.
    if (sParameterName == "PrintedWiredBoardComCode")
      return SparkConfig.etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_COM_CODE;
    if (sParameterName == "PrintedWiredBoardSerialNumber")
      return SparkConfig.etConfigParameter.eCONFIG_PRINTED_WIRED_BOARD_SERIAL_NUMBER;
    // OwnMacAddress is matched on the 11th comparison. Every branch returns a compile-time
    // constant, so the result for a given name never depends on anything else the class holds or
    // on earlier calls.
    if (sParameterName == "OwnMacAddress")
      return SparkConfig.etConfigParameter.eCONFIG_OWN_MAC_ADDRESS;
    if (sParameterName == "HwVersion")
      return SparkConfig.etConfigParameter.eCONFIG_HW_VERSION;
    if (sParameterName == "HwGeneration")
      return SparkConfig.etConfigParameter.eCONFIG_HW_GENERATION;
    // AudioZeroDbmMode writes Dbm in mixed case, while its member spells DBM in capitals.
    // Upper-casing happens only in the member names and never in the comparison, so input must
    // follow the literal's own casing.
    if (sParameterName == "AudioZeroDbmMode")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_ZERO_DBM_MODE;
    if (sParameterName == "DebugDevToolsEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_DEBUG_DEV_TOOLS_ENABLED;
    // SBM1SwVersion maps to eCONFIG_SB_M1_SW_VERSION, where the member breaks the letters as SB
    // and M1. The next two branches differ only in that digit, 2 and 3; any other digit, such as
    // SBM4SwVersion, returns eCONFIG_UNDEFINED.
    if (sParameterName == "SBM1SwVersion")
      return SparkConfig.etConfigParameter.eCONFIG_SB_M1_SW_VERSION;
    if (sParameterName == "SBM2SwVersion")
      return SparkConfig.etConfigParameter.eCONFIG_SB_M2_SW_VERSION;
    if (sParameterName == "SBM3SwVersion")
      return SparkConfig.etConfigParameter.eCONFIG_SB_M3_SW_VERSION;
    // ProvideOptionsScreen, ProvideNetworkInfoScreen and ProvideLogout each map to their own
    // member. A partial name such as ProvideOptions, without the Screen ending, does not match and
    // returns eCONFIG_UNDEFINED.
    if (sParameterName == "ProvideOptionsScreen")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_OPTIONS_SCREEN;
    if (sParameterName == "ProvideNetworkInfoScreen")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_NETWORK_INFO_SCREEN;
    if (sParameterName == "ProvideLogout")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_LOGOUT;
    if (sParameterName == "EnableCallLog")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_CALL_LOG;
    // EnableRedial sits directly before EnableRedialList. A prefix or StartsWith test here would
    // send EnableRedialList to the shorter name's member; the full-string == keeps them apart, so
    // any change to the comparison has to keep whole-string equality.
    if (sParameterName == "EnableRedial")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_REDIAL;
    if (sParameterName == "EnableRedialList")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_REDIAL_LIST;
    if (sParameterName == "EnableContacts")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_CONTACTS;
    // EnableContacts and EnableModifyContacts differ by one inserted word; since the strings must
    // be equal character for character, neither can be reached with the other's text.
    if (sParameterName == "EnableModifyContacts")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_MODIFY_CONTACTS;
    if (sParameterName == "EnablePresence")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE;
    // EnableIM matches only with both letters of IM in capitals; EnableIm or enableIM return
    // eCONFIG_UNDEFINED. It is also a different entry from the InstantMsg names near the end of
    // the chain.
    if (sParameterName == "EnableIM")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_IM;
    if (sParameterName == "ModularMessagingEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_MODULAR_MESSAGING_ENABLED;
    // EnableG711Alaw capitalises Alaw, while EnableG711mulaw on the next branch keeps mulaw
    // lower-case. Input must follow each literal as written, so EnableG711Mulaw with a capital M
    // returns eCONFIG_UNDEFINED. The second member is eCONFIG_ENABLE_G711MULAW, with no underscore
    // before MULAW.
    if (sParameterName == "EnableG711Alaw")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_G711_ALAW;
    if (sParameterName == "EnableG711mulaw")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_G711MULAW;
    if (sParameterName == "EnableG729")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_G729;
    if (sParameterName == "EnableG722")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_G722;
    if (sParameterName == "EnableG726")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_G726;
    // EnableISAC is tested just before EnableISACSWB. The shorter literal does not capture the
    // longer name, because == needs the two strings to be equal over their whole length.
    if (sParameterName == "EnableISAC")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_ISAC;
    if (sParameterName == "EnableISACSWB")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_ISACSWB;
    // EnableDialingRules is the 37th comparison. UserEnableDialingRules much further down contains
    // this text, yet the leading User makes the two strings unequal, so each selects its own
    // member.
    if (sParameterName == "EnableDialingRules")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_DIALING_RULES;
    if (sParameterName == "EnableVideo")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO;
    if (sParameterName == "ProvideExchangeCalendar")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CALENDAR;
    if (sParameterName == "ProvideExchangeContacts")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_EXCHANGE_CONTACTS;
    if (sParameterName == "ProvideVideoOption")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_VIDEO_OPTION;
    // ShowPhoneScreenOnCall and ShowPhoneScreenOnAlert differ only in their final word, and each
    // must be given in full to match.
    if (sParameterName == "ShowPhoneScreenOnCall")
      return SparkConfig.etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_CALL;
    if (sParameterName == "ShowPhoneScreenOnAlert")
      return SparkConfig.etConfigParameter.eCONFIG_SHOW_PHONE_SCREEN_ON_ALERT;
    if (sParameterName == "DisplayCallTimers")
      return SparkConfig.etConfigParameter.eCONFIG_DISPLAY_CALL_TIMERS;
    if (sParameterName == "UseVisualAlerting")
      return SparkConfig.etConfigParameter.eCONFIG_USE_VISUAL_ALERTING;
    if (sParameterName == "UseMuteAlerting")
      return SparkConfig.etConfigParameter.eCONFIG_USE_MUTE_ALERTING;
    // MuteAlertingBlock and UseMuteAlerting share the words Mute and Alerting in a different
    // order; only exact equality decides which branch fires, so word order in the input matters.
    if (sParameterName == "MuteAlertingBlock")
      return SparkConfig.etConfigParameter.eCONFIG_MUTE_ALERTING_BLOCK;
    if (sParameterName == "EffectOfRedialButton")
      return SparkConfig.etConfigParameter.eCONFIG_EFFECT_OF_REDIAL_BUTTON;
    if (sParameterName == "DefaultAudioPath")
      return SparkConfig.etConfigParameter.eCONFIG_DEFAULT_AUDIO_PATH;
    if (sParameterName == "AutoAnswerMode")
      return SparkConfig.etConfigParameter.eCONFIG_AUTO_ANSWER_MODE;
    // BacklightOffTimer is one of many names ending in Timer. The method attaches no unit, range
    // or default to any of them; it only identifies which setting the text names.
    if (sParameterName == "BacklightOffTimer")
      return SparkConfig.etConfigParameter.eCONFIG_BACKLIGHT_OFF_TIMER;
    if (sParameterName == "ButtonClicksEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_CLICKS_ENABLED;
    // ErrortoneEnabled is written with a lower-case t, so ErrorToneEnabled returns
    // eCONFIG_UNDEFINED. The member eCONFIG_ERRORTONE_ENABLED likewise has no underscore inside
    // ERRORTONE.
    if (sParameterName == "ErrortoneEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_ERRORTONE_ENABLED;
    if (sParameterName == "PersonalRingTonePattern")
      return SparkConfig.etConfigParameter.eCONFIG_PERSONAL_RING_TONE_PATTERN;
    if (sParameterName == "CallPickupRingTypeUserSelection")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_PICKUP_RING_TYPE_USER_SELECTION;
    if (sParameterName == "CallPickupIndication")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_PICKUP_INDICATION;
    // TeamButtonRingType is immediately followed by TeamButtonRingTypeUserSelection, a longer name
    // with the same start. Testing the shorter one first does no harm only because == compares
    // whole strings.
    if (sParameterName == "TeamButtonRingType")
      return SparkConfig.etConfigParameter.eCONFIG_TEAM_BUTTON_RING_TYPE;
    if (sParameterName == "TeamButtonRingTypeUserSelection")
      return SparkConfig.etConfigParameter.eCONFIG_TEAM_BUTTON_RING_TYPE_USER_SELECTION;
    if (sParameterName == "HandsfreeOperationalMode")
      return SparkConfig.etConfigParameter.eCONFIG_HANDSFREE_OPERATIONAL_MODE;
    if (sParameterName == "HeadsetOperationalMode")
      return SparkConfig.etConfigParameter.eCONFIG_HEADSET_OPERATIONAL_MODE;
    if (sParameterName == "AudioAlertMode")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_ALERT_MODE;
    // MaxSessionAppearances is check 62, so 61 comparisons fail before it is found. Each lookup
    // costs at most 596 comparisons, one per literal, however the names are grouped in the chain.
    if (sParameterName == "MaxSessionAppearances")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_SESSION_APPEARANCES;
    if (sParameterName == "EnableAlphanumericDialing")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_ALPHANUMERIC_DIALING;
    if (sParameterName == "ProvideEditedDialing")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_EDITED_DIALING;
    // CraftProcedureRestrictions and CraftMenuDisplayASTOption, further down, both start with
    // Craft; Craft alone, or any other partial name, returns eCONFIG_UNDEFINED.
    if (sParameterName == "CraftProcedureRestrictions")
      return SparkConfig.etConfigParameter.eCONFIG_CRAFT_PROCEDURE_RESTRICTIONS;
    if (sParameterName == "EnhancedLocalDialingEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_ENHANCED_LOCAL_DIALING_ENABLED;
    if (sParameterName == "CallTypeDigitConversionSupport")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_TYPE_DIGIT_CONVERSION_SUPPORT;
    if (sParameterName == "SendDtmfType")
      return SparkConfig.etConfigParameter.eCONFIG_SEND_DTMF_TYPE;
    if (sParameterName == "ActivateAutoHold")
      return SparkConfig.etConfigParameter.eCONFIG_ACTIVATE_AUTO_HOLD;
    if (sParameterName == "AdditionalForwardingFeatures")
      return SparkConfig.etConfigParameter.eCONFIG_ADDITIONAL_FORWARDING_FEATURES;
    // PhoneScreenExtURL ends in capital URL, and its member keeps URL as one word in
    // eCONFIG_PHONE_SCREEN_EXT_URL. PhoneScreenExtUrl as input does not match.
    if (sParameterName == "PhoneScreenExtURL")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_SCREEN_EXT_URL;
    if (sParameterName == "MaxLocalConferenceParties")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_LOCAL_CONFERENCE_PARTIES;
    if (sParameterName == "ConferenceType")
      return SparkConfig.etConfigParameter.eCONFIG_CONFERENCE_TYPE;
    if (sParameterName == "SelectRingingCallAppearanceOnOffHook")
      return SparkConfig.etConfigParameter.eCONFIG_SELECT_RINGING_CALL_APPEARANCE_ON_OFF_HOOK;
    // SelectRingingCallAppearanceOnOffHook and SelectRingingBridgedAppearanceOnOffHook differ only
    // in their third word; each returns its own member.
    if (sParameterName == "SelectRingingBridgedAppearanceOnOffHook")
      return SparkConfig.etConfigParameter.eCONFIG_SELECT_RINGING_BRIDGED_APPEARANCE_ON_OFF_HOOK;
    if (sParameterName == "VisitingUserMode")
      return SparkConfig.etConfigParameter.eCONFIG_VISITING_USER_MODE;
    if (sParameterName == "QuickLoginStatus")
      return SparkConfig.etConfigParameter.eCONFIG_QUICK_LOGIN_STATUS;
    // The six CallFwd names pair an Addr and an Active entry for each of All, Busy and NoAns. They
    // are separate from the CallForward names further down, which spell out Forward, so
    // CallFwdAllAddr and CallForwardAddress return different members.
    if (sParameterName == "CallFwdAllAddr")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_ALL_ADDR;
    if (sParameterName == "CallFwdAllActive")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_ALL_ACTIVE;
    if (sParameterName == "CallFwdBusyAddr")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_BUSY_ADDR;
    if (sParameterName == "CallFwdBusyActive")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_BUSY_ACTIVE;
    // NoAns here is written as two capitalised parts; input such as CallFwdNoansAddr, with a
    // lower-case a, returns eCONFIG_UNDEFINED.
    if (sParameterName == "CallFwdNoAnsAddr")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ADDR;
    if (sParameterName == "CallFwdNoAnsActive")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FWD_NO_ANS_ACTIVE;
    if (sParameterName == "IngressDtmfVolLevel")
      return SparkConfig.etConfigParameter.eCONFIG_INGRESS_DTMF_VOL_LEVEL;
    // AgcForHandset, AgcForHeadset and AgcForSpeaker use Agc in mixed case, while AGCTxMode and
    // AGCRxMode near the end use capital AGC. Input must follow the casing of its own literal, so
    // AGCForHandset returns eCONFIG_UNDEFINED.
    if (sParameterName == "AgcForHandset")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_FOR_HANDSET;
    if (sParameterName == "AgcForHeadset")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_FOR_HEADSET;
    if (sParameterName == "AgcForSpeaker")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_FOR_SPEAKER;
    if (sParameterName == "AudioEnvironmentSelectionIndex")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_ENVIRONMENT_SELECTION_INDEX;
    // SidetoneSettingsHeadset and SidetoneSettingsHandset differ in two letters, and == still
    // tells them apart character by character.
    if (sParameterName == "SidetoneSettingsHeadset")
      return SparkConfig.etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HEADSET;
    if (sParameterName == "SidetoneSettingsHandset")
      return SparkConfig.etConfigParameter.eCONFIG_SIDETONE_SETTINGS_HANDSET;
    if (sParameterName == "RedirectTone")
      return SparkConfig.etConfigParameter.eCONFIG_REDIRECT_TONE;
    // SipUserDisplayname has a lower-case n, while UserDisplayName two branches down has a capital
    // N. Their members, eCONFIG_SIP_USER_DISPLAYNAME and eCONFIG_USER_DISPLAY_NAME, break the
    // words the same way as their literals, so each literal and member must stay paired exactly as
    // written.
    if (sParameterName == "SipUserDisplayname")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_USER_DISPLAYNAME;
    if (sParameterName == "UserDisplayName")
      return SparkConfig.etConfigParameter.eCONFIG_USER_DISPLAY_NAME;
    // Favorites here and FavoritesLimit near the end map to separate members; the shorter literal
    // never matches the longer name.
    if (sParameterName == "Favorites")
      return SparkConfig.etConfigParameter.eCONFIG_FAVORITES;
    if (sParameterName == "PersonalLabels")
      return SparkConfig.etConfigParameter.eCONFIG_PERSONAL_LABELS;
    if (sParameterName == "CngLabel")
      return SparkConfig.etConfigParameter.eCONFIG_CNG_LABEL;
    if (sParameterName == "DisplayBrightness")
      return SparkConfig.etConfigParameter.eCONFIG_DISPLAY_BRIGHTNESS;
    // The ButtonModule brightness and contrast names repeat for modules 1, 2 and 3, each number as
    // a separate branch. A number outside those three, such as ButtonModule4Brightness, returns
    // eCONFIG_UNDEFINED.
    if (sParameterName == "ButtonModule1Brightness")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE1_BRIGHTNESS;
    if (sParameterName == "ButtonModule2Brightness")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE2_BRIGHTNESS;
    if (sParameterName == "ButtonModule3Brightness")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE3_BRIGHTNESS;
    if (sParameterName == "DisplayContrast")
      return SparkConfig.etConfigParameter.eCONFIG_DISPLAY_CONTRAST;
    if (sParameterName == "ButtonModule1Contrast")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE1_CONTRAST;
    if (sParameterName == "ButtonModule2Contrast")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE2_CONTRAST;
    if (sParameterName == "ButtonModule3Contrast")
      return SparkConfig.etConfigParameter.eCONFIG_BUTTON_MODULE3_CONTRAST;
    // Skins, CurrentSkin, Logos, CurrentLogo and CurrentContent are short literals. Because
    // equality is exact, a singular or plural variant such as Skin or Logo returns
    // eCONFIG_UNDEFINED.
    if (sParameterName == "Skins")
      return SparkConfig.etConfigParameter.eCONFIG_SKINS;
    if (sParameterName == "CurrentSkin")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_SKIN;
    if (sParameterName == "Logos")
      return SparkConfig.etConfigParameter.eCONFIG_LOGOS;
    if (sParameterName == "CurrentLogo")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_LOGO;
    if (sParameterName == "CurrentContent")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_CONTENT;
    if (sParameterName == "CraftMenuDisplayASTOption")
      return SparkConfig.etConfigParameter.eCONFIG_CRAFT_MENU_DISPLAY_AST_OPTION;
    // ModuleOneConnect spells its number as a word, unlike the ButtonModule1 names above, which
    // use digits; Module1Connect does not match.
    if (sParameterName == "ModuleOneConnect")
      return SparkConfig.etConfigParameter.eCONFIG_MODULE_ONE_CONNECT;
    if (sParameterName == "ModuleTwoConnect")
      return SparkConfig.etConfigParameter.eCONFIG_MODULE_TWO_CONNECT;
    if (sParameterName == "ModuleThreeConnect")
      return SparkConfig.etConfigParameter.eCONFIG_MODULE_THREE_CONNECT;
    if (sParameterName == "DisplayNameNumber")
      return SparkConfig.etConfigParameter.eCONFIG_DISPLAY_NAME_NUMBER;
    // SystemLanguageFile, LanguageFileInUse and LanguageInUse share words but differ in full text,
    // so each reaches its own member. LanguageFileResourceList and LanguagesResourceList below
    // differ by File and the plural s.
    if (sParameterName == "SystemLanguageFile")
      return SparkConfig.etConfigParameter.eCONFIG_SYSTEM_LANGUAGE_FILE;
    if (sParameterName == "UserPreferredLanguage")
      return SparkConfig.etConfigParameter.eCONFIG_USER_PREFERRED_LANGUAGE;
    if (sParameterName == "LanguageFileInUse")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FILE_IN_USE;
    if (sParameterName == "LanguageInUse")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_IN_USE;
    if (sParameterName == "BuiltinLanguageSelectable")
      return SparkConfig.etConfigParameter.eCONFIG_BUILTIN_LANGUAGE_SELECTABLE;
    if (sParameterName == "LanguagesResourceList")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGES_RESOURCE_LIST;
    if (sParameterName == "LanguageFileResourceList")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FILE_RESOURCE_LIST;
    // Country matches only as this exact seven-letter word; country, or Country with surrounding
    // spaces, returns eCONFIG_UNDEFINED.
    if (sParameterName == "Country")
      return SparkConfig.etConfigParameter.eCONFIG_COUNTRY;
    if (sParameterName == "InputMethod")
      return SparkConfig.etConfigParameter.eCONFIG_INPUT_METHOD;
    if (sParameterName == "FontInUse")
      return SparkConfig.etConfigParameter.eCONFIG_FONT_IN_USE;
    if (sParameterName == "MaxNumberOfAdditionalLanguages")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_NUMBER_OF_ADDITIONAL_LANGUAGES;
    if (sParameterName == "LanguageDirection")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_DIRECTION;
    // DateFormat and TimeFormat are short literals; a variant such as DateFormats returns
    // eCONFIG_UNDEFINED rather than the nearest match.
    if (sParameterName == "DateFormat")
      return SparkConfig.etConfigParameter.eCONFIG_DATE_FORMAT;
    if (sParameterName == "TimeFormat")
      return SparkConfig.etConfigParameter.eCONFIG_TIME_FORMAT;
    // OffsetToGmtTime writes Gmt in mixed case, and the member becomes eCONFIG_OFFSET_TO_GMT_TIME.
    if (sParameterName == "OffsetToGmtTime")
      return SparkConfig.etConfigParameter.eCONFIG_OFFSET_TO_GMT_TIME;
    if (sParameterName == "DaylightSavingSettingMode")
      return SparkConfig.etConfigParameter.eCONFIG_DAYLIGHT_SAVING_SETTING_MODE;
    if (sParameterName == "DaylightSavingTimeOffset")
      return SparkConfig.etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_OFFSET;
    // DaylightSavingTimeStart and DaylightSavingTimeStop differ only in their last letters;
    // equality still separates them, so the order of these two branches does not affect results.
    if (sParameterName == "DaylightSavingTimeStart")
      return SparkConfig.etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_START;
    if (sParameterName == "DaylightSavingTimeStop")
      return SparkConfig.etConfigParameter.eCONFIG_DAYLIGHT_SAVING_TIME_STOP;
    // OwnIPAddress writes IP in capitals, and VirtualIPAddress below does the same, while
    // OwnMacAddress near the top uses Mac; each input must copy its own literal's casing.
    if (sParameterName == "OwnIPAddress")
      return SparkConfig.etConfigParameter.eCONFIG_OWN_IP_ADDRESS;
    if (sParameterName == "VirtualIPAddress")
      return SparkConfig.etConfigParameter.eCONFIG_VIRTUAL_IP_ADDRESS;
    if (sParameterName == "DefaultGatewayAddressList")
      return SparkConfig.etConfigParameter.eCONFIG_DEFAULT_GATEWAY_ADDRESS_LIST;
    if (sParameterName == "RouterInUse")
      return SparkConfig.etConfigParameter.eCONFIG_ROUTER_IN_USE;
    if (sParameterName == "SubnetMask")
      return SparkConfig.etConfigParameter.eCONFIG_SUBNET_MASK;
    // UseDHCP writes DHCP in capitals, while the next three names use Dhcp. A caller must match
    // each literal's casing, so UseDhcp returns eCONFIG_UNDEFINED.
    if (sParameterName == "UseDHCP")
      return SparkConfig.etConfigParameter.eCONFIG_USE_DHCP;
    if (sParameterName == "DhcpChaddrFieldNumber")
      return SparkConfig.etConfigParameter.eCONFIG_DHCP_CHADDR_FIELD_NUMBER;
    if (sParameterName == "DhcpSiteSpecificOptionNumber")
      return SparkConfig.etConfigParameter.eCONFIG_DHCP_SITE_SPECIFIC_OPTION_NUMBER;
    if (sParameterName == "DhcpLeaseViolationFlag")
      return SparkConfig.etConfigParameter.eCONFIG_DHCP_LEASE_VIOLATION_FLAG;
    if (sParameterName == "IcmpDestUnreachableGeneration")
      return SparkConfig.etConfigParameter.eCONFIG_ICMP_DEST_UNREACHABLE_GENERATION;
    if (sParameterName == "IcmpRedirectProcessing")
      return SparkConfig.etConfigParameter.eCONFIG_ICMP_REDIRECT_PROCESSING;
    // MTUSize maps to eCONFIG_MTU_SIZE; MtuSize or mtusize as input does not match.
    if (sParameterName == "MTUSize")
      return SparkConfig.etConfigParameter.eCONFIG_MTU_SIZE;
    if (sParameterName == "ReUseIPAddress")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_IP_ADDRESS;
    if (sParameterName == "ReUseSubnetMask")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_SUBNET_MASK;
    if (sParameterName == "ReUseRoutersList")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_ROUTERS_LIST;
    if (sParameterName == "ReUseRouterInUse")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_ROUTER_IN_USE;
    // ReUse is the start of ReUseIPAddress, ReUseSubnetMask, ReUseRoutersList, ReUseRouterInUse
    // and ReUseTimer. It is tested after four of them and before ReUseTimer, and any order gives
    // the same results because == never matches a longer string to a shorter literal.
    if (sParameterName == "ReUse")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE;
    if (sParameterName == "ReUseTimer")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_TIMER;
    // Ethernet1InterfaceStatus and Ethernet2InterfaceStatus differ by one digit. The later
    // Ethernet2Interface entries and the CurrentOperationalMode pair are again separate literals,
    // each found only by its full text.
    if (sParameterName == "Ethernet1InterfaceStatus")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_STATUS;
    if (sParameterName == "Ethernet2InterfaceStatus")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_STATUS;
    // PoEConservationSupport becomes eCONFIG_PO_E_CONSERVATION_SUPPORT, with PoE broken into PO
    // and E. New entries with similar capitals should copy such a pairing as written rather than
    // build the member by rule.
    if (sParameterName == "PoEConservationSupport")
      return SparkConfig.etConfigParameter.eCONFIG_PO_E_CONSERVATION_SUPPORT;
    if (sParameterName == "PoEConservationMode")
      return SparkConfig.etConfigParameter.eCONFIG_PO_E_CONSERVATION_MODE;
    if (sParameterName == "Layer2PriorityForAudio")
      return SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_AUDIO;
    // Layer2PriorityForSignalling spells Signalling with a double l, while DscpForSignaling two
    // branches later uses a single l. Each input must use the spelling of its own literal to
    // match.
    if (sParameterName == "Layer2PriorityForSignalling")
      return SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_SIGNALLING;
    if (sParameterName == "DscpForAudio")
      return SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_AUDIO;
    if (sParameterName == "DscpForSignaling")
      return SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_SIGNALING;
    if (sParameterName == "Layer2QosMode")
      return SparkConfig.etConfigParameter.eCONFIG_LAYER2_QOS_MODE;
    // VlanId is tested before VlanIdInitValue here and VlanIdInUse and VlanList further down. All
    // four are separate entries, and the shorter VlanId never captures the others.
    if (sParameterName == "VlanId")
      return SparkConfig.etConfigParameter.eCONFIG_VLAN_ID;
    if (sParameterName == "VlanIdInitValue")
      return SparkConfig.etConfigParameter.eCONFIG_VLAN_ID_INIT_VALUE;
    if (sParameterName == "VlanTestTimer")
      return SparkConfig.etConfigParameter.eCONFIG_VLAN_TEST_TIMER;
    if (sParameterName == "Ethernet2InterfaceVlanSeparation")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_SEPARATION;
    if (sParameterName == "Ethernet2InterfaceVlanId")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_VLAN_ID;
    if (sParameterName == "Ethernet2InterfacePriority")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_PRIORITY;
    // LayerQosTaggingStatus and ReUseLayerQosTaggingStatus map to different members; the second
    // contains the first, but the leading ReUse makes the whole strings unequal.
    if (sParameterName == "LayerQosTaggingStatus")
      return SparkConfig.etConfigParameter.eCONFIG_LAYER_QOS_TAGGING_STATUS;
    if (sParameterName == "VlanIdInUse")
      return SparkConfig.etConfigParameter.eCONFIG_VLAN_ID_IN_USE;
    if (sParameterName == "ReUseLayerQosTaggingStatus")
      return SparkConfig.etConfigParameter.eCONFIG_RE_USE_LAYER_QOS_TAGGING_STATUS;
    if (sParameterName == "VlanList")
      return SparkConfig.etConfigParameter.eCONFIG_VLAN_LIST;
    // The Dot1x names use a lower-case x; Dot1XStatus with a capital X returns eCONFIG_UNDEFINED.
    if (sParameterName == "Dot1xStatus")
      return SparkConfig.etConfigParameter.eCONFIG_DOT1X_STATUS;
    if (sParameterName == "Dot1xMode")
      return SparkConfig.etConfigParameter.eCONFIG_DOT1X_MODE;
    if (sParameterName == "Dot1xIdentifier")
      return SparkConfig.etConfigParameter.eCONFIG_DOT1X_IDENTIFIER;
    // Names such as Dot1xPassword only select which setting is meant; this method neither receives
    // nor returns the value stored under them.
    if (sParameterName == "Dot1xPassword")
      return SparkConfig.etConfigParameter.eCONFIG_DOT1X_PASSWORD;
    if (sParameterName == "Dot1xEAPMethods")
      return SparkConfig.etConfigParameter.eCONFIG_DOT1X_EAP_METHODS;
    if (sParameterName == "ApplicationNameToExecute")
      return SparkConfig.etConfigParameter.eCONFIG_APPLICATION_NAME_TO_EXECUTE;
    if (sParameterName == "ApplicationNameInUse")
      return SparkConfig.etConfigParameter.eCONFIG_APPLICATION_NAME_IN_USE;
    if (sParameterName == "BackupSoftwareName")
      return SparkConfig.etConfigParameter.eCONFIG_BACKUP_SOFTWARE_NAME;
    if (sParameterName == "UpgradeFileName")
      return SparkConfig.etConfigParameter.eCONFIG_UPGRADE_FILE_NAME;
    // Many entries come as a List and InUse pair, such as DnsServerList and DnsServerInUse. Each
    // half maps to its own member, so a caller handling both has to look up both names.
    if (sParameterName == "DnsServerList")
      return SparkConfig.etConfigParameter.eCONFIG_DNS_SERVER_LIST;
    if (sParameterName == "DnsServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_DNS_SERVER_IN_USE;
    if (sParameterName == "DnsDomain")
      return SparkConfig.etConfigParameter.eCONFIG_DNS_DOMAIN;
    if (sParameterName == "EnablePpmSipProxy")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_PPM_SIP_PROXY;
    // The four FileServer entries combine Http or Tls with List or InUse. Since their endings
    // differ, no one of them can match input meant for another.
    if (sParameterName == "FileServerHttpDownloadList")
      return SparkConfig.etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_LIST;
    if (sParameterName == "FileServerHttpDownloadInUse")
      return SparkConfig.etConfigParameter.eCONFIG_FILE_SERVER_HTTP_DOWNLOAD_IN_USE;
    if (sParameterName == "FileServerTlsDownloadList")
      return SparkConfig.etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_LIST;
    if (sParameterName == "FileServerTlsDownloadInUse")
      return SparkConfig.etConfigParameter.eCONFIG_FILE_SERVER_TLS_DOWNLOAD_IN_USE;
    if (sParameterName == "DirectoryForHttpDownload")
      return SparkConfig.etConfigParameter.eCONFIG_DIRECTORY_FOR_HTTP_DOWNLOAD;
    if (sParameterName == "DirectoryForTlsDownload")
      return SparkConfig.etConfigParameter.eCONFIG_DIRECTORY_FOR_TLS_DOWNLOAD;
    if (sParameterName == "PortForHttpDownload")
      return SparkConfig.etConfigParameter.eCONFIG_PORT_FOR_HTTP_DOWNLOAD;
    if (sParameterName == "PortForTlsDownload")
      return SparkConfig.etConfigParameter.eCONFIG_PORT_FOR_TLS_DOWNLOAD;
    if (sParameterName == "ConfigurationServerList")
      return SparkConfig.etConfigParameter.eCONFIG_CONFIGURATION_SERVER_LIST;
    if (sParameterName == "ConfigurationServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_CONFIGURATION_SERVER_IN_USE;
    // SipRegistrarList, SipRegProxyPolicy and SipRegistrarInUse start with the same letters. The
    // comparison is not a prefix test, so SipReg alone returns eCONFIG_UNDEFINED.
    if (sParameterName == "SipRegistrarList")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_REGISTRAR_LIST;
    if (sParameterName == "SipRegProxyPolicy")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_REG_PROXY_POLICY;
    if (sParameterName == "SipRegistrarInUse")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_REGISTRAR_IN_USE;
    if (sParameterName == "SipProxyServerList")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_LIST;
    // SipControllerList and PermSipControllerList differ only by the leading Perm. Since ==
    // compares from the first character, the two are never confused.
    if (sParameterName == "SipControllerList")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_CONTROLLER_LIST;
    if (sParameterName == "PermSipControllerList")
      return SparkConfig.etConfigParameter.eCONFIG_PERM_SIP_CONTROLLER_LIST;
    if (sParameterName == "SipProxyServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_IN_USE;
    // SipProxyServerVersion is a different literal from ProxyServiceVersion further down; Server
    // and Service differ, so each input reaches only its own member.
    if (sParameterName == "SipProxyServerVersion")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_PROXY_SERVER_VERSION;
    if (sParameterName == "SipDomain")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_DOMAIN;
    // DefaultSipPort is the start of DefaultSipPortSecure, tested on the next branch. Exact
    // equality keeps the secure name from landing on the plain one.
    if (sParameterName == "DefaultSipPort")
      return SparkConfig.etConfigParameter.eCONFIG_DEFAULT_SIP_PORT;
    if (sParameterName == "DefaultSipPortSecure")
      return SparkConfig.etConfigParameter.eCONFIG_DEFAULT_SIP_PORT_SECURE;
    if (sParameterName == "PresenceServerList")
      return SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_LIST;
    if (sParameterName == "PresenceServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_PRESENCE_SERVER_IN_USE;
    if (sParameterName == "MessageWaitingIndServerList")
      return SparkConfig.etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_LIST;
    if (sParameterName == "MessageWaitingIndServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_MESSAGE_WAITING_IND_SERVER_IN_USE;
    if (sParameterName == "MusicOnHoldServerList")
      return SparkConfig.etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_LIST;
    if (sParameterName == "MusicOnHoldServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_MUSIC_ON_HOLD_SERVER_IN_USE;
    if (sParameterName == "SntpServerList")
      return SparkConfig.etConfigParameter.eCONFIG_SNTP_SERVER_LIST;
    if (sParameterName == "SntpServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_SNTP_SERVER_IN_USE;
    if (sParameterName == "ModularMessagingServerList")
      return SparkConfig.etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_LIST;
    if (sParameterName == "ModularMessagingServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_MODULAR_MESSAGING_SERVER_IN_USE;
    // DefaultModularMessagingServerPort is check 215, so any name below it fails at least 214
    // comparisons first.
    if (sParameterName == "DefaultModularMessagingServerPort")
      return SparkConfig.etConfigParameter.eCONFIG_DEFAULT_MODULAR_MESSAGING_SERVER_PORT;
    if (sParameterName == "SysLogServerAddress")
      return SparkConfig.etConfigParameter.eCONFIG_SYS_LOG_SERVER_ADDRESS;
    // RtcpMonitoringIpAddress and RtcpMonitoringPortNumber here, and RtcpMonitoringPeriod later,
    // are three separate branches that share their opening words.
    if (sParameterName == "RtcpMonitoringIpAddress")
      return SparkConfig.etConfigParameter.eCONFIG_RTCP_MONITORING_IP_ADDRESS;
    if (sParameterName == "RtcpMonitoringPortNumber")
      return SparkConfig.etConfigParameter.eCONFIG_RTCP_MONITORING_PORT_NUMBER;
    if (sParameterName == "ExchangeServerList")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_SERVER_LIST;
    if (sParameterName == "ExchangeServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_SERVER_IN_USE;
    if (sParameterName == "CnaServerList")
      return SparkConfig.etConfigParameter.eCONFIG_CNA_SERVER_LIST;
    if (sParameterName == "CnaServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_CNA_SERVER_IN_USE;
    // CnaServerList, CnaServerInUse and CnaRegistrationPort use Cna in mixed case; input with
    // capital CNA does not match.
    if (sParameterName == "CnaRegistrationPort")
      return SparkConfig.etConfigParameter.eCONFIG_CNA_REGISTRATION_PORT;
    if (sParameterName == "ConferenceServerUri")
      return SparkConfig.etConfigParameter.eCONFIG_CONFERENCE_SERVER_URI;
    if (sParameterName == "ConferenceServerInUse")
      return SparkConfig.etConfigParameter.eCONFIG_CONFERENCE_SERVER_IN_USE;
    if (sParameterName == "ExtendRingTone")
      return SparkConfig.etConfigParameter.eCONFIG_EXTEND_RING_TONE;
    // TPSAddressList writes TPS in capitals and maps to eCONFIG_TPS_ADDRESS_LIST; TpsAddressList
    // returns eCONFIG_UNDEFINED.
    if (sParameterName == "TPSAddressList")
      return SparkConfig.etConfigParameter.eCONFIG_TPS_ADDRESS_LIST;
    if (sParameterName == "PushSubscriptionList")
      return SparkConfig.etConfigParameter.eCONFIG_PUSH_SUBSCRIPTION_LIST;
    if (sParameterName == "PushPort")
      return SparkConfig.etConfigParameter.eCONFIG_PUSH_PORT;
    if (sParameterName == "PushCapability")
      return SparkConfig.etConfigParameter.eCONFIG_PUSH_CAPABILITY;
    if (sParameterName == "ProxyServiceVersion")
      return SparkConfig.etConfigParameter.eCONFIG_PROXY_SERVICE_VERSION;
    if (sParameterName == "PrimaryProxyEnvironment")
      return SparkConfig.etConfigParameter.eCONFIG_PRIMARY_PROXY_ENVIRONMENT;
    if (sParameterName == "RegistrationWindow")
      return SparkConfig.etConfigParameter.eCONFIG_REGISTRATION_WINDOW;
    // DialPlanInNonPpmFormat opens a run of DialPlan names; more follow near the end, such as
    // DialPlanAreaCode and DialPlanPBXPrefix. Where a literal sits changes only how many
    // comparisons run before a hit, not which member it returns.
    if (sParameterName == "DialPlanInNonPpmFormat")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_IN_NON_PPM_FORMAT;
    if (sParameterName == "DialPlanLocalAreaCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_AREA_CODE;
    // DialPlanLocalDialAreaCode differs from DialPlanLocalAreaCode above by the inserted word
    // Dial, and DialPlanAreaCode near the end is a third separate literal.
    if (sParameterName == "DialPlanLocalDialAreaCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_DIAL_AREA_CODE;
    if (sParameterName == "DialPlanCountryCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_COUNTRY_CODE;
    // DialPlanInternalExtensNumbLength is matched only with Extens and Numb exactly as they stand;
    // any other spelling returns eCONFIG_UNDEFINED, and the member keeps the same letters.
    if (sParameterName == "DialPlanInternalExtensNumbLength")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNAL_EXTENS_NUMB_LENGTH;
    if (sParameterName == "DialPlanInternationalAccessCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_INTERNATIONAL_ACCESS_CODE;
    if (sParameterName == "DialPlanLongDistanceAccessCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LONG_DISTANCE_ACCESS_CODE;
    // DialPlanNationalPhoneNumbLength is the start of DialPlanNationalPhoneNumbLengthList much
    // further down; full-string comparison lets the shorter one come first without catching the
    // longer.
    if (sParameterName == "DialPlanNationalPhoneNumbLength")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH;
    if (sParameterName == "DialPlanOutsideLineAccessCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_OUTSIDE_LINE_ACCESS_CODE;
    // EmergencyNumber differs from EmergencyPhoneNumber and PPMEmergencyNumbers later on; each of
    // the three returns its own member.
    if (sParameterName == "EmergencyNumber")
      return SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_NUMBER;
    if (sParameterName == "EnableRemovePSTNAccessPrefix")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_REMOVE_PSTN_ACCESS_PREFIX;
    if (sParameterName == "UserEnableDialingRules")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_DIALING_RULES;
    if (sParameterName == "ExternalAppInterfacePort")
      return SparkConfig.etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_PORT;
    if (sParameterName == "ExternalAppInterfaceTransportType")
      return SparkConfig.etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_TRANSPORT_TYPE;
    if (sParameterName == "ExternalAppInterfaceStatus")
      return SparkConfig.etConfigParameter.eCONFIG_EXTERNAL_APP_INTERFACE_STATUS;
    // RegistrationTimer, RecoveryRegistrationTimer and the earlier RegistrationWindow are separate
    // literals; only an exact copy of one selects its member.
    if (sParameterName == "RegistrationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_REGISTRATION_TIMER;
    if (sParameterName == "RecoveryRegistrationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_RECOVERY_REGISTRATION_TIMER;
    if (sParameterName == "NoDigitsEnteredTimeoutDuration")
      return SparkConfig.etConfigParameter.eCONFIG_NO_DIGITS_ENTERED_TIMEOUT_DURATION;
    if (sParameterName == "InterDigitDialingTimeoutDuration")
      return SparkConfig.etConfigParameter.eCONFIG_INTER_DIGIT_DIALING_TIMEOUT_DURATION;
    if (sParameterName == "LineReservationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_LINE_RESERVATION_TIMER;
    if (sParameterName == "ScreenSaverOnTimer")
      return SparkConfig.etConfigParameter.eCONFIG_SCREEN_SAVER_ON_TIMER;
    if (sParameterName == "FailedSessionRemovalTimer")
      return SparkConfig.etConfigParameter.eCONFIG_FAILED_SESSION_REMOVAL_TIMER;
    if (sParameterName == "VisitingUserTimer")
      return SparkConfig.etConfigParameter.eCONFIG_VISITING_USER_TIMER;
    if (sParameterName == "RtcpMonitoringPeriod")
      return SparkConfig.etConfigParameter.eCONFIG_RTCP_MONITORING_PERIOD;
    if (sParameterName == "ControllerSearchInterval")
      return SparkConfig.etConfigParameter.eCONFIG_CONTROLLER_SEARCH_INTERVAL;
    // ASTConfirmationTimer writes AST in capitals and maps to eCONFIG_AST_CONFIRMATION_TIMER; the
    // other names containing AST use the same capitals, so input with Ast does not match.
    if (sParameterName == "ASTConfirmationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_AST_CONFIRMATION_TIMER;
    if (sParameterName == "AudioQualityMonitoringPeriod")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_QUALITY_MONITORING_PERIOD;
    if (sParameterName == "IFrameRequestRate")
      return SparkConfig.etConfigParameter.eCONFIG_I_FRAME_REQUEST_RATE;
    if (sParameterName == "SipMode")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_MODE;
    if (sParameterName == "DiscoverGaldeviaEnvironment")
      return SparkConfig.etConfigParameter.eCONFIG_DISCOVER_GALDEVIA_ENVIRONMENT;
    if (sParameterName == "SubscribeSecurity")
      return SparkConfig.etConfigParameter.eCONFIG_SUBSCRIBE_SECURITY;
    if (sParameterName == "SipSignalTransportType")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_SIGNAL_TRANSPORT_TYPE;
    if (sParameterName == "ConfigurationServerSecureMode")
      return SparkConfig.etConfigParameter.eCONFIG_CONFIGURATION_SERVER_SECURE_MODE;
    if (sParameterName == "SipConferenceContinue")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_CONFERENCE_CONTINUE;
    if (sParameterName == "CallForwardStatus")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FORWARD_STATUS;
    if (sParameterName == "CallForwardDelay")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FORWARD_DELAY;
    // CallForwardAddress and CallCoverageAddress share only their first four letters and their
    // ending; equality over the whole string keeps them on separate members.
    if (sParameterName == "CallForwardAddress")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_FORWARD_ADDRESS;
    if (sParameterName == "CallCoverageAddress")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_COVERAGE_ADDRESS;
    if (sParameterName == "CallTransferMode")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_TRANSFER_MODE;
    if (sParameterName == "ProvideTransferType")
      return SparkConfig.etConfigParameter.eCONFIG_PROVIDE_TRANSFER_TYPE;
    if (sParameterName == "EnableEarlyMedia")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_EARLY_MEDIA;
    if (sParameterName == "SignalingAdaptor")
      return SparkConfig.etConfigParameter.eCONFIG_SIGNALING_ADAPTOR;
    // UseAlsipUANativeTransportLibrary mixes Alsip and UA casing, and its member is
    // eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY. Input must repeat the literal's casing
    // exactly.
    if (sParameterName == "UseAlsipUANativeTransportLibrary")
      return SparkConfig.etConfigParameter.eCONFIG_USE_ALSIP_UA_NATIVE_TRANSPORT_LIBRARY;
    if (sParameterName == "PeriodicCheckForASTFeatureTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_PERIODIC_CHECK_FOR_AST_FEATURE_TIMEOUT;
    if (sParameterName == "ASTFeatureTimeoutValue")
      return SparkConfig.etConfigParameter.eCONFIG_AST_FEATURE_TIMEOUT_VALUE;
    if (sParameterName == "SIPHoldUnholdRetryDelay")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_HOLD_UNHOLD_RETRY_DELAY;
    // RDSInitialRetryAttempts, RDSInitialRetryTime and RDSMaxRetryTime keep RDS in capitals in
    // both literal and member.
    if (sParameterName == "RDSInitialRetryAttempts")
      return SparkConfig.etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_ATTEMPTS;
    if (sParameterName == "RDSInitialRetryTime")
      return SparkConfig.etConfigParameter.eCONFIG_RDS_INITIAL_RETRY_TIME;
    if (sParameterName == "RDSMaxRetryTime")
      return SparkConfig.etConfigParameter.eCONFIG_RDS_MAX_RETRY_TIME;
    if (sParameterName == "InboundSubscriptionGrantDuration")
      return SparkConfig.etConfigParameter.eCONFIG_INBOUND_SUBSCRIPTION_GRANT_DURATION;
    if (sParameterName == "OutboundSubscriptionRequestDuration")
      return SparkConfig.etConfigParameter.eCONFIG_OUTBOUND_SUBSCRIPTION_REQUEST_DURATION;
    // NetworkRecoveryAttemptMinDelay and NetworkRecoveryAttemptMaxDelay differ in two letters;
    // each must be given in full.
    if (sParameterName == "NetworkRecoveryAttemptMinDelay")
      return SparkConfig.etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MIN_DELAY;
    if (sParameterName == "NetworkRecoveryAttemptMaxDelay")
      return SparkConfig.etConfigParameter.eCONFIG_NETWORK_RECOVERY_ATTEMPT_MAX_DELAY;
    if (sParameterName == "UseQuadZeroesForHold")
      return SparkConfig.etConfigParameter.eCONFIG_USE_QUAD_ZEROES_FOR_HOLD;
    if (sParameterName == "ServerLineAppearanceIdFormat")
      return SparkConfig.etConfigParameter.eCONFIG_SERVER_LINE_APPEARANCE_ID_FORMAT;
    if (sParameterName == "ServerLineOwnerFormat")
      return SparkConfig.etConfigParameter.eCONFIG_SERVER_LINE_OWNER_FORMAT;
    if (sParameterName == "ServerLineOwnerDomainFormat")
      return SparkConfig.etConfigParameter.eCONFIG_SERVER_LINE_OWNER_DOMAIN_FORMAT;
    if (sParameterName == "WaitForUnregistrationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_WAIT_FOR_UNREGISTRATION_TIMER;
    if (sParameterName == "WaitForRegistrationTimer")
      return SparkConfig.etConfigParameter.eCONFIG_WAIT_FOR_REGISTRATION_TIMER;
    if (sParameterName == "FastResponseTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_FAST_RESPONSE_TIMEOUT;
    if (sParameterName == "FailbackPolicy")
      return SparkConfig.etConfigParameter.eCONFIG_FAILBACK_POLICY;
    // The twelve Ecf names combine All, Busy or Noreply with Ext or Int and with Dest or Action.
    // Each combination is its own branch, so any combination not written here returns
    // eCONFIG_UNDEFINED; Noreply keeps its lower-case r.
    if (sParameterName == "EcfAllExtDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_ALL_EXT_DEST;
    if (sParameterName == "EcfAllExtAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_ALL_EXT_ACTION;
    if (sParameterName == "EcfAllIntDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_ALL_INT_DEST;
    if (sParameterName == "EcfAllIntAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_ALL_INT_ACTION;
    if (sParameterName == "EcfBusyExtDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_BUSY_EXT_DEST;
    if (sParameterName == "EcfBusyExtAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_BUSY_EXT_ACTION;
    if (sParameterName == "EcfBusyIntDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_BUSY_INT_DEST;
    if (sParameterName == "EcfBusyIntAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_BUSY_INT_ACTION;
    if (sParameterName == "EcfNoreplyExtDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_NOREPLY_EXT_DEST;
    if (sParameterName == "EcfNoreplyExtAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_NOREPLY_EXT_ACTION;
    if (sParameterName == "EcfNoreplyIntDest")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_NOREPLY_INT_DEST;
    if (sParameterName == "EcfNoreplyIntAction")
      return SparkConfig.etConfigParameter.eCONFIG_ECF_NOREPLY_INT_ACTION;
    if (sParameterName == "SntpSyncInterval")
      return SparkConfig.etConfigParameter.eCONFIG_SNTP_SYNC_INTERVAL;
    if (sParameterName == "SntpSyncRandomizationInterval")
      return SparkConfig.etConfigParameter.eCONFIG_SNTP_SYNC_RANDOMIZATION_INTERVAL;
    // TcpKeepAliveTime, TcpKeepAliveInterval and TcpKeepAliveStatus share their first 12
    // characters; only the ending picks the member, and TcpKeepAlive alone returns
    // eCONFIG_UNDEFINED.
    if (sParameterName == "TcpKeepAliveTime")
      return SparkConfig.etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_TIME;
    if (sParameterName == "TcpKeepAliveInterval")
      return SparkConfig.etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_INTERVAL;
    if (sParameterName == "TcpKeepAliveStatus")
      return SparkConfig.etConfigParameter.eCONFIG_TCP_KEEP_ALIVE_STATUS;
    // EnableRtcp is check 312. It is also separate from RtcpFlowrate on the next branch, whose
    // lower-case rate has to be matched as written.
    if (sParameterName == "EnableRtcp")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_RTCP;
    if (sParameterName == "RtcpFlowrate")
      return SparkConfig.etConfigParameter.eCONFIG_RTCP_FLOWRATE;
    if (sParameterName == "DTMFPayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_DTMF_PAYLOAD_TYPE;
    if (sParameterName == "G726PayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_G726_PAYLOAD_TYPE;
    if (sParameterName == "ISACPayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_ISAC_PAYLOAD_TYPE;
    if (sParameterName == "ISACSWBPayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_ISACSWB_PAYLOAD_TYPE;
    // SymmetricRTP writes RTP in capitals, while RtpPortLow and RtpPortRange below use Rtp. Each
    // input follows its own literal, so SymmetricRtp returns eCONFIG_UNDEFINED.
    if (sParameterName == "SymmetricRTP")
      return SparkConfig.etConfigParameter.eCONFIG_SYMMETRIC_RTP;
    if (sParameterName == "MediaEncryptionParameters")
      return SparkConfig.etConfigParameter.eCONFIG_MEDIA_ENCRYPTION_PARAMETERS;
    if (sParameterName == "SdpCapNeg")
      return SparkConfig.etConfigParameter.eCONFIG_SDP_CAP_NEG;
    if (sParameterName == "EnforceSipsUri")
      return SparkConfig.etConfigParameter.eCONFIG_ENFORCE_SIPS_URI;
    // RFC3262Support maps to eCONFIG_RF_C3262_SUPPORT. Stripping the prefix and underscores from
    // that member gives the literal in capitals, but breaking the literal at its capitals would
    // not give this member, so entries like this one have to be written as explicit pairs.
    if (sParameterName == "RFC3262Support")
      return SparkConfig.etConfigParameter.eCONFIG_RF_C3262_SUPPORT;
    // CNF16PayloadType and CNF32PayloadType break the same way in their members, as CN_F16 and
    // CN_F32.
    if (sParameterName == "CNF16PayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_CN_F16_PAYLOAD_TYPE;
    if (sParameterName == "CNF32PayloadType")
      return SparkConfig.etConfigParameter.eCONFIG_CN_F32_PAYLOAD_TYPE;
    if (sParameterName == "AllowableSourceIpAddressesForSnmpQueries")
      return SparkConfig.etConfigParameter.eCONFIG_ALLOWABLE_SOURCE_IP_ADDRESSES_FOR_SNMP_QUERIES;
    if (sParameterName == "SnmpCommunityNameString")
      return SparkConfig.etConfigParameter.eCONFIG_SNMP_COMMUNITY_NAME_STRING;
    // MyCertWait, MyCertRenew and the later MyCertURL, MyCertCN, MyCertDN, MyCertKeyLen and
    // MyCertCAIdentifier are seven distinct literals; MyCert alone returns eCONFIG_UNDEFINED.
    if (sParameterName == "MyCertWait")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_WAIT;
    if (sParameterName == "MyCertRenew")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_RENEW;
    // TrustCerts, NvTrustCerts and MaxTrustCerts share the same ending, but == compares from the
    // start, so the leading Nv or Max always makes them unequal; TrustList is a fourth separate
    // entry.
    if (sParameterName == "TrustCerts")
      return SparkConfig.etConfigParameter.eCONFIG_TRUST_CERTS;
    if (sParameterName == "TrustList")
      return SparkConfig.etConfigParameter.eCONFIG_TRUST_LIST;
    if (sParameterName == "NvTrustCerts")
      return SparkConfig.etConfigParameter.eCONFIG_NV_TRUST_CERTS;
    if (sParameterName == "MyCertURL")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_URL;
    if (sParameterName == "MyCertCN")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_CN;
    if (sParameterName == "MyCertDN")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_DN;
    if (sParameterName == "MyCertKeyLen")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_KEY_LEN;
    if (sParameterName == "MyCertCAIdentifier")
      return SparkConfig.etConfigParameter.eCONFIG_MY_CERT_CA_IDENTIFIER;
    if (sParameterName == "HttpProxy")
      return SparkConfig.etConfigParameter.eCONFIG_HTTP_PROXY;
    // HttpExceptionDomains and the later WmlBrowserProxyExceptionDomains end with the same words
    // but are separate literals with separate members.
    if (sParameterName == "HttpExceptionDomains")
      return SparkConfig.etConfigParameter.eCONFIG_HTTP_EXCEPTION_DOMAINS;
    if (sParameterName == "MaxTrustCerts")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_TRUST_CERTS;
    if (sParameterName == "FileServerTlsIdentificationRequired")
      return SparkConfig.etConfigParameter.eCONFIG_FILE_SERVER_TLS_IDENTIFICATION_REQUIRED;
    // LLDPEnabled writes LLDP in capitals; LldpEnabled returns eCONFIG_UNDEFINED.
    if (sParameterName == "LLDPEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_LLDP_ENABLED;
    if (sParameterName == "CurrentAudioCodecReceive")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_RECEIVE;
    if (sParameterName == "CurrentAudioCodecTransmit")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_AUDIO_CODEC_TRANSMIT;
    if (sParameterName == "FarEndAudioIpAddress")
      return SparkConfig.etConfigParameter.eCONFIG_FAR_END_AUDIO_IP_ADDRESS;
    if (sParameterName == "FarEndAudioPort")
      return SparkConfig.etConfigParameter.eCONFIG_FAR_END_AUDIO_PORT;
    if (sParameterName == "OwnAudioPort")
      return SparkConfig.etConfigParameter.eCONFIG_OWN_AUDIO_PORT;
    if (sParameterName == "CurrentPacketizationDelay")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_PACKETIZATION_DELAY;
    if (sParameterName == "CurrentNetworkJitterDelay")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_NETWORK_JITTER_DELAY;
    // RtpPortLow and RtpPortRange, and SigPortLow and SigPortRange, form two Low and Range pairs.
    // The later VideoRtpPortLow and VideoRtpPortRange contain the first pair's text, but the
    // leading Video keeps them on their own members.
    if (sParameterName == "RtpPortLow")
      return SparkConfig.etConfigParameter.eCONFIG_RTP_PORT_LOW;
    if (sParameterName == "RtpPortRange")
      return SparkConfig.etConfigParameter.eCONFIG_RTP_PORT_RANGE;
    if (sParameterName == "SigPortLow")
      return SparkConfig.etConfigParameter.eCONFIG_SIG_PORT_LOW;
    if (sParameterName == "SigPortRange")
      return SparkConfig.etConfigParameter.eCONFIG_SIG_PORT_RANGE;
    // DebugEnabled is separate from DebugDevToolsEnabled at the top of the chain; neither literal
    // matches the other's text.
    if (sParameterName == "DebugEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_DEBUG_ENABLED;
    if (sParameterName == "SysLogEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_SYS_LOG_ENABLED;
    // SysLogLevel, LocalLogLevel, AudioLogLevel and VideoAdaptorLogLevel all end in LogLevel but
    // are separate literals, each reached only by its full name.
    if (sParameterName == "SysLogLevel")
      return SparkConfig.etConfigParameter.eCONFIG_SYS_LOG_LEVEL;
    if (sParameterName == "LocalLogLevel")
      return SparkConfig.etConfigParameter.eCONFIG_LOCAL_LOG_LEVEL;
    if (sParameterName == "LogCategoryList")
      return SparkConfig.etConfigParameter.eCONFIG_LOG_CATEGORY_LIST;
    if (sParameterName == "RemoteLogEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_REMOTE_LOG_ENABLED;
    if (sParameterName == "EnableMasterControlVolumeUpdate")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_MASTER_CONTROL_VOLUME_UPDATE;
    if (sParameterName == "ApplicationDownloadStatus")
      return SparkConfig.etConfigParameter.eCONFIG_APPLICATION_DOWNLOAD_STATUS;
    if (sParameterName == "UpgradeFileExecutionStatus")
      return SparkConfig.etConfigParameter.eCONFIG_UPGRADE_FILE_EXECUTION_STATUS;
    // RestartCounter is check 362, so a lookup for it runs 361 failed comparisons first.
    if (sParameterName == "RestartCounter")
      return SparkConfig.etConfigParameter.eCONFIG_RESTART_COUNTER;
    if (sParameterName == "ResourceMemoryLimit")
      return SparkConfig.etConfigParameter.eCONFIG_RESOURCE_MEMORY_LIMIT;
    if (sParameterName == "Ethernet1InterfaceCurrentOperationalMode")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET1_INTERFACE_CURRENT_OPERATIONAL_MODE;
    if (sParameterName == "Ethernet2InterfaceCurrentOperationalMode")
      return SparkConfig.etConfigParameter.eCONFIG_ETHERNET2_INTERFACE_CURRENT_OPERATIONAL_MODE;
    if (sParameterName == "LastLoginStatus")
      return SparkConfig.etConfigParameter.eCONFIG_LAST_LOGIN_STATUS;
    if (sParameterName == "VisitingUserPrimaryPhone")
      return SparkConfig.etConfigParameter.eCONFIG_VISITING_USER_PRIMARY_PHONE;
    if (sParameterName == "SupportGigabit")
      return SparkConfig.etConfigParameter.eCONFIG_SUPPORT_GIGABIT;
    // SipUserAccount and PrevSipUserAccount, and SipUserId and EnableSipUserId, are pairs where
    // one literal is the tail of the other. Because == compares from the first character, the
    // leading Prev or Enable always makes them unequal.
    if (sParameterName == "SipUserAccount")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ACCOUNT;
    if (sParameterName == "SipUserId")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_USER_ID;
    if (sParameterName == "EnableSipUserId")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_SIP_USER_ID;
    // SipUserPassword and AdminUserPassword only name settings; no password text passes through
    // this method.
    if (sParameterName == "SipUserPassword")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_USER_PASSWORD;
    if (sParameterName == "AdminUserPassword")
      return SparkConfig.etConfigParameter.eCONFIG_ADMIN_USER_PASSWORD;
    if (sParameterName == "PrevSipUserAccount")
      return SparkConfig.etConfigParameter.eCONFIG_PREV_SIP_USER_ACCOUNT;
    if (sParameterName == "ShortFormUserId")
      return SparkConfig.etConfigParameter.eCONFIG_SHORT_FORM_USER_ID;
    if (sParameterName == "LongFormUserId")
      return SparkConfig.etConfigParameter.eCONFIG_LONG_FORM_USER_ID;
    // E164UserId maps to eCONFIG_E164_USER_ID; ShortFormUserId and LongFormUserId just above are
    // separate literals with their own members.
    if (sParameterName == "E164UserId")
      return SparkConfig.etConfigParameter.eCONFIG_E164_USER_ID;
    if (sParameterName == "CallHistoryActivated")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_HISTORY_ACTIVATED;
    if (sParameterName == "CallHistoryLoggingBridgedCalls")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_HISTORY_LOGGING_BRIDGED_CALLS;
    if (sParameterName == "CallHistoryMaxEntries")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_HISTORY_MAX_ENTRIES;
    if (sParameterName == "CallHistoryPersistent")
      return SparkConfig.etConfigParameter.eCONFIG_CALL_HISTORY_PERSISTENT;
    if (sParameterName == "MaxContactsEntries")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_CONTACTS_ENTRIES;
    if (sParameterName == "EnableMultipleContactWarning")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_MULTIPLE_CONTACT_WARNING;
    if (sParameterName == "PreviouslyInAST")
      return SparkConfig.etConfigParameter.eCONFIG_PREVIOUSLY_IN_AST;
    if (sParameterName == "EnableServerBasedPresence")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_SERVER_BASED_PRESENCE;
    if (sParameterName == "PresenceListRequestURIFormat")
      return SparkConfig.etConfigParameter.eCONFIG_PRESENCE_LIST_REQUEST_URI_FORMAT;
    if (sParameterName == "PeriodicPresenceListTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_PERIODIC_PRESENCE_LIST_TIMEOUT;
    if (sParameterName == "EnableAutomaticOnThePhonePresence")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_ON_THE_PHONE_PRESENCE;
    if (sParameterName == "EnableAutomaticIdlePresence")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_AUTOMATIC_IDLE_PRESENCE;
    if (sParameterName == "LocalPresenceUpdateDelayTimer")
      return SparkConfig.etConfigParameter.eCONFIG_LOCAL_PRESENCE_UPDATE_DELAY_TIMER;
    if (sParameterName == "OfflineUserPeriodicQueryTimer")
      return SparkConfig.etConfigParameter.eCONFIG_OFFLINE_USER_PERIODIC_QUERY_TIMER;
    if (sParameterName == "OfflineUsersToPollLimit")
      return SparkConfig.etConfigParameter.eCONFIG_OFFLINE_USERS_TO_POLL_LIMIT;
    if (sParameterName == "EnablePresenceAuthorization")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_PRESENCE_AUTHORIZATION;
    if (sParameterName == "AcceptInboundPresenceSubscriptions")
      return SparkConfig.etConfigParameter.eCONFIG_ACCEPT_INBOUND_PRESENCE_SUBSCRIPTIONS;
    if (sParameterName == "WaitForIMResponseTimeInterval")
      return SparkConfig.etConfigParameter.eCONFIG_WAIT_FOR_IM_RESPONSE_TIME_INTERVAL;
    if (sParameterName == "UseExchangeContacts")
      return SparkConfig.etConfigParameter.eCONFIG_USE_EXCHANGE_CONTACTS;
    if (sParameterName == "UseExchangeCalendar")
      return SparkConfig.etConfigParameter.eCONFIG_USE_EXCHANGE_CALENDAR;
    if (sParameterName == "ExchangeUserDomain")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_USER_DOMAIN;
    if (sParameterName == "ExchangeUserAccount")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_USER_ACCOUNT;
    if (sParameterName == "ExchangeUserPassword")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_USER_PASSWORD;
    if (sParameterName == "EnableExchangeReminder")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_EXCHANGE_REMINDER;
    if (sParameterName == "ExchangeReminderTime")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TIME;
    if (sParameterName == "ExchangeSnoozeTime")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_SNOOZE_TIME;
    if (sParameterName == "ExchangeReminderTone")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_REMINDER_TONE;
    if (sParameterName == "ExchangeNotifyLocalPort")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_LOCAL_PORT;
    if (sParameterName == "ExchangeNotifySubscriptionPeriod")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_NOTIFY_SUBSCRIPTION_PERIOD;
    if (sParameterName == "ExchangeAutoSnoozeTime")
      return SparkConfig.etConfigParameter.eCONFIG_EXCHANGE_AUTO_SNOOZE_TIME;
    if (sParameterName == "NonPersistentExchangeUserAccount")
      return SparkConfig.etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_ACCOUNT;
    if (sParameterName == "NonPersistentExchangeUserPassword")
      return SparkConfig.etConfigParameter.eCONFIG_NON_PERSISTENT_EXCHANGE_USER_PASSWORD;
    if (sParameterName == "AlwaysPromptForUsernameAndPassword")
      return SparkConfig.etConfigParameter.eCONFIG_ALWAYS_PROMPT_FOR_USERNAME_AND_PASSWORD;
    if (sParameterName == "CurrentExchangeUserDomain")
      return SparkConfig.etConfigParameter.eCONFIG_CURRENT_EXCHANGE_USER_DOMAIN;
    if (sParameterName == "MessagingAppPhoneNumber")
      return SparkConfig.etConfigParameter.eCONFIG_MESSAGING_APP_PHONE_NUMBER;
    if (sParameterName == "ModularMessagingUserAccount")
      return SparkConfig.etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_ACCOUNT;
    if (sParameterName == "ModularMessagingUserPassword")
      return SparkConfig.etConfigParameter.eCONFIG_MODULAR_MESSAGING_USER_PASSWORD;
    if (sParameterName == "MessageWaitingExtension")
      return SparkConfig.etConfigParameter.eCONFIG_MESSAGE_WAITING_EXTENSION;
    if (sParameterName == "PSTNVoicemailNumber")
      return SparkConfig.etConfigParameter.eCONFIG_PSTN_VOICEMAIL_NUMBER;
    // The WmlBrowser names all start with Wml in mixed case; WMLBrowserHomePage returns
    // eCONFIG_UNDEFINED.
    if (sParameterName == "WmlBrowserProxyExceptionDomains")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_PROXY_EXCEPTION_DOMAINS;
    if (sParameterName == "WmlBrowserHomePage")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_HOME_PAGE;
    if (sParameterName == "WmlBrowserIdleTime")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_IDLE_TIME;
    if (sParameterName == "WmlBrowserIdleUri")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_IDLE_URI;
    if (sParameterName == "WmlBrowserProxyPort")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_PROXY_PORT;
    if (sParameterName == "WmlBrowserProxyServer")
      return SparkConfig.etConfigParameter.eCONFIG_WML_BROWSER_PROXY_SERVER;
    if (sParameterName == "GaldeviaMenuAdministrationUri")
      return SparkConfig.etConfigParameter.eCONFIG_GALDEVIA_MENU_ADMINISTRATION_URI;
    if (sParameterName == "WmlRealm")
      return SparkConfig.etConfigParameter.eCONFIG_WML_REALM;
    if (sParameterName == "WmlUserId")
      return SparkConfig.etConfigParameter.eCONFIG_WML_USER_ID;
    if (sParameterName == "WmlPassword")
      return SparkConfig.etConfigParameter.eCONFIG_WML_PASSWORD;
    // EnablePhoneLock, PhoneLockState and PhoneLockIdleTime are three separate entries, and the
    // method does not relate one to another.
    if (sParameterName == "EnablePhoneLock")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_PHONE_LOCK;
    if (sParameterName == "PhoneLockState")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_LOCK_STATE;
    if (sParameterName == "PhoneLockIdleTime")
      return SparkConfig.etConfigParameter.eCONFIG_PHONE_LOCK_IDLE_TIME;
    if (sParameterName == "BasicSearchExcludeLocalContacts")
      return SparkConfig.etConfigParameter.eCONFIG_BASIC_SEARCH_EXCLUDE_LOCAL_CONTACTS;
    if (sParameterName == "ContactSearchIncludeDisplayName")
      return SparkConfig.etConfigParameter.eCONFIG_CONTACT_SEARCH_INCLUDE_DISPLAY_NAME;
    // SignalProtocol and AllowSignalProtocolChange are distinct, and SignalingProtocolAllocation
    // at the top of the chain uses the word Signaling, making it yet another separate literal.
    if (sParameterName == "SignalProtocol")
      return SparkConfig.etConfigParameter.eCONFIG_SIGNAL_PROTOCOL;
    if (sParameterName == "AllowSignalProtocolChange")
      return SparkConfig.etConfigParameter.eCONFIG_ALLOW_SIGNAL_PROTOCOL_CHANGE;
    if (sParameterName == "UserEnableVideo")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_VIDEO;
    // VideoLicensed, EnableVideoLicenseOverride and VideoLicenseOverrideExpiryDate are separate
    // literals; the method returns only a member, never a stored value.
    if (sParameterName == "VideoLicensed")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSED;
    if (sParameterName == "EnableVideoLicenseOverride")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_VIDEO_LICENSE_OVERRIDE;
    if (sParameterName == "VideoLicenseOverrideExpiryDate")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_LICENSE_OVERRIDE_EXPIRY_DATE;
    if (sParameterName == "EnableTestAudioAdapter")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_TEST_AUDIO_ADAPTER;
    // JitterBufferType, JitterBufferPlayoutDelay and JitterBufferLowWaterMark share the
    // JitterBuffer start; JitterBuffer alone returns eCONFIG_UNDEFINED.
    if (sParameterName == "JitterBufferType")
      return SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_TYPE;
    if (sParameterName == "JitterBufferPlayoutDelay")
      return SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_PLAYOUT_DELAY;
    if (sParameterName == "JitterBufferLowWaterMark")
      return SparkConfig.etConfigParameter.eCONFIG_JITTER_BUFFER_LOW_WATER_MARK;
    if (sParameterName == "ReceiveGain")
      return SparkConfig.etConfigParameter.eCONFIG_RECEIVE_GAIN;
    if (sParameterName == "TransmitGain")
      return SparkConfig.etConfigParameter.eCONFIG_TRANSMIT_GAIN;
    // AECMode writes AEC in capitals and maps to eCONFIG_AEC_MODE; AecMode as input does not
    // match.
    if (sParameterName == "AECMode")
      return SparkConfig.etConfigParameter.eCONFIG_AEC_MODE;
    if (sParameterName == "EnableComfortNoise")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_COMFORT_NOISE;
    // AGCTxMode and AGCRxMode use capital AGC, unlike AgcComfortLevel, AgcRecoverySpeed and
    // AgcAttackSpeed just after them. Mixing the two casings in input gives eCONFIG_UNDEFINED.
    if (sParameterName == "AGCTxMode")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_TX_MODE;
    if (sParameterName == "AGCRxMode")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_RX_MODE;
    if (sParameterName == "AgcComfortLevel")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_COMFORT_LEVEL;
    if (sParameterName == "AgcRecoverySpeed")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_RECOVERY_SPEED;
    if (sParameterName == "AgcAttackSpeed")
      return SparkConfig.etConfigParameter.eCONFIG_AGC_ATTACK_SPEED;
    if (sParameterName == "AudioLibraryVersion")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_LIBRARY_VERSION;
    // CPUUsageLimitLocalConf, CPUUsageLimitBasicCall and the later CPUUsageLimitVideoCall keep CPU
    // in capitals; only the final words tell them apart.
    if (sParameterName == "CPUUsageLimitLocalConf")
      return SparkConfig.etConfigParameter.eCONFIG_CPU_USAGE_LIMIT_LOCAL_CONF;
    if (sParameterName == "CPUUsageLimitBasicCall")
      return SparkConfig.etConfigParameter.eCONFIG_CPU_USAGE_LIMIT_BASIC_CALL;
    if (sParameterName == "AudioLogLevel")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_LOG_LEVEL;
    if (sParameterName == "AudioCategoryList")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_CATEGORY_LIST;
    if (sParameterName == "AudioDeviceList")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_DEVICE_LIST;
    if (sParameterName == "AllowMicBoost")
      return SparkConfig.etConfigParameter.eCONFIG_ALLOW_MIC_BOOST;
    if (sParameterName == "RingingDeviceAutoSelect")
      return SparkConfig.etConfigParameter.eCONFIG_RINGING_DEVICE_AUTO_SELECT;
    if (sParameterName == "DevicePowerMonitorRate")
      return SparkConfig.etConfigParameter.eCONFIG_DEVICE_POWER_MONITOR_RATE;
    // EnableAudioDevicePolling and AudioDevicePollingRate form a pair, as do
    // EnableAudioMuteDetection and AudioMutePollingRate; each name in a pair selects its own
    // member.
    if (sParameterName == "EnableAudioDevicePolling")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_AUDIO_DEVICE_POLLING;
    if (sParameterName == "AudioDevicePollingRate")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_DEVICE_POLLING_RATE;
    if (sParameterName == "EnableAudioMuteDetection")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_AUDIO_MUTE_DETECTION;
    if (sParameterName == "AudioMutePollingRate")
      return SparkConfig.etConfigParameter.eCONFIG_AUDIO_MUTE_POLLING_RATE;
    if (sParameterName == "MinPlayoutDelay")
      return SparkConfig.etConfigParameter.eCONFIG_MIN_PLAYOUT_DELAY;
    if (sParameterName == "PreferredAudioLayer")
      return SparkConfig.etConfigParameter.eCONFIG_PREFERRED_AUDIO_LAYER;
    // LoginMode is separate from LastLoginStatus and QuickLoginStatus elsewhere in the chain; only
    // the exact word LoginMode reaches this member.
    if (sParameterName == "LoginMode")
      return SparkConfig.etConfigParameter.eCONFIG_LOGIN_MODE;
    if (sParameterName == "TelecommuteNumber")
      return SparkConfig.etConfigParameter.eCONFIG_TELECOMMUTE_NUMBER;
    if (sParameterName == "RemoteSCUserID")
      return SparkConfig.etConfigParameter.eCONFIG_REMOTE_SC_USER_ID;
    if (sParameterName == "LanguageFont")
      return SparkConfig.etConfigParameter.eCONFIG_LANGUAGE_FONT;
    if (sParameterName == "FontScriptValue")
      return SparkConfig.etConfigParameter.eCONFIG_FONT_SCRIPT_VALUE;
    // The DialPlan names from here to DialPlanPBXPrefix form a second DialPlan run, apart from the
    // earlier one. Being split across two places has no effect on matching, since literals are
    // tested in turn until one equals the input.
    if (sParameterName == "DialPlanMaxCityCodeDigits")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_MAX_CITY_CODE_DIGITS;
    if (sParameterName == "DialPlanMinPhoneNumberDigits")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_MIN_PHONE_NUMBER_DIGITS;
    if (sParameterName == "DialPlanMaxPhoneNumberDigits")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_MAX_PHONE_NUMBER_DIGITS;
    if (sParameterName == "DialPlanAreaCode")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_AREA_CODE;
    if (sParameterName == "DialPlanNationalPhoneNumbLengthList")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_NATIONAL_PHONE_NUMB_LENGTH_LIST;
    if (sParameterName == "DialPlanLocalCallPrefix")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_LOCAL_CALL_PREFIX;
    if (sParameterName == "DialPlanExtensionLengthList")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_EXTENSION_LENGTH_LIST;
    if (sParameterName == "DialPlanPBXPrefix")
      return SparkConfig.etConfigParameter.eCONFIG_DIAL_PLAN_PBX_PREFIX;
    // MaxC2DDialableLength becomes eCONFIG_MAX_C2_D_DIALABLE_LENGTH, and C2DEnabled later becomes
    // eCONFIG_C2_D_ENABLED; both members break C2D into C2 and D.
    if (sParameterName == "MaxC2DDialableLength")
      return SparkConfig.etConfigParameter.eCONFIG_MAX_C2_D_DIALABLE_LENGTH;
    if (sParameterName == "MinC2DDialableLength")
      return SparkConfig.etConfigParameter.eCONFIG_MIN_C2_D_DIALABLE_LENGTH;
    if (sParameterName == "ConfirmDialStringEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_CONFIRM_DIAL_STRING_ENABLED;
    // SessionMaxBitRate and UserSessionMaxBitRate differ only by the leading User, which == never
    // skips, so each returns its own member.
    if (sParameterName == "SessionMaxBitRate")
      return SparkConfig.etConfigParameter.eCONFIG_SESSION_MAX_BIT_RATE;
    if (sParameterName == "UserSessionMaxBitRate")
      return SparkConfig.etConfigParameter.eCONFIG_USER_SESSION_MAX_BIT_RATE;
    if (sParameterName == "MediaMaxBitRateAudio")
      return SparkConfig.etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_AUDIO;
    if (sParameterName == "MediaMaxBitRateVideo")
      return SparkConfig.etConfigParameter.eCONFIG_MEDIA_MAX_BIT_RATE_VIDEO;
    if (sParameterName == "SipAlwaysSendVideoUponMediaQuery")
      return SparkConfig.etConfigParameter.eCONFIG_SIP_ALWAYS_SEND_VIDEO_UPON_MEDIA_QUERY;
    if (sParameterName == "BlockEmergencyCall")
      return SparkConfig.etConfigParameter.eCONFIG_BLOCK_EMERGENCY_CALL;
    if (sParameterName == "UseOwnExtForEmergencyCall")
      return SparkConfig.etConfigParameter.eCONFIG_USE_OWN_EXT_FOR_EMERGENCY_CALL;
    if (sParameterName == "EmergencyPhoneNumber")
      return SparkConfig.etConfigParameter.eCONFIG_EMERGENCY_PHONE_NUMBER;
    if (sParameterName == "PPMEmergencyNumbers")
      return SparkConfig.etConfigParameter.eCONFIG_PPM_EMERGENCY_NUMBERS;
    if (sParameterName == "NetworkRegion")
      return SparkConfig.etConfigParameter.eCONFIG_NETWORK_REGION;
    if (sParameterName == "AlternateGKAddressList")
      return SparkConfig.etConfigParameter.eCONFIG_ALTERNATE_GK_ADDRESS_LIST;
    // The H323 names from EnableH323ProtocolLog through H323CompleteTransferTimeout are eight
    // separate literals, each ending in a different word.
    if (sParameterName == "EnableH323ProtocolLog")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_H323_PROTOCOL_LOG;
    if (sParameterName == "H323DialCompleteTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_DIAL_COMPLETE_TIMEOUT;
    if (sParameterName == "H323CallEndWaitTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_CALL_END_WAIT_TIMEOUT;
    if (sParameterName == "H323NewCallWaitTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_NEW_CALL_WAIT_TIMEOUT;
    if (sParameterName == "H323HoldCallWaitTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_HOLD_CALL_WAIT_TIMEOUT;
    if (sParameterName == "H323ActivateCallWaitTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_ACTIVATE_CALL_WAIT_TIMEOUT;
    if (sParameterName == "H323ConfMergeWaitTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_CONF_MERGE_WAIT_TIMEOUT;
    if (sParameterName == "H323CompleteTransferTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_H323_COMPLETE_TRANSFER_TIMEOUT;
    if (sParameterName == "OverrideLocalIPAddress")
      return SparkConfig.etConfigParameter.eCONFIG_OVERRIDE_LOCAL_IP_ADDRESS;
    if (sParameterName == "EnableSignalChannelEncryption")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_SIGNAL_CHANNEL_ENCRYPTION;
    if (sParameterName == "EnableOneXPortal")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_ONE_X_PORTAL;
    if (sParameterName == "UserEnableOneXPortal")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_ONE_X_PORTAL;
    if (sParameterName == "OneXPortalUserName")
      return SparkConfig.etConfigParameter.eCONFIG_ONE_X_PORTAL_USER_NAME;
    if (sParameterName == "OneXPortalPassword")
      return SparkConfig.etConfigParameter.eCONFIG_ONE_X_PORTAL_PASSWORD;
    if (sParameterName == "OneXPortalLanguage")
      return SparkConfig.etConfigParameter.eCONFIG_ONE_X_PORTAL_LANGUAGE;
    if (sParameterName == "OneXPortalURL")
      return SparkConfig.etConfigParameter.eCONFIG_ONE_X_PORTAL_URL;
    if (sParameterName == "PeriodicPresencePublishTimeout")
      return SparkConfig.etConfigParameter.eCONFIG_PERIODIC_PRESENCE_PUBLISH_TIMEOUT;
    if (sParameterName == "UserOverrideInteface")
      return SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_INTEFACE;
    // UserOverridePorts, UserOverridePortLow and UserOverridePortRange share UserOverridePort,
    // which is not a literal itself and so returns eCONFIG_UNDEFINED.
    if (sParameterName == "UserOverridePorts")
      return SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORTS;
    if (sParameterName == "UserOverridePortLow")
      return SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_LOW;
    if (sParameterName == "UserOverridePortRange")
      return SparkConfig.etConfigParameter.eCONFIG_USER_OVERRIDE_PORT_RANGE;
    // VideoEnableQOS writes QOS in capitals, while Layer2QosMode earlier uses Qos; input must
    // follow the casing of its own literal.
    if (sParameterName == "VideoEnableQOS")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_QOS;
    if (sParameterName == "Layer2PriorityForVideo")
      return SparkConfig.etConfigParameter.eCONFIG_LAYER2_PRIORITY_FOR_VIDEO;
    if (sParameterName == "DscpForVideo")
      return SparkConfig.etConfigParameter.eCONFIG_DSCP_FOR_VIDEO;
    if (sParameterName == "VideoRtpPortLow")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_LOW;
    if (sParameterName == "VideoRtpPortRange")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_RTP_PORT_RANGE;
    if (sParameterName == "VideoEnableDynamicBW")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DYNAMIC_BW;
    if (sParameterName == "VideoAutoStart")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_START;
    if (sParameterName == "CPUUsageLimitVideoCall")
      return SparkConfig.etConfigParameter.eCONFIG_CPU_USAGE_LIMIT_VIDEO_CALL;
    if (sParameterName == "EnableWebDialIE")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_IE;
    if (sParameterName == "UserEnableWebDialIE")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_IE;
    if (sParameterName == "EnableWebDialFirefox")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_WEB_DIAL_FIREFOX;
    if (sParameterName == "UserEnableWebDialFirefox")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_WEB_DIAL_FIREFOX;
    if (sParameterName == "C2DEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_C2_D_ENABLED;
    if (sParameterName == "MicrosoftOutlookContacts")
      return SparkConfig.etConfigParameter.eCONFIG_MICROSOFT_OUTLOOK_CONTACTS;
    if (sParameterName == "LotusNotesContacts")
      return SparkConfig.etConfigParameter.eCONFIG_LOTUS_NOTES_CONTACTS;
    if (sParameterName == "GaldeviaSearchDirectory")
      return SparkConfig.etConfigParameter.eCONFIG_GALDEVIA_SEARCH_DIRECTORY;
    if (sParameterName == "EnableGaldeviaEnvironmentOperations")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_GALDEVIA_ENVIRONMENT_OPERATIONS;
    if (sParameterName == "CustomFieldForLdap")
      return SparkConfig.etConfigParameter.eCONFIG_CUSTOM_FIELD_FOR_LDAP;
    if (sParameterName == "EnableOutlook")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_OUTLOOK;
    if (sParameterName == "UserEnableOutlookIntegrator")
      return SparkConfig.etConfigParameter.eCONFIG_USER_ENABLE_OUTLOOK_INTEGRATOR;
    if (sParameterName == "PPMContacts")
      return SparkConfig.etConfigParameter.eCONFIG_PPM_CONTACTS;
    if (sParameterName == "CESContacts")
      return SparkConfig.etConfigParameter.eCONFIG_CES_CONTACTS;
    if (sParameterName == "EnablePopupAlerts")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_POPUP_ALERTS;
    if (sParameterName == "ConferenceTransferOnPrimaryAppearance")
      return SparkConfig.etConfigParameter.eCONFIG_CONFERENCE_TRANSFER_ON_PRIMARY_APPEARANCE;
    if (sParameterName == "AutoSelectAnyIdleAppearance")
      return SparkConfig.etConfigParameter.eCONFIG_AUTO_SELECT_ANY_IDLE_APPEARANCE;
    // FavoritesLimit, RosterLimit and ContactSearchLimit all end in Limit but are separate
    // branches, each found only by its full name.
    if (sParameterName == "FavoritesLimit")
      return SparkConfig.etConfigParameter.eCONFIG_FAVORITES_LIMIT;
    if (sParameterName == "RosterLimit")
      return SparkConfig.etConfigParameter.eCONFIG_ROSTER_LIMIT;
    if (sParameterName == "ContactSearchLimit")
      return SparkConfig.etConfigParameter.eCONFIG_CONTACT_SEARCH_LIMIT;
    // ContactSearchCache and ContactSearchLimit differ only in their last word, and
    // ContactSearchIncludeDisplayName earlier shares the same start; all three select separate
    // members.
    if (sParameterName == "ContactSearchCache")
      return SparkConfig.etConfigParameter.eCONFIG_CONTACT_SEARCH_CACHE;
    // The six InstantMsg names are separate literals, and none of them equals EnableIM near the
    // top, which maps to a different member.
    if (sParameterName == "InstantMsgServerAddress")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_SERVER_ADDRESS;
    if (sParameterName == "InstantMsgDomain")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_DOMAIN;
    if (sParameterName == "InstantMsgUserName")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_USER_NAME;
    if (sParameterName == "InstantMsgPassword")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_PASSWORD;
    if (sParameterName == "InstantMsgEnabled")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_ENABLED;
    if (sParameterName == "InstantMsgAutoDiscover")
      return SparkConfig.etConfigParameter.eCONFIG_INSTANT_MSG_AUTO_DISCOVER;
    if (sParameterName == "VideoPowerFrequency")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_POWER_FREQUENCY;
    // EnableH263 is the start of EnableH2631998, which is tested before it; either order would
    // give the same results, because equality needs equal length. The longer name's member is
    // eCONFIG_ENABLE_H2631998, with its digits unbroken.
    if (sParameterName == "EnableH264")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_H264;
    if (sParameterName == "EnableH2631998")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_H2631998;
    if (sParameterName == "EnableH263")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_H263;
    if (sParameterName == "EnableH261")
      return SparkConfig.etConfigParameter.eCONFIG_ENABLE_H261;
    if (sParameterName == "ForceLocalPayload")
      return SparkConfig.etConfigParameter.eCONFIG_FORCE_LOCAL_PAYLOAD;
    if (sParameterName == "VideoMaxFrameRate")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_MAX_FRAME_RATE;
    // VideoAdaptorLogLevel and VideoAdaptorLogSelectedCategories share the VideoAdaptorLog start
    // but match only in full.
    if (sParameterName == "VideoAdaptorLogLevel")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_LEVEL;
    if (sParameterName == "VideoAdaptorLogSelectedCategories")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ADAPTOR_LOG_SELECTED_CATEGORIES;
    // VideoH264Profile is the start of VideoH264ProfileIOP on the next branch; each keeps its own
    // member.
    if (sParameterName == "VideoH264Profile")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE;
    if (sParameterName == "VideoH264ProfileIOP")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PROFILE_IOP;
    if (sParameterName == "VideoH264Level")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_LEVEL;
    if (sParameterName == "VideoH264Payload")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_PAYLOAD;
    // The VideoH264Custom names cover MaxMBPS, MaxFS, MaxDPB, MaxBR and MaxCPB.
    // VideoH263CustomMaxBR and VideoH263CustomMaxCPB further down differ only in one digit of the
    // codec number, which == still detects.
    if (sParameterName == "VideoH264CustomMaxMBPS")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_MBPS;
    if (sParameterName == "VideoH264CustomMaxFS")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_FS;
    if (sParameterName == "VideoH264CustomMaxDPB")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_DPB;
    if (sParameterName == "VideoH264CustomMaxBR")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_BR;
    if (sParameterName == "VideoH264CustomMaxCPB")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H264_CUSTOM_MAX_CPB;
    if (sParameterName == "VideoH263Payload")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_PAYLOAD;
    if (sParameterName == "VideoH263MaxBitRate")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_MAX_BIT_RATE;
    if (sParameterName == "VideoH263SQCIFMPI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_SQCIFMPI;
    if (sParameterName == "VideoH263QCIFMPI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_QCIFMPI;
    if (sParameterName == "VideoH263CIFMPI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CIFMPI;
    // VideoH263CIF4MPI maps to eCONFIG_VIDEO_H263_CI_F4_MPI, where the member breaks CIF4 into CI
    // and F4, unlike the SQCIF, QCIF and CIF entries before it.
    if (sParameterName == "VideoH263CIF4MPI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CI_F4_MPI;
    if (sParameterName == "VideoH263CustomMPI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MPI;
    if (sParameterName == "VideoH263CustomMaxX")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_X;
    if (sParameterName == "VideoH263CustomMaxY")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_Y;
    // The four Annex entries F, I, T and J differ only in their last character; an annex letter
    // not listed, such as VideoH263AnnexK, returns eCONFIG_UNDEFINED.
    if (sParameterName == "VideoH263AnnexF")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_F;
    if (sParameterName == "VideoH263AnnexI")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_I;
    if (sParameterName == "VideoH263AnnexT")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_T;
    if (sParameterName == "VideoH263AnnexJ")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_ANNEX_J;
    // VideoH263RTPRFC becomes eCONFIG_VIDEO_H263_RTPRFC, with no break inside RTPRFC.
    if (sParameterName == "VideoH263RTPRFC")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_RTPRFC;
    if (sParameterName == "VideoH263CustomMaxBR")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_BR;
    if (sParameterName == "VideoH263CustomMaxCPB")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_H263_CUSTOM_MAX_CPB;
    // VideoPIPLocation, VideoPIPWindowSize, VideoPIPMobility and VideoPIPVisibility write PIP in
    // capitals; VideoPipLocation returns eCONFIG_UNDEFINED.
    if (sParameterName == "VideoPIPLocation")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_LOCATION;
    if (sParameterName == "VideoPIPWindowSize")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_WINDOW_SIZE;
    if (sParameterName == "VideoPIPMobility")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_MOBILITY;
    if (sParameterName == "VideoPIPVisibility")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PIP_VISIBILITY;
    if (sParameterName == "VideoAutoFullScreen")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_AUTO_FULL_SCREEN;
    if (sParameterName == "VideoPreferredCamera")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PREFERRED_CAMERA;
    if (sParameterName == "VideoEnableFlickerReduction")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FLICKER_REDUCTION;
    if (sParameterName == "VideoEnableDenoising")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_DENOISING;
    if (sParameterName == "VideoEnableFrameUpScale")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_FRAME_UP_SCALE;
    if (sParameterName == "VideoEnableInterpolateScaling")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_ENABLE_INTERPOLATE_SCALING;
    if (sParameterName == "VideoPerformanceMode")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_PERFORMANCE_MODE;
    if (sParameterName == "VideoCPUPriority")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_CPU_PRIORITY;
    // H2631998DynamicPayload is check 595, so a lookup reaches it only after 594 failed
    // comparisons.
    if (sParameterName == "H2631998DynamicPayload")
      return SparkConfig.etConfigParameter.eCONFIG_H2631998_DYNAMIC_PAYLOAD;
    // VideoLibraryVersion is the 596th and last check, so it costs the most to find. Any new
    // branch must go above the final return, since code after that return is unreachable.
    if (sParameterName == "VideoLibraryVersion")
      return SparkConfig.etConfigParameter.eCONFIG_VIDEO_LIBRARY_VERSION;
    // Reached when no literal matched: unknown names, null, the empty string, and names that
    // differ from a literal only in casing or spacing. The method returns eCONFIG_UNDEFINED
    // instead of throwing, so a caller that must reject unknown names has to compare the result
    // with this member itself.
    return SparkConfig.etConfigParameter.eCONFIG_UNDEFINED;
  }
}
