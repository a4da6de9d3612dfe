using System;

namespace rfid.api
{
  /// <summary> 
  /// Actions class encapsulates various actions available within the RFID API
  /// </summary> 
  public partial class Actions {
    /// <exclude />
    internal Actions() {
      // The sub-objects are created once here; the public fields can still be reassigned by
      // callers later.
      Inventory = new Inventory();
      RFSurvey = new RFSurvey();
      TagAccess = new TagAccess();
      TagLocationing = new TagLocationing();
      PreFilters = new PreFilters (false);
      BrandIdChk = new BrandIDCheck ();
      // Both buffer pointers stay at IntPtr.Zero until the matching Init*Storage call stores a
      // buffer from a reader event.
      m_pTagDataStruct = System.IntPtr.Zero;
      m_pRFSurveyDataStruct = System.IntPtr.Zero;
    }

    /// <exclude />
    ~Actions() {
      this.Dispose ();
    }

    public Inventory Inventory;

    public RFSurvey RFSurvey;

    public TagAccess TagAccess;

    public PreFilters PreFilters;

    public TagLocationing TagLocationing;

    public BrandIDCheck BrandIdChk;

    /// <exclude />
    //Common handle to reader object recieved as a parameter in rfid_create reader function
    internal IntPtr m_hReaderHandle;
    /// <exclude />
    internal IntPtr m_pTagDataStruct;
    /// <exclude />
    internal IntPtr m_pRFSurveyDataStruct;
    /// <exclude />
    internal bool m_IsUTCClockSupported;
    /// <exclude />
    internal RfidApi4Abstract m_rfidApi4Abstract;

    /// <exclude />
    internal void Init() {
    }

    /// <exclude />
    //Function used to initialize tag storage buffer which is recieved when reader's Tag Found Event is fired
    internal void InitTagStorage(ref IntPtr pTagDataStruct) {
      // Only the pointer value is kept; the memory it points to is not copied here.
      m_pTagDataStruct = pTagDataStruct; //Tag List
    }

    /// <exclude />
    //Function used to initialize rf survey buffer which is recieved when reader's RF Survey Found Event is fired
    internal void InitRFSurveyStorage(ref IntPtr pRFSurveyDataStruct) {
      m_pRFSurveyDataStruct = pRFSurveyDataStruct;
    }

    /// <summary> 
    /// Returns the unique tags read since the last call to PurgeTags().	 
    /// </summary> 
    public TagData [] GetReadTags(int numberOfTags) {
      // Needs m_rfidApi4Abstract to be set, otherwise this throws NullReferenceException; the same
      // applies to the other fetch methods and PurgeTags.
      return m_rfidApi4Abstract.GetReadTags(m_hReaderHandle, numberOfTags, m_IsUTCClockSupported);
    }
	  
    /// <summary> 
    /// Returns the RFSurvey readings collected by the reader.	 
    /// </summary> 
    public RFSurveyData[] GetRFSurveyData(int dataCount) {
      return m_rfidApi4Abstract.GetRFSurveyData(m_hReaderHandle, dataCount, m_IsUTCClockSupported);
    }

    /// <summary> 
    /// Returns a RFSurvey Reading when RF-Survey is running.	 
    /// </summary> 
    public RFSurveyData GetRFSurvey() {
      return m_rfidApi4Abstract.GetRFSurvey(m_hReaderHandle, m_IsUTCClockSupported);
    }

    /// <summary> 
    /// Clears the tags stored by the reader.	 
    /// </summary>      
    public bool PurgeTags() {
      RFIDResults retValue = RFIDResults.RFID_API_UNKNOWN_ERROR;
      bool sRetValue = false;

      retValue = m_rfidApi4Abstract.PurgeTags(m_hReaderHandle, IntPtr.Zero);
      // Every result other than RFID_API_SUCCESS becomes false, so callers never see which
      // RFIDResults code occurred.
      if (retValue == RFIDResults.RFID_API_SUCCESS) {
        sRetValue =  true;
      } else {
        sRetValue = false;
      }
      return sRetValue;
    }   
  }
}
