namespace Dorvetec.Terminal {
    internal abstract class InternalLocale {
        /// <summary>
        /// The locale is fixed when the type is first used and no setter is shown, so every string
        /// comes from the pl_PL implementation.
        /// </summary>
        private static InternalLocale current = (InternalLocale)new pl_PL();

        public static InternalLocale Current {
            get {
                return current;
            }
        }

        public abstract string Connect {
            get;
        }

        public abstract string Work_Offline {
            get;
        }

        public abstract string Enter_Server {
            get;
        }

        public abstract string Title {
            get;
        }

        public abstract string InvalidIP {
            get;
        }

        public abstract string Connecting {
            get;
        }

        public abstract string Working_Offline {
            get;
        }

        public abstract string Connected_To {
            get;
        }

        public abstract string Updating {
            get;
        }

        public abstract string Update_Unavailable {
            get;
        }

        public abstract string Update_Saving {
            get;
        }

        public abstract string Updated {
            get;
        }

        public abstract string Loading_Main {
            get;
        }

        public abstract string Missing_Offline {
            get;
        }

        public abstract string Missing_Online {
            get;
        }

        public abstract string Invalid_Script {
            get;
        }

        public abstract string Loading_Script {
            get;
        }

        public abstract string Info_Server {
            get;
        }

        public abstract string Info_Time {
            get;
        }

        public abstract string Info_Dir {
            get;
        }

        public abstract string Info_Received {
            get;
        }

        public abstract string Info_Sent {
            get;
        }

        public abstract string Info_LRTT {
            get;
        }

        public abstract string Info_ARTT {
            get;
        }

        public abstract string Info_Retransmission {
            get;
        }

        public abstract string Info_Battery {
            get;
        }

        public abstract string Info_Mains {
            get;
        }

        public abstract string Info_Memory {
            get;
        }

        public abstract string Info_Cache {
            get;
        }

        public abstract string Error_Title {
            get;
        }

        public abstract string Error {
            get;
        }

        public abstract string Menu_Close {
            get;
        }

        public abstract string Menu_Keyboard {
            get;
        }

        public abstract string Menu_SIP {
            get;
        }

        public abstract string Menu_Info {
            get;
        }

        public abstract string State_Idle {
            get;
        }

        public abstract string State_Busy {
            get;
        }

        public abstract string State_Network_req {
            get;
        }

        public abstract string State_Network_resp {
            get;
        }

        public abstract string State_Network_disc {
            get;
        }

        public abstract string State_Network_disc_tcp {
            get;
        }

        protected InternalLocale() {
        }
    }
}
