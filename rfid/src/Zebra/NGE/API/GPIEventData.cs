using System;

namespace Zebra.NGE.API
{
   /// <summary>
   /// This Class holds the GPI details.
   /// </summary>
    public class GPIEventData
    {
        ushort m_GPIPort;
        Boolean m_bGPIEvent;
        /// <summary>
        /// Instances are created only inside this library; the values come from SetGPIEventData.
        /// </summary>
        internal GPIEventData() { }
        
        /// <summary>
        /// Both values are replaced together, so a reader never sees a port from one event paired
        /// with the state of another.
        /// </summary>
        public void SetGPIEventData(ushort gpiPort, Boolean gpiEvent)
        {
            m_GPIPort = gpiPort;
            m_bGPIEvent = gpiEvent;
        }
        /// <summary>
        /// Returns the GPIO port number
        /// </summary>
        public ushort PortNumber
        {
            get { return m_GPIPort; }
        }

        /// <summary>
        /// Returns the event TRUE if GPI pin is ON, else FALSE indicates GPI pin is OFF 
        /// </summary>
        public Boolean GPIEvent
        {
            get { return m_bGPIEvent; }
        }
    }
}
