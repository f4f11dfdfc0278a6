/*
 * Receives encoder callbacks through _IWMEncoderEvents and relays each of these eleven callback
 * methods to the one public delegate field of the matching type. Each method checks its field for
 * null first, so a callback with no handler assigned is dropped silently, and arguments pass
 * through unchanged. The delegates are plain public fields rather than events, so any code holding
 * the instance can replace or clear them. The constructor starts them all at null. With
 * ClassInterface None, COM clients see only the implemented interface.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IWMEncoderEvents_SinkHelper : _IWMEncoderEvents
    {
        public _IWMEncoderEvents_OnClientDNSNameResolvedEventHandler m_OnClientDNSNameResolvedDelegate;
        public _IWMEncoderEvents_OnAcquireCredentialsEventHandler m_OnAcquireCredentialsDelegate;
        public _IWMEncoderEvents_OnIndexerStateChangeEventHandler m_OnIndexerStateChangeDelegate;
        public _IWMEncoderEvents_OnDeviceControlStateChangeEventHandler m_OnDeviceControlStateChangeDelegate;
        public _IWMEncoderEvents_OnSourceStateChangeEventHandler m_OnSourceStateChangeDelegate;
        public _IWMEncoderEvents_OnClientDisconnectEventHandler m_OnClientDisconnectDelegate;
        public _IWMEncoderEvents_OnClientConnectEventHandler m_OnClientConnectDelegate;
        public _IWMEncoderEvents_OnConfigChangeEventHandler m_OnConfigChangeDelegate;
        public _IWMEncoderEvents_OnArchiveStateChangeEventHandler m_OnArchiveStateChangeDelegate;
        public _IWMEncoderEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _IWMEncoderEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        /// <summary>
        /// Starts at 0, and nothing in this class reads or changes it.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// The constructor is internal, so instances can only be created within this assembly. The
        /// explicit nulls repeat the default field values.
        /// </summary>
        internal _IWMEncoderEvents_SinkHelper()
        {
            this.m_OnClientDNSNameResolvedDelegate = null;
            this.m_OnAcquireCredentialsDelegate = null;
            this.m_OnIndexerStateChangeDelegate = null;
            this.m_OnDeviceControlStateChangeDelegate = null;
            this.m_OnSourceStateChangeDelegate = null;
            this.m_OnClientDisconnectDelegate = null;
            this.m_OnClientConnectDelegate = null;
            this.m_OnConfigChangeDelegate = null;
            this.m_OnArchiveStateChangeDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangeDelegate = null;
        }

        /// <summary>
        /// Both strings reach the handler in the order they were received, and null strings are
        /// passed on without any check.
        /// </summary>
        public void OnClientDNSNameResolved(string A_1, string A_2)
        {
            if (this.m_OnClientDNSNameResolvedDelegate != null)
            {
                this.m_OnClientDNSNameResolvedDelegate(A_1, A_2);
            }
        }

        /// <summary>
        /// The three ref arguments go into the delegate by reference, so values the handler assigns
        /// to them return to the caller. With no handler set, they come back unchanged.
        /// </summary>
        public void OnAcquireCredentials(string A_1, string A_2, ref object A_3, ref object A_4, ref object A_5)
        {
            if (this.m_OnAcquireCredentialsDelegate != null)
            {
                this.m_OnAcquireCredentialsDelegate(A_1, A_2, ref A_3, ref A_4, ref A_5);
            }
        }

        public void OnIndexerStateChange(WMENC_INDEXER_STATE A_1, string A_2)
        {
            if (this.m_OnIndexerStateChangeDelegate != null)
            {
                this.m_OnIndexerStateChangeDelegate(A_1, A_2);
            }
        }

        public void OnDeviceControlStateChange(WMENC_DEVICECONTROL_STATE A_1, string A_2, string A_3)
        {
            if (this.m_OnDeviceControlStateChangeDelegate != null)
            {
                this.m_OnDeviceControlStateChangeDelegate(A_1, A_2, A_3);
            }
        }

        public void OnSourceStateChange(WMENC_SOURCE_STATE A_1, WMENC_SOURCE_TYPE A_2, short A_3, string A_4)
        {
            if (this.m_OnSourceStateChangeDelegate != null)
            {
                this.m_OnSourceStateChangeDelegate(A_1, A_2, A_3, A_4);
            }
        }

        public void OnClientDisconnect(WMENC_BROADCAST_PROTOCOL A_1, string A_2)
        {
            if (this.m_OnClientDisconnectDelegate != null)
            {
                this.m_OnClientDisconnectDelegate(A_1, A_2);
            }
        }

        public void OnClientConnect(WMENC_BROADCAST_PROTOCOL A_1, string A_2)
        {
            if (this.m_OnClientConnectDelegate != null)
            {
                this.m_OnClientConnectDelegate(A_1, A_2);
            }
        }

        public void OnConfigChange(int A_1, string A_2)
        {
            if (this.m_OnConfigChangeDelegate != null)
            {
                this.m_OnConfigChangeDelegate(A_1, A_2);
            }
        }

        public void OnArchiveStateChange(WMENC_ARCHIVE_TYPE A_1, WMENC_ARCHIVE_STATE A_2)
        {
            if (this.m_OnArchiveStateChangeDelegate != null)
            {
                this.m_OnArchiveStateChangeDelegate(A_1, A_2);
            }
        }

        /// <summary>
        /// The int is forwarded as is. With no handler, the callback is ignored and nothing is
        /// raised or recorded.
        /// </summary>
        public void OnError(int A_1)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(A_1);
            }
        }

        /// <summary>
        /// This takes WMENC_ENCODER_STATE, a different type from the basic-edit sink's state enum,
        /// so the two OnStateChange delegates cannot be swapped for each other.
        /// </summary>
        public void OnStateChange(WMENC_ENCODER_STATE A_1)
        {
            if (this.m_OnStateChangeDelegate != null)
            {
                this.m_OnStateChangeDelegate(A_1);
            }
        }
    }
}
