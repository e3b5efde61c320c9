/*
 * Checks that each APIInterface request method builds a message the engine receives with the
 * expected fields, using the line the engine prints for it. Sent records how much engine output
 * exists, runs the send, and then searches only the newer output for the first line naming that
 * message. This keeps each check tied to its own send. A second test checks that messages compare
 * and hash by request id, not by their other fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using calraLin.API;
using SparkManager;
using Xunit;

namespace calraLin.Tests
{
    [Collection("AddIn")]
    public class RequestTests
    {
        private readonly AddInFixture m_addIn;

        public RequestTests(AddInFixture addIn)
        {
            m_addIn = addIn;
            AddInFixture.WaitConnected();
        }

        /// <summary>
        /// Sends through APIInterface and gives the line the engine printed for that message.
        /// </summary>
        private string Sent(string name, Action send)
        {
            // Output before this offset belongs to earlier sends and is skipped.
            int seen = m_addIn.Engine.Output.Length;
            send();
            string line = null;
            // The assignment inside the lambda stores the matching line for the return. The
            // message name is passed as the assertion text so a timeout shows which request was
            // missing.
            Assert.True(AddInFixture.WaitFor(() => (line = m_addIn.Engine.Output.Substring(seen).Split('\n').FirstOrDefault(l => l.Contains("<- " + name + ":"))) != null), name);
            return line;
        }

        [Fact]
        public void EveryGroupOfRequestsReachesTheEngineWithItsFields()
        {
            // Printed values are URL-encoded: a space becomes + and a literal + becomes %2b, as
            // the mobile settings check shows.
            Assert.Contains("data=EnableVideo", Sent("GetSettingsRequest", () => APIInterface.RequestGetSettings(new[] { "EnableVideo" })));
            // A feature invocation without a target gets MsgId.Auto as its targetId.
            Assert.Contains("feature{fnu=park, address=100}, targetId=" + MsgId.Auto, Sent("ASTFeatureInvocationRequest", () => APIInterface.RequestFeatureInvocation(new ASTFeature { fnu = "park", address = "100" })));
            Assert.Contains("count=50", Sent("SearchContactsRequest", () => APIInterface.RequestSearchContacts(7, "Ann", "", "LDAP")));
            // Deleting chosen entries leaves numberToDelete out, while deleting all sends -1.
            Assert.DoesNotContain("numberToDelete", Sent("DeleteCallHistoryEntriesRequest", () => APIInterface.RequestDeleteCallLogEntries(new[] { 4, 5 })));
            Assert.Contains("numberToDelete=-1", Sent("DeleteCallHistoryEntriesRequest", () => APIInterface.RequestDeleteAllCallLogEntries()));
            Assert.Contains("displayName=Ann+Example", Sent("VMMSetSettingsRequest", () => APIInterface.RequestVoicemailSettings("Ann Example", "1", "p w", "", "")));

            UserAddress address = new UserAddress { addressString = "a b", label = "home" };
            Assert.Contains("addressString=a+b", Sent("AddUserAddressRequest", () => APIInterface.RequestAddUserAddress(address, true)));
            // Only the sent form is encoded; the caller's object keeps its raw value.
            Assert.Equal("a b", address.addressString);

            // A null network region is left out of the login message.
            Assert.DoesNotContain("networkRegion", Sent("LoginRequest", () => APIInterface.RequestLogin("ann", "pw", false, null)));
            Assert.Contains("URL=http://portal, username=ann+e", Sent("OneXPortalLoginRequest", () => APIInterface.RequestOneXServerLogin("http://portal", "ann e", "pw")));
            Sent("StartupStatusRequest", () => APIInterface.RequestStartupStatus());
            Assert.DoesNotContain("enableRingerDevice", Sent("SetAudioDevicesRequest", () => APIInterface.SetNewAudioDevices("g1", "Speaker", "g2", "Mic")));
            Assert.Contains("transferTargetConnectionId=4", Sent("TransferSessionRequest", () => APIInterface.RequestSessionTransfer(3, 4)));
            Assert.Contains("name=Team+call", Sent("RenameConferenceRequest", () => APIInterface.RequestConferenceRename(2, "Team call")));
            // Dropping a participant by its id sends connectionId -1.
            Assert.Contains("connectionId=-1", Sent("DropParticipantRequest", () => APIInterface.RequestDropParticipant(2, "p1")));
            Assert.Contains("watcherId=w1", Sent("AddACLEntryRequest", () => APIInterface.RequestAddACLEntry(new UserACLEntry { watcherUserId = "w1", accessName = "allow" })));

            PersonPresence person = new PersonPresence { status = "away", note = "back soon" };
            Assert.Contains("note=back+soon", Sent("PublishUserPresenceRequest", () => APIInterface.RequestPublishPresence(person, null, true)));
            // As with the address above, encoding the note for sending leaves the caller's object
            // unchanged.
            Assert.Equal("back soon", person.note);

            Assert.Contains("button=NUM_5", Sent("PressButtonRequest", () => APIInterface.RequestButtonPress(Button.TYPE.NUM_5)));
            // Null event data is left out of the message.
            Assert.DoesNotContain("eventData", Sent("ThrowCustomEventRequest", () => APIInterface.RequestThrowCustomEvent("wave", null)));
            Assert.Contains("group=5", Sent("DhcpDiscoveryRequest", () => APIInterface.RequestDhcpDiscovery(5)));
            Sent("GetSearchDirectoryListRequest", () => APIInterface.RequestSearchDirectoryList());
            Assert.Contains("to=bob, addressType=SIP", Sent("CreateInstantMessageSessionRequest", () => APIInterface.RequestCreateInstantMessageSession("bob", HandleSubtype.TYPE.SIP)));
            Assert.Contains("mediaType=VIDEO", Sent("GetMediaCapabilitiesRequest", () => APIInterface.RequestMediaCapabilities(MediaType.TYPE.VIDEO)));
            Assert.Contains("block=ANONYMOUS", Sent("SetCallBlockSettingsRequest", () => APIInterface.SendCallBlockSettingsRequest(CallBlock.TYPE.ANONYMOUS)));
            Assert.Contains("ringOffPbxExt=true", Sent("SetRingPhonesSettingsRequest", () => APIInterface.SendRingOtherPhonesSettingsRequest(new[] { "5550101" }, true)));
            Assert.Contains("extension=2001", Sent("TelephonySetSettingsRequest", () => APIInterface.SendTelephonySetSettingsRequest("2001", "pw")));
            Assert.Contains("phoneNumber=%2b1+555", Sent("MobileTelephonySetSettingsRequest", () => APIInterface.SendMobileSettings("+1 555", "Maker", "M1", "sms", "1")));
            Assert.Contains("forceLogoff=true, reboot=false", Sent("ShutdownRequest", () => APIInterface.RequestShutdown(true)));
            Assert.Contains("mute=true", Sent("MuteRingerRequest", () => APIInterface.RequestMuteSparkRinging()));
        }

        [Fact]
        public void MessagesWithTheSameIdsAreOneKeyAndOthersAreNot()
        {
            MakeCallRequest call = new MakeCallRequest { number = "5550100" };
            // This request reuses the first request's id but asks for a different number.
            MakeCallRequest again = new MakeCallRequest { number = "5550101", requestId = call.requestId };
            MakeCallRequest next = new MakeCallRequest { number = "5550100" };
            // Two requests built separately get different ids, so they are not equal even with the
            // same number.
            Assert.False(object.Equals(call, next));
            // The set holds two items because call and again share an id and count as one key.
            Assert.Equal(2, new HashSet<object> { call, again, next }.Count);
            ApplyDialingRulesResponse rules = new ApplyDialingRulesResponse { requestId = 1, number = "9" };
            // Responses follow the same rule: the same requestId makes one key even though the
            // numbers differ.
            Assert.Single(new HashSet<object> { rules, new ApplyDialingRulesResponse { requestId = 1, number = "95550100" } });
        }
    }
}
