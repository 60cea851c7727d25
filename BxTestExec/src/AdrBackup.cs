/*
 * Keeps a fixed table of IP addresses that .NET serialization saves and restores as one array
 * under the key m_IpAddress.
 */
using System;
using System.Net;

namespace BxTestExec {
    [Serializable]

    public class AdrBackup : System.Runtime.Serialization.ISerializable {
        private IPAddress[] m_IpAddress;

        public AdrBackup() {
            m_IpAddress = new IPAddress[ 15 ];
        }

        protected AdrBackup( System.Runtime.Serialization.SerializationInfo info,
                             System.Runtime.Serialization.StreamingContext context )
            : this() { 
            // Replaces the 15 empty slots made by this(), so the restored length is whatever was
            // saved.
            m_IpAddress = (IPAddress[])info.GetValue( "m_IpAddress", typeof( IPAddress[] ) );
        }

        /// <summary>
        /// Returns the array itself, so callers fill its slots in place.
        /// </summary>
        public IPAddress[] IpAddress {
            get { return m_IpAddress; }
        }

        public void GetObjectData( System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context ) {
            info.AddValue( "m_IpAddress", m_IpAddress, typeof( IPAddress[] ) );
        }
    }
}
