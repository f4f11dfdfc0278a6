/*
 * Receives basic-edit callbacks through _IWMEncBasicEditEvents and passes each one on to the
 * public delegate field of the matching type. When that field is null, the callback does nothing.
 * With ClassInterface None, COM clients see only the implemented interface.
 */
namespace WMEncoderLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IWMEncBasicEditEvents_SinkHelper : _IWMEncBasicEditEvents
    {
        public _IWMEncBasicEditEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _IWMEncBasicEditEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        /// <summary>
        /// Starts at 0, and no code in this class reads or changes it.
        /// </summary>
        public int m_dwCookie = 0;

        internal _IWMEncBasicEditEvents_SinkHelper()
        {
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangeDelegate = null;
        }

        public void OnError(int A_1)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(A_1);
            }
        }

        public void OnStateChange(WMENC_BASICEDIT_STATE A_1)
        {
            if (this.m_OnStateChangeDelegate != null)
            {
                this.m_OnStateChangeDelegate(A_1);
            }
        }
    }
}
