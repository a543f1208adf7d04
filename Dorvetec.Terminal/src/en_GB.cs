/*
 * Supplies English text for the InternalLocale strings. These cover the connection and update
 * messages on the loading screen, the info-screen prefixes, the error texts, the menu labels and
 * the busy-state names. Each property returns a fixed literal, so changing wording here affects
 * only the English interface.
 */
namespace Dorvetec.Terminal
{
    class en_GB: InternalLocale
	{
        public override string Connect
        {
            get { return "Connect"; }
        }

        public override string Work_Offline
        {
            get { return "Work offline"; }
        }

        public override string Enter_Server
        {
            get { return "Enter server address"; }
        }

        public override string Title
        {
            // Starts with a line break, whereas the Polish title ends with one.
            get { return "\r\nDorvetec Terminal"; }
        }

        public override string InvalidIP
        {
            get { return "Entered value is not valid IP address."; }
        }

        public override string Connecting
        {
            get { return "Connecting to server"; }
        }

        public override string Working_Offline
        {
            get { return "Working in offline mode"; }
        }

        public override string Connected_To
        {
            // Ends with a space because LoadingScreen appends the server address or URL directly.
            get { return "Connected to "; }
        }

        public override string Updating
        {
            get { return "Downloading updates"; }
        }

        public override string Update_Unavailable
        {
            get { return "Updates are not available"; }
        }

        public override string Update_Saving
        {
            get { return "Saving update"; }
        }

        public override string Updated
        {
            get { return "Update downloaded"; }
        }

        public override string Loading_Main
        {
            get { return "Loading main screen"; }
        }

        public override string Missing_Offline
        {
            // Shown by LoadingScreen when the script assembly cannot be loaded while offline;
            // Missing_Online is the message for the same failure when online.
            get { return "Required file script.dll is missing, program will stop now. Connect your device do PC to automatically download newest version of the file."; }
        }

        public override string Missing_Online
        {
            get { return "Required file script.dll is missing, program will stop now."; }
        }

        public override string Invalid_Script
        {
            get { return "File script.dll does not contains valid program description."; }
        }

        public override string Loading_Script
        {
            // Followed by the full name of the main screen type that is about to be loaded.
            get { return "Loading screen: "; }
        }

        public override string Info_Server
        {
            // InfoScreen concatenates each Info_ prefix directly with its value, hence the
            // trailing spaces. Received and Sent are followed by a kilobyte count, and the two
            // ping lines by milliseconds.
            get { return "Server: "; }
        }

        public override string Info_Time
        {
            get { return "Time: "; }
        }

        public override string Info_Dir
        {
            get { return "Directory: "; }
        }

        public override string Info_Received
        {
            get { return "Received: "; }
        }

        public override string Info_Sent
        {
            get { return "Sent: "; }
        }

        public override string Info_LRTT
        {
            get { return "Last ping: "; }
        }

        public override string Info_ARTT
        {
            get { return "Avg. ping: "; }
        }

        public override string Info_Retransmission
        {
            get { return "Retransmissions: "; }
        }

        public override string Info_Battery
        {
            // Followed by the battery percentage and a percent sign. Info_Mains replaces the whole
            // line when the device reports AC power.
            get { return "Battery: "; }
        }

        public override string Info_Mains
        {
            get { return "Running from mains AC"; }
        }

        public override string Info_Memory
        {
            // Followed by the free percentage, then the available and total physical memory in
            // kilobytes.
            get { return "Free memory: "; }
        }

        public override string Info_Cache
        {
            get { return "Cache: "; }
        }

        public override string Error_Title
        {
            // The heading on ErrorScreen, shown above the Error text and the exception details.
            get { return "Dorvetec Terminal"; }
        }

        public override string Error
        {
            // The escaped quotes put the back key's label in quotation marks inside the message.
            get { return "Unexpected error has ocurred. To continue, press \"back\" button. If the problem persists, try restarting the device."; }
        }

        public override string Menu_Close
        {
            get { return "Exit"; }
        }

        public override string Menu_Keyboard
        {
            get { return "Keyboard"; }
        }

        public override string Menu_SIP
        {
            get { return "SIP"; }
        }

        public override string Menu_Info
        {
            get { return "Informations"; }
        }

        public override string State_Idle
        {
            get { return "Ready"; }
        }

        public override string State_Busy
        {
            get { return "Busy"; }
        }

        /// <summary>
        /// The State_Network strings name the sending, receiving and server-search phases, with a
        /// separate text for the TCP search.
        /// </summary>
        public override string State_Network_req
        {
            get { return "Sending"; }
        }

        public override string State_Network_resp
        {
            get { return "Receiving"; }
        }

        public override string State_Network_disc
        {
            get { return "Looking for server"; }
        }

        public override string State_Network_disc_tcp
        {
            get { return "Looking for server (TCP)"; }
        }

    }
}
