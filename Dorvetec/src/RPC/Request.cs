/*
 * Holds the state of one RPC exchange (client endpoint, numeric id, raw request bytes and response
 * bytes) and leaves delivering the response to subclasses through SendResponse.
 */
using System.Net;
using System.Net.Sockets;

namespace Dorvetec.RPC
{
    internal abstract class Request
    {
        private IPEndPoint client;

        private long id;
        /// <summary>
        /// The byte-array properties store and return the same array references, so changes made
        /// through a caller's array show up here.
        /// </summary>
        private byte[] request;
        private byte[] response;

        public IPEndPoint Client
        {
            get
            {
                return this.client;
            }
            set
            {
                this.client = value;
            }
        }

        public long Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public byte[] RequestData
        {
            get
            {
                return this.request;
            }
            set
            {
                this.request = value;
            }
        }

        public byte[] ResponseData
        {
            get
            {
                return this.response;
            }
            set
            {
                this.response = value;
            }
        }

        /// <summary>
        /// Each concrete subclass supplies this; nothing in this class checks that ResponseData is
        /// set first.
        /// </summary>
        internal abstract void SendResponse();
    }
}
