namespace Zebra.NGE.API
{
   /// <summary>
   /// Class used for getting application-specific details on error events
   /// </summary>
    public class DebugInfoEventData
    {
        string m_debugInfo;
        /// <summary>
        /// Instances are created only inside this library, which fills the text through
        /// setDebugInfo.
        /// </summary>
        internal DebugInfoEventData() { }

        internal void setDebugInfo(string debugInfo)
        { m_debugInfo = debugInfo; }

        /// <summary>
        /// Returns a text string
        /// </summary>
        public string DebugInfo
        {
            // Stays null until setDebugInfo has been called.
            get { return m_debugInfo; }
        }
    }
}
