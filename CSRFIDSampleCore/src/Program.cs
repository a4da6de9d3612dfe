/*
 * Runs an interactive console program that drives an RFID reader over a serial port through the
 * rfid.api library. Main takes the COM port and baud rate from the command line or from prompts,
 * connects, and then hands control to nested text menus for capability, configuration, inventory,
 * tag access, region and firmware operations. The connection and the current reader type,
 * prefilter, tag ID and access filter live in instance fields: one menu action sets them and later
 * actions read them. Region and firmware actions each open their own management session through
 * LoginToReader and log out afterwards. Reader status events flip two AutoResetEvents, and the
 * access-filter operations wait on one of them.
 */
using System;
using System.Threading;
using System.Linq;

namespace CS_RFIDSampleCore
{
    /// <summary>
    /// Keeps all program state in fields shared by its methods. Main creates the single instance
    /// and fills the connection settings directly before connecting.
    /// </summary>
    class CS_RFIDSample
    {
        /// <summary>
        /// Host name for the network connection and for management logins. Main sets it to
        /// "localhost" only when started without arguments, and LoginToReader overwrites it with
        /// the COM port when the reader type is serial.
        /// </summary>
        string hostName;
        /// <summary>
        /// Port used by the network overload of ConnectToReader. Main sets it to 0 only on the
        /// no-argument path.
        /// </summary>
        uint readerPort;
        /// <summary>
        /// Baud rate chosen in Main. It goes to the serial connection and into the serial
        /// LoginInfo.
        /// </summary>
        rfid.api.SUPPORTED_BAUDRATE baudrate;
        /// <summary>
        /// COM port chosen in Main. It goes to the serial connection and into the serial LoginInfo,
        /// and LoginToReader also copies it into hostName.
        /// </summary>
        string comport;
        /// <summary>
        /// Reader type recorded by whichever ConnectToReader overload ran. LoginToReader picks its
        /// login settings from this value.
        /// </summary>
        internal rfid.api.READER_TYPE m_ReaderType;
        rfid.api.RFIDReader rfidReader;
        /// <summary>
        /// The last prefilter built by AddPreFilter. RemovePrefilter deletes this same object from
        /// the reader.
        /// </summary>
        rfid.api.PreFilters.PreFilter filter;
        /// <summary>
        /// Tag ID typed in AccessOperationWithEPCID. The four EPC-ID read, write, lock and kill
        /// methods all address this tag.
        /// </summary>
        string tagID;
        /// <summary>
        /// Filter built by AddAccessFilter and handed to every access-filter read, write, lock and
        /// kill call.
        /// </summary>
        rfid.api.AccessFilter AccessFilter;
        /// <summary>
        /// AccessComplete is reset by ACCESS_START_EVENT and set by ACCESS_STOP_EVENT in
        /// Events_StatusNotify, and the access-filter operations wait on it. InventoryComplete gets
        /// the same treatment from the inventory start and stop events.
        /// </summary>
        AutoResetEvent AccessComplete, InventoryComplete;
        /// <summary>
        /// Management session used for region and firmware work. LoginToReader replaces it with a
        /// new instance on every call, and the caller must log it out.
        /// </summary>
        rfid.api.ReaderManagement rm = null;
        #region Constructor
        /// <summary>
        /// Does nothing. Main assigns hostName, readerPort, comport and baudrate itself before it
        /// calls ConnectToReader.
        /// </summary>
        public CS_RFIDSample()
        {            
        }
        #endregion
        #region ConnecttoReader
        /// <summary>
        ///This method explains how to connect to a RFID reader based on
        /// Network connections.
        /// </summary>
        public void ConnectToReader()
        {
            // readerPort goes in as the port and 5084 as the connection timeout in milliseconds.
            rfidReader = new rfid.api.RFIDReader(hostName, readerPort, 5084);
            // A connection failure is only printed. rfidReader keeps the unconnected object and
            // the caller carries on, so later actions report their own exceptions.
            try
            {                
                // Network connections are recorded as mobile readers. LoginToReader therefore uses
                // forced login for them and sets the reader clock after logging in.
                m_ReaderType = rfid.api.READER_TYPE.MOBILE_READER;
                // Connect may throw. In that case the lines below never run, so AccessComplete
                // stays unassigned and no status handler is attached.
                rfidReader.Connect();
                // The access wait handle is created only once Connect has succeeded. The
                // access-filter operations call Reset and WaitOne on it, and Events_StatusNotify
                // calls Set on it.
                AccessComplete = new AutoResetEvent(false);
                // Turns on every status notification that Events_StatusNotify handles, so start,
                // stop, antenna, buffer, GPI, disconnect and exception events all reach it.
                rfidReader.Events.NotifyInventoryStartEvent = true;
                rfidReader.Events.NotifyAccessStartEvent = true;
                rfidReader.Events.NotifyAccessStopEvent = true;
                rfidReader.Events.NotifyInventoryStopEvent = true;
                rfidReader.Events.NotifyAntennaEvent = true;
                rfidReader.Events.NotifyBufferFullWarningEvent = true;
                rfidReader.Events.NotifyBufferFullEvent = true;
                rfidReader.Events.NotifyGPIEvent = true;
                rfidReader.Events.NotifyReaderDisconnectEvent = true;
                rfidReader.Events.NotifyReaderExceptionEvent =  true;                
                // With tag data left off the read event, read notifications carry no tags.
                // Handlers fetch the tags from the queue with GetReadTags instead.
                rfidReader.Events.AttachTagDataWithReadEvent = false;
                // Events_StatusNotify receives every status event. It drives the two wait handles
                // and drains the tag queue when the buffer fills.
                rfidReader.Events.StatusNotify += new rfid.api.Events.StatusNotifyHandler(Events_StatusNotify);
            }
            catch (rfid.api.OperationFailureException e)
            {
                // OperationFailureException carries the library's status text and the reader's own
                // message, which are printed back to back.
                Console.WriteLine("Operation Failed " + e.StatusDescription + e.VendorMessage);
            }
            catch (Exception e)
            {
                Console.WriteLine("Failed to connect: " + e.Message);
            }
        }

        /// <summary>
        ///Overloaded method to connect to a portal based on SerialPort connections.
        /// </summary>
        public void ConnectToReader(string comport, rfid.api.SUPPORTED_BAUDRATE baudrate)
        {            
            // Serial overload, the one Main calls. It repeats the network setup but records
            // SERIAL_READER, so LoginToReader later adds the COM port and baud rate to its login
            // info.
            rfidReader = new rfid.api.RFIDReader(comport, baudrate);
            try
            {                
                // The type is set before Connect, so it is recorded even when the connection then
                // fails. Every later LoginToReader branches on it.
                m_ReaderType = rfid.api.READER_TYPE.SERIAL_READER;
                rfidReader.Connect();
                AccessComplete = new AutoResetEvent(false);
                rfidReader.Events.NotifyInventoryStartEvent = true;
                rfidReader.Events.NotifyAccessStartEvent = true;
                rfidReader.Events.NotifyAccessStopEvent = true;
                rfidReader.Events.NotifyInventoryStopEvent = true;
                rfidReader.Events.NotifyAntennaEvent = true;
                rfidReader.Events.NotifyBufferFullWarningEvent = true;
                rfidReader.Events.NotifyBufferFullEvent = true;
                rfidReader.Events.NotifyGPIEvent = true;
                rfidReader.Events.NotifyReaderDisconnectEvent = true;
                rfidReader.Events.NotifyReaderExceptionEvent = true;                
                rfidReader.Events.AttachTagDataWithReadEvent = false;
                rfidReader.Events.StatusNotify += new rfid.api.Events.StatusNotifyHandler(Events_StatusNotify);               
            }
            catch (rfid.api.OperationFailureException e)
            {
                Console.WriteLine("Operation Failed " + e.StatusDescription + e.VendorMessage);
            }
            catch (Exception e)
            {
                // General failures such as a bad port name end up here. Only the message is
                // printed and Main still starts the menu.
                Console.WriteLine("Failed to connect : " + e.Message);
            }
        }
        #endregion
        #region Command Menu
        /// <summary>
        /// Main menu loop. It reads a number, runs the matching sub menu and repeats until 7 is
        /// chosen. Any exception from parsing or from a sub menu, including the ones sub menus let
        /// escape, is printed by the catch below, and the menu is shown again.
        /// </summary>
        void Createmenu()
        {
            int input = 0;          
            Boolean showMenu = true;
            
            while (showMenu)
            {
                Console.WriteLine("..................................................");
                Console.WriteLine("Welcome to RFID API4 .NET Standard Sample Application");
                Console.WriteLine("..................................................\n\n");
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. Capability");
                Console.WriteLine("2. Configuration");  
                Console.WriteLine("3. Inventory");               
                Console.WriteLine("4. Access");               
                Console.WriteLine("5. Region Configuration");                
                Console.WriteLine("6. Firmware Update");                              
                Console.WriteLine("7. Exit");
                try
                {
                    // Non-numeric text makes Convert.ToInt32 throw FormatException, which the
                    // catch prints. Numbers outside 1 to 7 match no case and simply redisplay the
                    // menu.
                    input = Convert.ToInt32(Console.ReadLine());
                    switch (input)
                    {
                        case 1:
                            DisplayCapability();
                            break;
                        case 2:
                            ConfigurationMenu();
                            break;
                        case 3:
                            InventoryMenu();
                            break;
                        case 4:
                            AccessMenu();
                            break;
                        case 5:
                            RegionConfiguration();
                            break;
                        case 6:
                            FirmwareUpdate();
                            break;                        
                        case 7:
                            // showMenu is cleared before Disconnect runs, so the loop ends even if
                            // Disconnect throws and the catch prints the error.
                            showMenu = false;
                            rfidReader.Disconnect();
                            break;                       
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        #endregion
        #region RegionConfiguration
        /// <summary>
        /// Region sub menu. Options 1 to 4 each open a management session with LoginToReader and
        /// close it with Logout. Options 5 to 7 call helpers that do the same, and any other number
        /// returns to the main menu.
        /// </summary>
        void RegionConfiguration()
        {
            Int16 regionMenuInput = 0;
            Boolean showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("-----------------------------------------------");
                Console.WriteLine("----Region Configuration Sub Menu----");
                Console.WriteLine("1. Get Supported Regions");
                Console.WriteLine("2. Get Region Standards");
                Console.WriteLine("3. Get Active Region");
                Console.WriteLine("4. Get Active Region Standard");
                Console.WriteLine("5. Activate Region");
                Console.WriteLine("6. Set Region Frequency");
                Console.WriteLine("7. Get Channels Status");
                Console.WriteLine("8. Back to Main Menu");                
                // This parse is outside any try. A non-numeric entry throws out of this method
                // into Createmenu's catch, which prints the message and shows the main menu
                // instead of this one.
                regionMenuInput = Convert.ToInt16(Console.ReadLine());
                switch (regionMenuInput)
                {
                    case 1:
                        // Nothing is listed when login fails. LoginToReader has already printed
                        // the failure and no Logout is needed.
                        if (LoginToReader())
                        {
                            // Index is incremented before printing, so the regions are numbered
                            // from 1. An empty list prints a total of 0 and no lines.
                            string[] regionArray = rm.ReaderRegion.GetSupportedRegionList();
                            Console.WriteLine("         Total number of Regions: " + regionArray.Length.ToString());
                            int index = 0;
                            foreach (string region in regionArray)
                            {
                                Console.WriteLine("         Region " + (++index).ToString() + " " + region);
                            }
                            rm.Logout();
                        }
                        break;
                    case 2:
                        if (LoginToReader())
                        {
                            Console.WriteLine("Enter Region Name");
                            // The region name is passed on exactly as typed, with no case folding
                            // or trimming.
                            string reg = Console.ReadLine();                            
                            // Each communication standard of the region is printed. Its channels
                            // are printed only when hopping is configurable for that standard.
                            foreach (rfid.api.ReaderRegion.CommunicationStandardInfo regItem in rm.ReaderRegion.GetRegionStandardList(reg))
                            {
                                Console.WriteLine("----------------------------------------------------------------");
                                Console.WriteLine("         Standard name: " + regItem.StandardName);
                                Console.WriteLine("         Is Hopping Configurable:  " + regItem.IsHoppingConfigurable.ToString());
                                if (regItem.IsHoppingConfigurable)
                                {
                                    // ChannelIndexList and ChannelFrequencyValueList are parallel
                                    // arrays read with the same i. The loop bound is taken from
                                    // the index list.
                                    int noChannels = regItem.ChannelIndexList.Length;
                                    Console.WriteLine("         Number of channels:  " + noChannels.ToString());
                                    for (int i = 0; i < noChannels; i++)
                                    {
                                        Console.WriteLine("         Channel index " + regItem.ChannelIndexList[i].ToString() + " value " + regItem.ChannelFrequencyValueList[i].ToString());
                                    }
                                }
                            }
                            rm.Logout();
                        }
                        break;
                    case 3:
                        if (LoginToReader())
                        {
                            // Any exception from GetActiveRegion is reported as an unconfigured
                            // region. A null result prints nothing, and Logout runs afterwards in
                            // both cases.
                            try
                            {
                                rfid.api.ReaderRegion.ActiveRegionInfo active = rm.ReaderRegion.GetActiveRegion();
                                if (active != null)
                                {
                                    Console.WriteLine("         Region Name: " + active.RegionName);
                                    Console.WriteLine("         Region Standard Name: " + active.StandardName);
                                    Console.WriteLine("         Active Channel index(s):");
                                    foreach (int item in active.ChannelIndexList)
                                    {
                                        Console.WriteLine("         " + item.ToString());
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("         Region not configured!");
                            }
                            rm.Logout();
                        }
                        break;
                    case 4:
                        if (LoginToReader())
                        {
                            try
                            {

                                // Works like case 3 but asks for the active standard. It prints
                                // that standard's frequency values instead of channel indexes.
                                rfid.api.ReaderRegion.CommunicationStandardInfo comm = rm.ReaderRegion.GetActiveRegionStandardInfo();
                                if (comm != null)
                                {
                                    Console.WriteLine("         Region Name: " + comm.RegionName);
                                    Console.WriteLine("         Region Standard Name: " + comm.StandardName);
                                    Console.WriteLine("         Active Frequencies:");
                                    foreach (int item in comm.ChannelFrequencyValueList)
                                    {
                                        Console.WriteLine("         " + item.ToString());
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("         Region not configured!");
                            }
                            rm.Logout();
                        }
                        break;
                    case 5:
                        SetAvtiveRegion();
                        break;
                    case 6:
                        SetFrequency();
                        break;
                    case 7:
                        ChannelsStatus();
                        break;
                    default:
                        showMenu = false;
                        break;
                }
            }           
        }

        /// <summary>
        /// Prints each status string from GetChannelsStatus inside its own session. Any exception
        /// prints a message and logs out.
        /// </summary>
        void ChannelsStatus()
        {
            try
            {
                if (LoginToReader())
                {
                    Console.WriteLine("         All Channels Status");
                    foreach (string Channelstatus in rm.ReaderRegion.GetChannelsStatus())
                    {
                        Console.WriteLine("         " + Channelstatus);
                    }
                    rm.Logout();
                }
            }
            catch
            {
                Console.WriteLine("Failed to set region!");
                rm.Logout();
            }
        }

        /// <summary>
        /// Activates a region and communication standard typed by the user. The standard name is
        /// checked against the region's list before SetActiveRegion is called.
        /// </summary>
        void SetAvtiveRegion()
        {            
            try
            {
                if (LoginToReader())
                {                    
                    Console.WriteLine("Enter Region Name:");
                    string regName = Console.ReadLine();                   
                    // The region's standards are fetched before the standard name is asked for, so
                    // the check below can use them.
                    rfid.api.ReaderRegion.CommunicationStandardInfo[] commStdInfoList = rm.ReaderRegion.GetRegionStandardList(regName);                   
                    Console.WriteLine("Enter Communication Standard Name:");
                    string commStd = Console.ReadLine();
                    // Both sides are lowered before comparing, so "fcc" matches a listed "FCC".
                    // SetActiveRegion then receives the text as the user typed it, not the listed
                    // spelling.
                    var result = commStdInfoList.FirstOrDefault(e => e.StandardName.ToLower() == commStd.ToLower());                    
                    if (result != null)
                    {
                        rm.ReaderRegion.SetActiveRegion(regName, commStd);
                        Console.WriteLine("         Region activated successfully.Setting Channel(s).");
                    }                    
                    else
                    {
                        Console.WriteLine("         invalid Communication Standard Name!");
                        rm.Logout();
                    }
                    rm.Logout();
                }
            }
            catch
            {
                // Any exception from the calls above ends here with a generic message and a
                // logout.
                Console.WriteLine("         Failed to set region!");
                rm.Logout();
            }
        }

        /// <summary>
        /// Sets the active region and, for standards with configurable hopping, the channel
        /// selection. It lists the region's standards with their channels, takes a standard name,
        /// and then asks either for comma-separated channel positions or for a plain confirmation.
        /// </summary>
        void SetFrequency()
        {
            try
            {
                if (LoginToReader())
                {
                    Console.WriteLine("Enter Region Name: ");
                    string regName = Console.ReadLine();                   
                    rfid.api.ReaderRegion.CommunicationStandardInfo[] commStdInfoList = rm.ReaderRegion.GetRegionStandardList(regName);
                    foreach (rfid.api.ReaderRegion.CommunicationStandardInfo commItemList in commStdInfoList)
                    {
                        Console.WriteLine("---------------------------------------------------------------------");
                        Console.WriteLine("         Standard name: " + commItemList.StandardName);
                        Console.WriteLine("         Is Hopping Configurable: " + commItemList.IsHoppingConfigurable.ToString());
                        if (commItemList.IsHoppingConfigurable)
                        {
                            int noChannels = commItemList.ChannelIndexList.Length;
                            Console.WriteLine("         Number of channels:  " + noChannels.ToString());
                            for (int i = 0; i < noChannels; i++)
                            {
                                Console.WriteLine("         Channel index " + commItemList.ChannelIndexList[i].ToString() + " value " + commItemList.ChannelFrequencyValueList[i].ToString());
                            }
                        }
                    }
                    Console.WriteLine("Enter Communication Standard Name:");
                    string commStd = Console.ReadLine();                   
                    // This is the same case-insensitive lookup as in SetAvtiveRegion. A null
                    // result means the typed name matched no listed standard.
                    var result=commStdInfoList.FirstOrDefault(e => e.StandardName.ToLower() == commStd.ToLower());
                    if (result != null)
                    {
                        if (result.IsHoppingConfigurable)
                        {
                            Console.WriteLine("Index      Channel");
                            for (int i = 0; i < result.ChannelFrequencyValueList.Length; i++)
                            {
                                // Positions are shown counting from 1 (i + 1). The numbers the
                                // user types below are passed to SetFrequencySetting as entered.
                                Console.WriteLine((i + 1).ToString() + "          " + result.ChannelFrequencyValueList[i].ToString());
                            }
                            Console.WriteLine("Please select Channel index(s) to set (use , to input more then one index)");
                            Console.WriteLine("For example: 1,2,3");
                            
                            // Splitting "1,2,3" gives three strings, so index gets three slots. An
                            // empty line still gives one empty string, and that string fails
                            // conversion below.
                            string[] input = Console.ReadLine().Split(",");
                            int[] index = new int[input.Length];
                            if (input.Length != 0)
                            {
                                int i = 0;
                                foreach (string j in input)
                                {
                                    // The first entry prints the heading and its value, and each
                                    // later one is appended after a comma. The selection is echoed
                                    // on one line while it is parsed.
                                    if (i == 0)
                                    {
                                        Console.WriteLine("Selected Channel index(s)");
                                        Console.Write(j);
                                    }
                                    else
                                    {
                                        Console.Write("," + j);
                                    }
                                    try
                                    {
                                        // Entries are converted one by one. A bad entry such as
                                        // the "x" in "1,x" prints "Invalid input!", logs out and
                                        // returns before anything changes on the reader.
                                        index[i++] = Convert.ToInt32(j);
                                    }
                                    catch
                                    {
                                        Console.WriteLine("\nInvalid input!");
                                        rm.Logout();
                                        return;
                                    }
                                }
                                Console.WriteLine("\nDo you want to set selected Channel(s)? (y/n)");
                                string updat = Console.ReadLine();
                                // Only "y" or "yes", ignoring case and surrounding spaces, applies
                                // the change. Any other answer skips it and goes on to Logout.
                                if (updat.ToLower().Trim() == "y" || updat.ToLower().Trim() == "yes")
                                {
                                    // The region and standard are activated first, and the channel
                                    // setting is then applied to that active region.
                                    rm.ReaderRegion.SetActiveRegion(regName, commStd);
                                    Console.WriteLine("Region activated successfully.Setting Channel(s).");
                                    // Hopping is requested only when more than one channel was
                                    // chosen. "1,2,3" gives true with three indexes, while "2"
                                    // alone gives false with one.
                                    Boolean hopping = ((index.Length > 1) ? true : false);
                                    rm.ReaderRegion.SetFrequencySetting(hopping, index);
                                    Console.WriteLine("Region Channel(s) Setting completed successfully.");
                                }
                            }
                            else
                            {
                                Console.WriteLine("Invalid input!");
                                rm.Logout();
                                return;
                            }
                        }

                        else
                        {
                            // Standards without configurable hopping only get the region
                            // activated, after the same y/yes confirmation.
                            Console.WriteLine("Do you want to set this Region? (y/n)");
                            string updat = Console.ReadLine();
                            if (updat.ToLower().Trim() == "y" || updat.ToLower().Trim() == "yes")
                            {
                                rm.ReaderRegion.SetActiveRegion(regName, commStd);
                                Console.WriteLine("Region activated successfully.Setting Channel(s).");                                
                            }                            
                        }
                    }
                    else
                    {
                        Console.WriteLine("Invalid communication Standard name!");
                    }
                    rm.Logout();
                }
                else
                {
                    // LoginToReader returned false, so no session was opened. This prints an extra
                    // message and returns without calling Logout.
                    Console.WriteLine("Failed to execute RegionConfiguration!");
                    return;
                }

                rm.Logout();
            }
            catch
            {
                Console.WriteLine("Failed to set region!");
                rm.Logout();
            }
        }
        #endregion
        #region FirmwareUpdate
        /// <summary>
        /// Asks for a firmware file, logs in, starts the update and then polls its progress.
        /// Polling stops when the update reports 100 percent or an error stops it. The session is
        /// logged out once the update is done or has failed.
        /// </summary>
        void FirmwareUpdate()
        {
            Console.WriteLine("Enter firmware file:");
            // The path is read before logging in, so it is asked for even when the login then
            // fails.
            string firmWareFile = Console.ReadLine();     
            if (!LoginToReader())
            {
                Console.WriteLine("Failed to execute FixedReader_SoftwareUpdate");
                return;
            }
            try
            {
                // Only the file name is filled in. The other two SoftwareUpdateInfo arguments are
                // null.
                rfid.api.SoftwareUpdateInfo updateinfo = new rfid.api.SoftwareUpdateInfo(firmWareFile, null, null);                
                // Update starts the process, and the loop below reads UpdateStatus to follow it.
                rm.SoftwareUpdate.Update(updateinfo);
                UInt32 per = 0;
                // Polls every 500 ms until the reported Percentage reaches 100. A failed poll is
                // printed; the loop ends early when the update reports
                // OPERATION_WAS_ALREADY_CANCELLED or the poll fails with any other error.
                while (per < 100)
                {
                    try
                    {
                        rfid.api.UpdateStatus status = rm.SoftwareUpdate.UpdateStatus;
                        // per takes the reported percentage on each pass, and the while test ends
                        // polling once it reaches 100. The 500 ms sleep sets the polling rate.
                        per = status.Percentage;                        
                        Console.WriteLine("Update: " + status.UpdateInfo + " : " + status.Percentage.ToString());
                        Thread.Sleep(500);

                    }
                    catch (System.InvalidOperationException exception)
                    {
                        Console.WriteLine("UpdateStatus failed " + exception.ToString());
                        break;
                    }
                    catch (rfid.api.InvalidUsageException exception)
                    {
                        Console.WriteLine("UpdateStatus failed " + exception.ToString());
                        break;
                    }
                    catch (rfid.api.OperationFailureException exception)
                    {
                        Console.WriteLine("UpdateStatus failed " + exception.ToString());
                        // Other operation failures are printed and polling goes on with the next
                        // pass.
                        if (exception.Result == rfid.api.RFIDResults.OPERATION_WAS_ALREADY_CANCELLED) { break;  }
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine("UpdateStatus failed " + exception.ToString());
                        Console.WriteLine("UpdateStatus");
                        break;
                    }
                }
            }
            catch (System.InvalidOperationException exception)
            {
                Console.WriteLine("Update failed " + exception.ToString());
            }
            catch (rfid.api.InvalidUsageException exception)
            {
                Console.WriteLine("Update failed " + exception.ToString());
            }
            catch (Exception exception)
            {
                Console.WriteLine("Update failed " + exception.ToString());
            }
            // This runs after a finished update and after any failure caught above. It closes the
            // session opened at the top.
            rm.Logout();
        }
        #endregion
        #region LoginToReader
        /// <summary>
        /// Logs in to a RFID reader of type FixedReader or SerialReader type
        /// </summary>        
        Boolean LoginToReader()
        {
            // Opens a management session for the current reader type and returns whether the login
            // succeeded. The session stays open in rm, and every caller that gets true must call
            // rm.Logout afterwards.
            Boolean result = false;
            // Both branches create a new ReaderManagement. The serial branch also copies the COM
            // port into hostName, so the login info and the message below name the port.
            if (m_ReaderType == rfid.api.READER_TYPE.SERIAL_READER)
            {
                hostName = comport;
                rm = new rfid.api.ReaderManagement();               
            }
            else
            {
                rm = new rfid.api.ReaderManagement(); 
            }
            // info stays null when m_ReaderType matches none of the four branches below.
            rfid.api.LoginInfo info = null;
            if (m_ReaderType == rfid.api.READER_TYPE.FIXED_READER)
            {
                // Fixed readers log in with fixed credentials in non-secure mode, without forced
                // login.
                info = new rfid.api.LoginInfo();
                info.UserName = "admin";                
                info.SecureMode = rfid.api.SECURE_MODE.NON_SECURE;                
                info.HostName = hostName;
                info.Password = "admin";
            }
            else if (m_ReaderType == rfid.api.READER_TYPE.MOBILE_READER)
            {
                // Mobile readers log in in non-secure mode with ForceLogin set, using different
                // fixed credentials from the fixed readers.
                info = new rfid.api.LoginInfo();
                info.UserName = "admin";                
                info.SecureMode = rfid.api.SECURE_MODE.NON_SECURE;
                info.ForceLogin = true;                
                info.HostName = hostName;
                info.Password = "change";
            }
            else if (m_ReaderType == rfid.api.READER_TYPE.FIXED_READER_ZEBRA)
            {
                // For this fixed-reader type, LoginInfo is built by its constructor from hostName,
                // with the other two arguments null.
                info = new rfid.api.LoginInfo(hostName, null, null, rfid.api.SECURE_MODE.NON_SECURE);
            }
            else if (m_ReaderType == rfid.api.READER_TYPE.SERIAL_READER)
            {
                // Serial readers use the mobile-style settings and add the COM port and baud rate.
                info = new rfid.api.LoginInfo();
                info.UserName = "admin";
                info.SecureMode = rfid.api.SECURE_MODE.NON_SECURE;
                info.ForceLogin = true;
                info.HostName = hostName;
                info.Password = "change";
                info.Baudrate = baudrate;
                info.Comport = comport;               
            }
            try
            {
                // The first attempt uses whatever ForceLogin value was set above.
                rm.Login(info, m_ReaderType);
                result = true;
                // After a mobile login the reader clock is set to the host's current local time. A
                // failure there is ignored and the login still counts as successful.
                if (m_ReaderType == rfid.api.READER_TYPE.MOBILE_READER)
                {
                    try
                    {
                        DateTime dt = rm.LocalTime;
                        dt = DateTime.Now;
                        rm.LocalTime = dt;
                    }
                    catch (rfid.api.OperationFailureException)
                    {

                    }
                }
            }
            catch (rfid.api.OperationFailureException)
            {
                // On failure the login is retried once with ForceLogin turned off. If that also
                // fails, the exception is swallowed and result stays false.
                info.ForceLogin = false;
                try
                {
                    rm.Login(info, m_ReaderType);
                    result = true;
                }
                catch(rfid.api.OperationFailureException)
                {  
                }
            }
            // For serial readers the message names the COM port, because hostName was overwritten
            // with it above.
            Console.WriteLine((result ? "Successfully logged into " : "Failed to login to " ) + hostName + " ");
            return result;
        }
        #endregion
        #region DisplayCapability
        /// <summary>
        /// Prints the reader's capability properties one by one. Any exception while reading them
        /// propagates to Createmenu's catch.
        /// </summary>
        void DisplayCapability()
        {
            Console.WriteLine("Reader Capabilities\n\n");
            Console.WriteLine("FirmwareVersion={0}", rfidReader.ReaderCapabilities.FirwareVersion);
            Console.WriteLine("ModelName={0}", rfidReader.ReaderCapabilities.ModelName);
            Console.WriteLine("NumAntennaSupported={0}", rfidReader.ReaderCapabilities.NumAntennaSupported);
            Console.WriteLine("NumGPIPorts={0}", rfidReader.ReaderCapabilities.NumGPIPorts);
            Console.WriteLine("NumGPOPorts={0}", rfidReader.ReaderCapabilities.NumGPOPorts);            
            Console.WriteLine("IsUTCClockSupported= {0}", rfidReader.ReaderCapabilities.IsUTCClockSupported);
            Console.WriteLine("IsBlockEraseSupported={0}", rfidReader.ReaderCapabilities.IsBlockEraseSupported);
            Console.WriteLine("IsBlockWriteSupported={0}", rfidReader.ReaderCapabilities.IsBlockWriteSupported);
            Console.WriteLine("IsTagInventoryStateAwareSingulationSupported={0}", rfidReader.ReaderCapabilities.IsTagInventoryStateAwareSingulationSupported);
            Console.WriteLine("MaxNumOperationsInAccessSequence={0}", rfidReader.ReaderCapabilities.MaxNumOperationsInAccessSequence);
            Console.WriteLine("MaxNumPreFilters={0}", rfidReader.ReaderCapabilities.MaxNumPreFilters);
            Console.WriteLine("CommunicationStandard={0}", rfidReader.ReaderCapabilities.CommunicationStandard);
            Console.WriteLine("CountryCode={0}", rfidReader.ReaderCapabilities.CountryCode);
            Console.WriteLine("IsHoppingEnabled={0}", rfidReader.ReaderCapabilities.IsHoppingEnabled);
        }
        #endregion
        #region GetSingulation
        void GetSingulationControl()
        {
            int antennaID = 0;
            try
            {
                Console.WriteLine("Enter AntennaID");
                antennaID = Convert.ToInt32(Console.ReadLine());
                // Antennas is indexed with the typed ID. A parse error or any failure reading the
                // control reaches the catch below, and only its message is printed.
                rfid.api.Antennas.SingulationControl singulationCtrl = rfidReader.Config.Antennas[antennaID].GetSingulationControl();
                Console.WriteLine("Session={0}", singulationCtrl.Session);
                Console.WriteLine("TagPopulation={0}", singulationCtrl.TagPopulation);
                Console.WriteLine("TagTransitTime={0}", singulationCtrl.TagTransitTime);
                Console.WriteLine("InventoryState={0}", singulationCtrl.Action.InventoryState);
                Console.WriteLine("SLFlag={0}", singulationCtrl.Action.SLFlag);
                Console.WriteLine("PerformStateAwareSingulationAction={0}", singulationCtrl.Action.PerformStateAwareSingulationAction);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }
        #endregion
        #region ConfigureGPO
        /// <summary>
        /// GPO sub menu. 1 sets and 2 reads the state of one port, and any other number returns.
        /// Errors, including non-numeric input, are printed inside the loop and the menu is shown
        /// again.
        /// </summary>
        void ConfigureGPOState()
        {
            int portNumber;            
            Int16 GPOInput = 0;
            Boolean showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. SetGPOState");
                Console.WriteLine("2. GetGPOState");
                Console.WriteLine("");
                Console.WriteLine("3. Go back");
                try
                {
                    GPOInput = Convert.ToInt16(Console.ReadLine());
                    switch (GPOInput)
                    {
                        case 1:
                            Console.WriteLine("Enter portNumber");
                            portNumber = Convert.ToInt32(Console.ReadLine());
                            Console.WriteLine("Enter GPOState 0 to disable,1 to enable");
                            // Entering 0 sets FALSE and any other byte value sets TRUE. Values
                            // above 255 make Convert.ToByte throw OverflowException, which the
                            // catch prints.
                            if (Convert.ToByte(Console.ReadLine()) == 0)
                                rfidReader.Config.GPO[portNumber].PortState = rfid.api.GPOs.GPO_PORT_STATE.FALSE;
                            else
                                rfidReader.Config.GPO[portNumber].PortState = rfid.api.GPOs.GPO_PORT_STATE.TRUE;
                            Console.WriteLine("Set GPO Successfully");
                            break;
                        case 2:
                            Console.WriteLine("Enter portNumber");
                            portNumber = Convert.ToInt32(Console.ReadLine());
                            // Any state other than TRUE is reported as FALSE.
                            if (rfidReader.Config.GPO[portNumber].PortState == rfid.api.GPOs.GPO_PORT_STATE.TRUE)
                                Console.WriteLine("GPOEnable= TRUE");
                            else
                                Console.WriteLine("GPOEnable= FALSE");
                            break;
                        default:
                            showMenu = false;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        #endregion
        #region ConfigureGPIState
        /// <summary>
        /// Reads one GPI port's enabled flag and its current state. Parse errors and reader errors
        /// print their message.
        /// </summary>
        void ConfigureGPIState()
        {
            try
            {
                Console.WriteLine("Enter portNumber");
                int portNumber = Convert.ToInt32(Console.ReadLine());
                if (rfidReader.Config.GPI[portNumber].IsEnabled)
                    Console.WriteLine("GPIEnable= TRUE");
                else
                    Console.WriteLine("GPIEnable= FALSE");
                Console.WriteLine("portstate={0}", rfidReader.Config.GPI[portNumber].PortState); 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion
        #region ConfigureAntenna
        /// <summary>
        /// Antenna sub menu for one antenna chosen before the loop. 1 writes a new Config, 2 reads
        /// it back, and any other number returns.
        /// </summary>
        void ConfigureAntenna()
        {
            Int16 antennaID;            
            Boolean showMenu = true;
            rfid.api.Antennas.Config AntennaConfig = null;
            Int16 antennaInput = 0;
            Console.WriteLine("Enter AntennaID");
            // This read is outside the try, so a non-numeric ID throws up to Createmenu's catch.
            // The same ID is used on every pass of the loop.
            antennaID = Convert.ToInt16(Console.ReadLine());
            while (showMenu)
            {
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. SetAntennaConfig");
                Console.WriteLine("2. GetAntennaConfig");
                Console.WriteLine("");
                Console.WriteLine("3. Go back");
                try
                {
                    antennaInput = Convert.ToInt16(Console.ReadLine());
                    switch (antennaInput)
                    {
                        case 1:
                            // A new Config is filled from three typed indexes. Convert.ToUInt16
                            // throws for negative entries or entries above 65535, and the outer
                            // catches print that.
                            AntennaConfig = new rfid.api.Antennas.Config();
                            rfidReader.ReaderCapabilities.ReceiveSensitivityValues.GetLength(0);

                            Console.WriteLine("Enter ReceiveSensitivityIndex  value ");
                            AntennaConfig.ReceiveSensitivityIndex = Convert.ToUInt16(Console.ReadLine());
                            Console.WriteLine("Enter TransmitPowerIndex  value ");
                            AntennaConfig.TransmitPowerIndex = Convert.ToUInt16(Console.ReadLine());
                            Console.WriteLine("Enter TransmitFrequencyIndex value ");
                            AntennaConfig.TransmitFrequencyIndex = Convert.ToUInt16(Console.ReadLine());
                            try
                            {
                                // SetConfig failures are caught right here so the menu continues.
                                // Only the parse errors above reach the outer catches.
                                rfidReader.Config.Antennas[antennaID].SetConfig(AntennaConfig);
                                Console.WriteLine("Set Antenna Configuration Successfully");
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Failed to configure" + ex.Message);
                            }
                            break;
                        case 2:
                            AntennaConfig = null;
                            // Reads back the antenna's current three indexes. Errors go to the
                            // outer catches.
                            AntennaConfig = rfidReader.Config.Antennas[antennaID].GetConfig();
                            Console.WriteLine("ReceiveSensitivityIndex={0}", AntennaConfig.ReceiveSensitivityIndex);
                            Console.WriteLine("TransmitPowerIndex={0}", AntennaConfig.TransmitPowerIndex);
                            Console.WriteLine("TransmitFrequencyIndex={0}", AntennaConfig.TransmitFrequencyIndex);                            
                            break;
                        default:
                            showMenu = false;
                            break;
                    }
                }
                catch (rfid.api.OperationFailureException ex)
                {
                    // Reader-side failures show the vendor message, and anything else shows the
                    // exception message. Both keep the loop running.
                    Console.WriteLine(ex.VendorMessage);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        #endregion
        #region ConfigureRFMode
        /// <summary>
        /// RF mode sub menu, built the same way as ConfigureAntenna: one antenna ID read up front,
        /// then set or get of that antenna's RFMode.
        /// </summary>
        void ConfigureRFMode()
        {
            Int16 antennaID;            
            Boolean showMenu = true;
            rfid.api.Antennas.RFMode modeConfig;
            Int16 input = 0;
            Console.WriteLine("Enter AntennaID");
            antennaID = Convert.ToInt16(Console.ReadLine());
            while (showMenu)
            {
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. SetRFMode");
                Console.WriteLine("2. GetRFMode");
                Console.WriteLine("");
                Console.WriteLine("3. Go back");
                try
                {
                    input = Convert.ToInt16(Console.ReadLine());
                    switch (input)
                    {
                        case 1:
                            // RFMode is filled with a table index and a Tari value, both parsed as
                            // UInt16.
                            modeConfig = new rfid.api.Antennas.RFMode();
                            Console.WriteLine("Enter RfModeTable Index  value ");
                            modeConfig.TableIndex = Convert.ToUInt16(Console.ReadLine());
                            Console.WriteLine("Enter Tari value ");
                            modeConfig.Tari = Convert.ToUInt16(Console.ReadLine());
                            try
                            {
                                rfidReader.Config.Antennas[antennaID].SetRFMode(modeConfig);
                                Console.WriteLine("Set RF Mode Successfully");
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Failed to configure RF Mode: " + ex.Message);
                            }
                            break;
                        case 2:
                            modeConfig = null;
                            try
                            {
                                // Get failures are caught here and printed, so the menu continues.
                                modeConfig = rfidReader.Config.Antennas[antennaID].GetRFMode();
                                Console.WriteLine("RfModeTableIndex={0}", modeConfig.TableIndex);
                                Console.WriteLine("Tari={0}", modeConfig.Tari);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine("Failed to configure" + ex.Message);
                            }
                            break;
                        default:
                            showMenu = false;
                            break;
                    }
                }
                catch (rfid.api.OperationFailureException ex)
                {
                    Console.WriteLine(ex.VendorMessage);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
        #endregion
        #region SimpleInventory
        /// <summary>
        /// Runs inventory for about one second, stops it, and then prints the tags collected in
        /// that time.
        /// </summary>
        void SimpleInventory()
        {
            Console.WriteLine("simple inventory started");
            // A fresh handle is created because Events_StatusNotify calls Reset and Set on
            // InventoryComplete for the inventory start and stop events.
            InventoryComplete = new AutoResetEvent(false);
            InventoryComplete.Reset();           

            // Perform returns at once. The one-second sleep sets how long tags are collected
            // before Stop.
            rfidReader.Actions.Inventory.Perform();
            Thread.Sleep(1000);
            rfidReader.Actions.Inventory.Stop();
            // Tags are drained from the queue after Stop, up to 1000 at a time.
            GetReadTags();
        }
        #endregion
        #region ContinuousInventory
        /// <summary>
        /// Runs inventory until a key is pressed. Tags are printed while it runs, as read
        /// notifications arrive.
        /// </summary>
        void ContinuousInventory()
        {
            Console.WriteLine("Continuous inventory started");
            InventoryComplete = new AutoResetEvent(false);
            InventoryComplete.Reset();             
            rfidReader.Events.NotifyInventoryStartEvent = true;
            rfidReader.Events.NotifyAccessStartEvent = true;
            rfidReader.Events.NotifyAccessStopEvent = true;
            rfidReader.Events.NotifyInventoryStopEvent = true;
            rfidReader.Events.NotifyAntennaEvent = true;
            rfidReader.Events.NotifyBufferFullWarningEvent = true;
            rfidReader.Events.NotifyBufferFullEvent = true;
            rfidReader.Events.NotifyGPIEvent = true;
            rfidReader.Events.NotifyReaderDisconnectEvent = true;
            rfidReader.Events.NotifyReaderExceptionEvent = true;
            rfidReader.Events.AttachTagDataWithReadEvent = false;
            rfidReader.Events.StatusNotify += new rfid.api.Events.StatusNotifyHandler(Events_StatusNotify);
            // Events_ReadNotify is attached here, so tags print during the run instead of being
            // drained at the end.
            rfidReader.Events.ReadNotify += new rfid.api.Events.ReadNotifyHandler(Events_ReadNotify);
            
            rfidReader.Actions.Inventory.Perform();

            Console.WriteLine("Press any key to exit:");
            // The calling thread blocks on ReadKey while the read handler prints tags
            // independently.
            Console.ReadKey();

            Console.WriteLine("Stopping Inventory.Please wait...");
            rfidReader.Actions.Inventory.Stop();
            Console.WriteLine("Inventory stopped");
            
        }
        #endregion
        #region GetReadTags
        /// <summary>
        /// Read notification handler. Because the event carries no tag data, it pulls up to 1000
        /// tags from the queue and prints each tag's ID, antenna, channel and first-seen UTC
        /// timestamp.
        /// </summary>
        void Events_ReadNotify(object sender, rfid.api.Events.ReadEventArgs e)
        {
            try
            {
                rfid.api.TagData[] myTags = rfidReader.Actions.GetReadTags(1000);
                // A null result means there is nothing to print.
                if (myTags != null)
                {
                    for (int index = 0; index < myTags.Length; index++)
                    {
                        Console.WriteLine("Tag id: " + myTags[index].TagID + " Antenna :" +
                                                         myTags[index].AntennaID + " Channel :" +
                                                         myTags[index].ChannelIndex + " Seen Time :" +
                                                         myTags[index].SeenTime.UTCTime.FirstSeenTimeStamp);


                    }
                }
            }
            catch (rfid.api.OperationFailureException ex)
            {
                // Only OperationFailureException is caught here. The reader's vendor message is
                // printed.
                Console.WriteLine(ex.VendorMessage);
            }
        }

        /// <summary>
        /// Drains up to 1000 tags from the reader queue and prints each one. It runs after simple
        /// and periodic inventory and on both buffer-full status events.
        /// </summary>
        void GetReadTags()
        {
            try
            {
                rfid.api.TagData[] myTags= rfidReader.Actions.GetReadTags(1000);
                if (myTags != null)
                {
                    for (int index = 0; index < myTags.Length; index++)
                    {
                        Console.WriteLine("GetReadTags(): Tag available in Queue: " + myTags[index].TagID + " Antenna :" +
                                                         myTags[index].AntennaID + " Channel :" +
                                                         myTags[index].ChannelIndex + " Seen Time :" +
                                                         myTags[index].SeenTime.UTCTime.FirstSeenTimeStamp);
                    }

                    
                }
            }
            catch (rfid.api.OperationFailureException ex)
            {
                Console.WriteLine(ex.VendorMessage);
            }
        }

        #endregion
        #region PeriodicInventory
        /// <summary>
        /// Performs Periodic inventoryy 
        /// </summary>
        void PeriodicInventory()
        {
            Console.WriteLine("Periodic inventory started");
            InventoryComplete = new AutoResetEvent(false);
            InventoryComplete.Reset();           
            // Trigger for Periodic InventoryOperation
            // wait 3 seconds to start
            // wait 2000 ms
            // Inventory 1000 ms (on time)
            // Report tags if at least 1 tag is seen
            rfid.api.TriggerInfo triggerInfo = new rfid.api.TriggerInfo();
            // A periodic start paired with a duration stop. Each period begins an inventory that
            // stops after StopTrigger.Duration milliseconds.
            triggerInfo.StartTrigger.Type = rfid.api.START_TRIGGER_TYPE.START_TRIGGER_TYPE_PERIODIC;
            triggerInfo.StopTrigger.Type = rfid.api.STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_DURATION;
            DateTime now = DateTime.UtcNow;
            triggerInfo.StartTrigger.Periodic.Period = 2000;
            // StartTime is 3 s after the current UTC time and the period is 2000 ms, so periods
            // begin about 3 s and 5 s from now. Both fall inside the 6000 ms sleep below.
            triggerInfo.StartTrigger.Periodic.StartTime = now.AddSeconds(3);
            triggerInfo.StopTrigger.Duration = 1000;
            triggerInfo.TagReportTrigger = 1;
            // The two null arguments leave the other Perform options unspecified, so only
            // triggerInfo shapes this run.
            rfidReader.Actions.Inventory.Perform(null, triggerInfo, null);
            // Perform returns at once. The sleep lets the periodic run go for 6 s, then Stop ends
            // it and the queue is printed.
            Thread.Sleep(6000);
            rfidReader.Actions.Inventory.Stop();
            GetReadTags();

        }
        #endregion
        #region AddPreFilter
        /// <summary>
        /// Builds a single prefilter from console input and installs it on the reader, replacing
        /// any prefilters already there.
        /// </summary>
        void AddPreFilter()
        {
            // The new filter is stored in the field before any input is checked. RemovePrefilter
            // later deletes whatever object this call created.
            filter = new rfid.api.PreFilters.PreFilter();
            int i;
            Console.WriteLine("----Command Menu----");
            Console.WriteLine("Enter AntennaID");
            filter.AntennaID = Convert.ToUInt16(Console.ReadLine());
            Console.WriteLine("Enter Memorybank ");
            Console.WriteLine(" 1 for EPC  ");
            Console.WriteLine(" 2 for TID  ");
            Console.WriteLine(" 3 for USER  ");
            // Entries other than 1 to 3 leave MemoryBank at its default value.
            Int16 input = Convert.ToInt16(Console.ReadLine());
            if (input == 1)
                filter.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
            if (input == 2)
                filter.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
            if (input == 3)
                filter.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
            Console.WriteLine(" Enter TagPattern Count in Bits ");
            filter.TagPatternBitCount = Convert.ToUInt32(Console.ReadLine());
            // Rounds the bit count up to whole bytes, as the access filter does: 12 bits gives 2
            // bytes. Below 8 bits the filter is rejected.
            UInt32 tagPatternByteSize = (filter.TagPatternBitCount + 7) / 8;
            if (filter.TagPatternBitCount < 8)
            {
                Console.WriteLine("Tag Pattern BitCount should be minimum 8 bits!");
                return;
            }
            filter.TagPattern = new byte[tagPatternByteSize];
            Console.WriteLine(" Enter Tag Pattern ");
            string patternText = Console.ReadLine();
            // Each byte takes two hex characters, and the check uses integer division. For 16 bits
            // (2 bytes), "ABCD" passes, "ABC" is rejected, and "ABCDE" passes with its last
            // character ignored.
            if (patternText.Length / 2 != tagPatternByteSize)
            {
                Console.WriteLine("Tag Pattern BitCount and Tag Pattern lenght did not match!");
                return;
            }
            else
            {
                for (i = 0; i < tagPatternByteSize; i++)
                {
                    string sValue = patternText.Substring(i * 2, 2);
                    // Each pair is parsed as hex, so "A1" becomes 0xA1. A non-hex pair throws
                    // outside any try and propagates to Createmenu's catch.
                    filter.TagPattern[i] = Convert.ToByte(sValue, 16);
                }
            }
            Console.WriteLine(" Enter Bit OffSet ");
            // BitOffset is the position in the chosen memory bank where the pattern comparison
            // starts.
            filter.BitOffset = Convert.ToUInt32(Console.ReadLine());
            filter.FilterAction = rfid.api.FILTER_ACTION.FILTER_ACTION_DEFAULT;
            Console.WriteLine("Enter stateUnawareAction");
            Console.WriteLine("0 for STATE_UNAWARE_ACTION_SELECT_NOT_UNSELECT ");
            Console.WriteLine("1 for STATE_UNAWARE_ACTION_SELECT ");
            Console.WriteLine("2 for STATE_UNAWARE_ACTION_NOT_UNSELECT ");
            Console.WriteLine("3 for STATE_UNAWARE_ACTION_UNSELECT ");
            Console.WriteLine("4 for STATE_UNAWARE_ACTION_UNSELECT_NOT_SELECT ");
            Console.WriteLine("5 for STATE_UNAWARE_ACTION_NOT_SELECT ");
            Int16 stateRes = Convert.ToInt16(Console.ReadLine());
            // This assignment replaces the DEFAULT action set above, so every prefilter added here goes
            // out with STATE_UNAWARE and the StateUnawareAction chosen below.
            filter.FilterAction = rfid.api.FILTER_ACTION.FILTER_ACTION_STATE_UNAWARE;
            // A stateRes outside 0 to 5 leaves StateUnawareAction.Action at its default value.
            if (stateRes == 0)            
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_SELECT_NOT_UNSELECT;
            if (stateRes == 1)
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_SELECT;
            if (stateRes == 2)
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_NOT_UNSELECT;
            if (stateRes == 3)
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_UNSELECT;
            if (stateRes == 4)
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_UNSELECT_NOT_SELECT;
            if (stateRes == 5)
                filter.StateUnawareAction.Action = rfid.api.STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_NOT_SELECT;
            try
            {
                // DeleteAll before Add keeps at most one prefilter on the reader, as the menu
                // label says. Any failure is printed.
                rfidReader.Actions.PreFilters.DeleteAll();
                rfidReader.Actions.PreFilters.Add(filter);
                Console.WriteLine("Added PreFilter Successfully");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to add filter" + ex.Message);
            }            
        }
        #endregion
        #region RemovePreFilter
        /// <summary>
        /// Deletes the filter held in the field. Any exception from Delete is printed.
        /// </summary>
        void RemovePrefilter()
        {
            try
            {                
                rfidReader.Actions.PreFilters.Delete(filter);
                Console.WriteLine("Removed PreFilter Successfully");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to delete filter" + ex.Message);
            }
        }
        #endregion
        #region ReadTagsWithEPCID
        /// <summary>
        /// Reads a memory bank region from the tag whose ID was entered in
        /// AccessOperationWithEPCID, and waits for the result.
        /// </summary>
        void ReadTagsWithEPCID()
        {            
            rfid.api.TagAccess.ReadAccessParams readParam = new rfid.api.TagAccess.ReadAccessParams();            
            Console.WriteLine("Enter accessPassword");
            // The password is parsed as hexadecimal, so "FF" gives 255. Non-hex text throws before
            // the try and reaches Createmenu's catch.
            readParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memoryBank ");
            Console.WriteLine("0 for RESERVED ");
            Console.WriteLine("1 for EPC ");
            Console.WriteLine("2 for TID ");
            Console.WriteLine("3 for USER ");
            // Bank values outside 0 to 3 leave MemoryBank at its default value.
            Int16 bank = Convert.ToInt16(Console.ReadLine());
            if (bank == 0)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_RESERVED;
            if (bank == 1)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
            if (bank == 2)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
            if (bank == 3)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
            Console.WriteLine("Enter byte offset ");
            readParam.ByteOffset = Convert.ToUInt32(Console.ReadLine());
            Console.WriteLine("Enter byte length ");
            readParam.ByteCount = Convert.ToUInt32(Console.ReadLine());
            try
            {                
                // ReadWait blocks until the tag matching tagID has been read and returns its data.
                // The null argument leaves the third option unspecified.
                rfid.api.TagData tag = rfidReader.Actions.TagAccess.ReadWait(tagID, readParam, null);
                Console.WriteLine("Read-Data  : " + tag.MemoryBankData);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to read tags " + ex.Message);
            }
        }
        #endregion
        #region WriteTagsWithEPCID
        /// <summary>
        /// Writes hex data, starting at a byte offset, to the tag whose ID was entered in
        /// AccessOperationWithEPCID.
        /// </summary>
        void WriteTagsWithEPCID()
        {
            rfid.api.TagAccess.WriteAccessParams writeParam = new rfid.api.TagAccess.WriteAccessParams();            
            Console.WriteLine("Enter accessPassword");
            writeParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memoryBank ");
            Console.WriteLine("0 for RESERVED ");
            Console.WriteLine("1 for EPC ");
            Console.WriteLine("2 for TID ");
            Console.WriteLine("3 for USER ");
            Int16 bank = Convert.ToInt16(Console.ReadLine());
            if (bank == 0)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_RESERVED;
            if (bank == 1)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
            if (bank == 2)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
            if (bank == 3)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
            Console.WriteLine("Enter byte offset ");
            writeParam.ByteOffset = Convert.ToUInt32(Console.ReadLine());
            Console.WriteLine("Enter data to be written ");
            string WriteData=Console.ReadLine();
            byte[] data = null;
            // Sized at one byte per two hex characters, which ConvertStringToByteArray fills.
            data = new byte[WriteData.Length / 2];
            // "A1B2" becomes the two bytes 0xA1 and 0xB2, and WriteDataLength is then set to that
            // byte count, 2.
            ConvertStringToByteArray(WriteData, ref data);
            writeParam.WriteData = data;
            writeParam.WriteDataLength = (uint)data.Length;
            try
            {
                // Only the two rfid.api exception types are caught here. Any other exception
                // reaches Createmenu.
                rfidReader.Actions.TagAccess.WriteWait(tagID, writeParam, null);
                Console.WriteLine("Data written on tag successfully");
            }
            catch (rfid.api.OperationFailureException exep)
            {
                Console.WriteLine("Failed to write tags " + exep.VendorMessage);
            }
            catch (rfid.api.InvalidUsageException exep)
            {
                Console.WriteLine("Failed to write tags " + exep.Message);
            }            
        }
        #endregion
        #region LockTagsWithEPCID
        /// <summary>
        /// Sets one lock privilege on one memory area of the tag chosen by ID, after parsing a hex
        /// access password.
        /// </summary>
        void LockTagsWithEPCID()
        {
            int memory = 0;
            Int16 input;
            rfid.api.TagAccess.LockAccessParams lockParam = new rfid.api.TagAccess.LockAccessParams();            
            Console.WriteLine("Enter accessPassword");
            lockParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memory to be locked..");
            Console.WriteLine("0 for Kill Password ");
            Console.WriteLine("1 for Access Password ");
            Console.WriteLine("2 for EPC Memory ");
            Console.WriteLine("3 for TID Memory ");
            Console.WriteLine("4 for User  Memory ");
            Int16 memoryBank= Convert.ToInt16(Console.ReadLine());
            // memory takes the index that lockParam reports for the chosen area, and that index
            // selects the slot in LockPrivilege. An entry outside 0 to 4 keeps memory at 0.
            if (memoryBank == 0)
                memory = lockParam.KillPasswordMemory;
            if (memoryBank == 1)
                memory = lockParam.AccessPasswordMemory;
            if (memoryBank == 2)
                memory = lockParam.EPCMemory;
            if (memoryBank == 3)
                memory = lockParam.TIDMemory;
            if (memoryBank == 4)
                memory = lockParam.UserMemory;
            Console.WriteLine("Enter the locking priviledge ");
            Console.WriteLine("0 for PRIVILEGE_NONE ");
            Console.WriteLine("1 for PRIVILEGE_READ_WRITE");
            Console.WriteLine("2 for PRIVILEGE_PERMA_LOCK ");
            Console.WriteLine("3 for PRIVILEGE_PERMA_UNLOCK ");
            Console.WriteLine("4 for PRIVILEGE_UNLOCK ");
            input = Convert.ToInt16(Console.ReadLine());
            // A privilege entry outside 0 to 4 leaves the slot unchanged.
            if (input == 0) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_NONE;
            if (input == 1) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_READ_WRITE;
            if (input == 2) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_LOCK;
            if (input == 3) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_UNLOCK;
            if (input == 4) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_UNLOCK;            
            try
            {                
                rfidReader.Actions.TagAccess.LockWait(tagID, lockParam, null);
                // Choices 3 and 4 are reported as unlocks and every other choice as a lock.
                if (input == 4 || input == 3)
                {
                    Console.WriteLine("Tag unlocked successfully");
                }
                else
                {
                    Console.WriteLine("Tag locked successfully");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to read tags " + ex.Message);
            }
        }
        #endregion
        #region KillTagsWithEPCID
        /// <summary>
        /// Kills the tag chosen by ID, using a kill password typed in hex.
        /// </summary>
        void KillTagsWithEPCID()
        {
            rfid.api.TagAccess.KillAccessParams killParam = new rfid.api.TagAccess.KillAccessParams();            
            Console.WriteLine("Enter KillPassword");
            killParam.KillPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            try
            {                
                rfidReader.Actions.TagAccess.KillWait(tagID, killParam, null);
                Console.WriteLine("Tag killed successfully");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to kill tags " + ex.Message);
            }
        }
        #endregion
        #region AddAccessFilter
        /// <summary>
        /// Builds the shared AccessFilter from console input and returns whether that succeeded.
        /// AccessOperationWithAccessFilter uses the result to decide whether to open its menu.
        /// </summary>
        bool AddAccessFilter()
        {
            string patternText,maskText;
            UInt32 accessFilterByteSize = 0;
            AccessFilter = new rfid.api.AccessFilter();
            // Only pattern A is created, which matches the MatchPattern A set at the end.
            AccessFilter.TagPatternA = new rfid.api.TagPatternBase();
            Console.WriteLine("---Access Filter Info---");
            Console.WriteLine("Enter memoryBank");
            Console.WriteLine("0 for RESERVED ");
            Console.WriteLine("1 for EPC ");
            Console.WriteLine("2 for TID ");
            Console.WriteLine("3 for USER ");
            try
            {
                Int16 bank = Convert.ToInt16(Console.ReadLine());
                if (bank == 0)
                    AccessFilter.TagPatternA.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_RESERVED;
                if (bank == 1)
                    AccessFilter.TagPatternA.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
                if (bank == 2)
                    AccessFilter.TagPatternA.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
                if (bank == 3)
                    AccessFilter.TagPatternA.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
                Console.WriteLine("Enter offset in Bits ");
                AccessFilter.TagPatternA.BitOffset = Convert.ToUInt32(Console.ReadLine());
                Console.WriteLine("Enter Tag Pattern Length in Bits ");
                AccessFilter.TagPatternA.TagPatternBitCount = Convert.ToUInt32(Console.ReadLine());
                // Bit counts are rounded up to whole bytes. 12 bits gives (12 + 7) / 8 = 2 bytes,
                // so 4 hex characters are read.
                accessFilterByteSize = AccessFilter.TagPatternA.TagPatternBitCount + 7;
                accessFilterByteSize = accessFilterByteSize / 8;
                AccessFilter.TagPatternA.TagPattern = new byte[accessFilterByteSize];
                Console.WriteLine("Enter Tag Pattern ");
                patternText = Console.ReadLine();
                for (int i = 0; i < accessFilterByteSize; i++)
                {
                    // Text with fewer than two characters per byte makes Substring throw, and the
                    // catch reports the filter as not set and returns false. Extra characters are
                    // ignored.
                    string sValue = patternText.Substring(i * 2, 2);
                    AccessFilter.TagPatternA.TagPattern[i] = Convert.ToByte(sValue, 16);
                }
                Console.WriteLine("Enter tagMaskLength in Bits");
                AccessFilter.TagPatternA.TagMaskBitCount = Convert.ToUInt32(Console.ReadLine());
                // The mask is sized the same way from its own bit count, independently of the
                // pattern.
                accessFilterByteSize = AccessFilter.TagPatternA.TagMaskBitCount + 7;
                accessFilterByteSize = accessFilterByteSize / 8;
                AccessFilter.TagPatternA.TagMask = new byte[accessFilterByteSize];
                Console.WriteLine("Enter tagMask ");
                maskText = Console.ReadLine();
                for (int i = 0; i < accessFilterByteSize; i++)
                {
                    string sValue = maskText.Substring(i * 2, 2);
                    AccessFilter.TagPatternA.TagMask[i] = Convert.ToByte(sValue, 16);
                }
                // MatchPattern A makes the filter use TagPatternA alone.
                AccessFilter.MatchPattern = rfid.api.MATCH_PATTERN.A;
                Console.WriteLine("Access Filter Set");
                // Returning true leaves the finished filter in the field for the access
                // operations.
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine("Access Filter not set");
                return false;
            }
        }
        #endregion
        #region ReadTagsWithAccessFilter
        /// <summary>
        /// Reads from every tag matching the access filter. The data is printed only when at least
        /// one read succeeded.
        /// </summary>
        void ReadTagsWithAccessFilter()
        {
            UInt32 successCount = 0;
            UInt32 failureCount = 0;
            rfid.api.TagAccess.ReadAccessParams readParam = new rfid.api.TagAccess.ReadAccessParams();
            Console.WriteLine("Enter accessPassword");
            readParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memoryBank ");
            Console.WriteLine("0 for RESERVED ");
            Console.WriteLine("1 for EPC ");
            Console.WriteLine("2 for TID ");
            Console.WriteLine("3 for USER ");
            Int16 bank = Convert.ToInt16(Console.ReadLine());
            if (bank == 0)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_RESERVED;
            if (bank == 1)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
            if (bank == 2)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
            if (bank == 3)
                readParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
            Console.WriteLine("Enter byte offset ");
            // The offset is parsed as Int32 and then cast to uint, while the length below is
            // parsed as UInt32 directly.
            readParam.ByteOffset = (uint)Convert.ToInt32(Console.ReadLine());
            Console.WriteLine("Enter byte length ");
            readParam.ByteCount = Convert.ToUInt32(Console.ReadLine());            
            try
            {                
                // Reset clears any signal left over from an earlier access, so WaitOne below waits
                // for the stop event of this operation.
                AccessComplete.Reset();
                // ReadEvent returns before the access finishes. Completion comes as
                // ACCESS_STOP_EVENT, which sets AccessComplete in Events_StatusNotify.
                rfidReader.Actions.TagAccess.ReadEvent(readParam, AccessFilter, null);
                // Waits with no timeout, so this returns only after that stop event.
                AccessComplete.WaitOne();
                // The success and failure counts of the operation that just ended are written into
                // the two ref variables.
                rfidReader.Actions.TagAccess.GetLastAccessResult(ref successCount, ref failureCount);
                if(successCount>0)
                {
                    // Tag data is taken only when at least one tag was read successfully.
                    // GetReadTags takes up to 1000 queued tags.
                    rfid.api.TagData[] myTags = rfidReader.Actions.GetReadTags(1000);
                    if (myTags != null)
                    {
                        for (int index = 0; index < myTags.Length; index++)
                        {
                            Console.WriteLine("FilterRead   : " + myTags[index].MemoryBankData);
                        }                        
                    }
                }
            }
            catch (rfid.api.OperationFailureException exx)
            {
                // Only the result code of an OperationFailureException is printed.
                Console.WriteLine(exx.Result.ToString());
            }
        }
        #endregion
        #region WriteTagsWithAccessFilter
        /// <summary>
        /// Writes the same data to every tag matching the access filter, then reports how many tags
        /// succeeded and how many failed.
        /// </summary>
        void WriteTagsWithAccessFilter()
        {
            string dataText,byteText;
            UInt32 successCount=0;
            UInt32 failureCount = 0;
            rfid.api.TagAccess.WriteAccessParams writeParam = new rfid.api.TagAccess.WriteAccessParams();
            Console.WriteLine("Enter accessPassword");
            writeParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memoryBank ");
            Console.WriteLine("0 for RESERVED ");
            Console.WriteLine("1 for EPC ");
            Console.WriteLine("2 for TID ");
            Console.WriteLine("3 for USER ");
            Int16 bank = Convert.ToInt16(Console.ReadLine());
            if (bank == 0)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_RESERVED;
            if (bank == 1)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_EPC;
            if (bank == 2)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_TID;
            if (bank == 3)
                writeParam.MemoryBank = rfid.api.MEMORY_BANK.MEMORY_BANK_USER;
            Console.WriteLine("Enter byte offset ");
            writeParam.ByteOffset = Convert.ToUInt32(Console.ReadLine());
            Console.WriteLine("Enter byte length ");
            // The length is entered in bytes and sizes WriteData. The data text must then hold two
            // hex characters per byte.
            writeParam.WriteDataLength = Convert.ToUInt32(Console.ReadLine());
            Console.WriteLine("Enter data to be written ");
            dataText = Console.ReadLine();
            writeParam.WriteData = new byte[writeParam.WriteDataLength];
            for (int i = 0; i < writeParam.WriteDataLength; i++)
            {
                // Fewer than 2 × length characters make Substring throw outside the try, up to
                // Createmenu's catch. Extra characters are ignored, so length 2 with "A1B2C3"
                // writes 0xA1 and 0xB2.
                byteText = dataText.Substring(i * 2, 2);
                writeParam.WriteData[i] = Convert.ToByte(byteText, 16);
            }
            try
            {
                // Same reset, start and wait sequence as the read. The counts are zeroed before
                // GetLastAccessResult fills them.
                AccessComplete.Reset();
                rfidReader.Actions.TagAccess.WriteEvent(writeParam, AccessFilter, null);
                AccessComplete.WaitOne();
                successCount=failureCount=0;
                rfidReader.Actions.TagAccess.GetLastAccessResult(ref successCount, ref failureCount);
                if (successCount > 0)
                {
                    // Each count is printed only when it is nonzero, so a run with mixed results
                    // prints two lines and one with no tags prints none.
                    Console.WriteLine("WriteEvent Success on : {0} tags  ",successCount);
                }
                if (failureCount > 0)
                {
                    Console.WriteLine("WriteEvent Failed on : {0} tags  ",failureCount);
                }
            }
            catch (rfid.api.OperationFailureException exx)
            {
                Console.WriteLine("Write operation  Failed   " + exx.Result.ToString());
            }
        }
        #endregion
        #region LockTagsWithAccessFilter
        /// <summary>
        /// Applies one lock privilege to every tag matching the access filter. It uses the same
        /// memory and privilege choices as LockTagsWithEPCID, including their defaults for
        /// out-of-range entries.
        /// </summary>
        void LockTagsWithAccessFilter()
        {
            int memory=0;
            UInt32 successCount = 0;
            UInt32 failureCount = 0;
            rfid.api.TagAccess.LockAccessParams lockParam = new rfid.api.TagAccess.LockAccessParams();
            Console.WriteLine("Enter accessPassword");
            lockParam.AccessPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);
            Console.WriteLine("Enter memory to be locked..");
            Console.WriteLine("0 for Kill Password ");
            Console.WriteLine("1 for Access Password ");
            Console.WriteLine("2 for EPC Memory ");
            Console.WriteLine("3 for TID Memory ");
            Console.WriteLine("4 for User  Memory ");
            Int16 input = Convert.ToInt16(Console.ReadLine());
            if (input == 0)
                memory = lockParam.KillPasswordMemory;
            if (input == 1)
                memory = lockParam.AccessPasswordMemory;
            if (input == 2)
                memory = lockParam.EPCMemory;
            if (input == 3)
                memory = lockParam.TIDMemory;
            if (input == 4)
                memory = lockParam.UserMemory;
            Console.WriteLine("Enter the locking priviledge ");
            Console.WriteLine("0 for PRIVILEGE_NONE ");
            Console.WriteLine("1 for PRIVILEGE_READ_WRITE");
            Console.WriteLine("2 for PRIVILEGE_PERMA_LOCK ");
            Console.WriteLine("3 for PRIVILEGE_PERMA_UNLOCK ");
            Console.WriteLine("4 for PRIVILEGE_UNLOCK ");
            Int16 pri = Convert.ToInt16(Console.ReadLine());
            if (pri == 0) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_NONE;
            if (pri == 1) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_READ_WRITE;
            if (pri == 2) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_LOCK;
            if (pri == 3) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_UNLOCK;
            if (pri == 4) lockParam.LockPrivilege[memory] = rfid.api.LOCK_PRIVILEGE.LOCK_PRIVILEGE_UNLOCK;
            try
            {
                // Reset, LockEvent and WaitOne follow the read's pattern, and the wait ends on
                // ACCESS_STOP_EVENT.
                AccessComplete.Reset();
                rfidReader.Actions.TagAccess.LockEvent(lockParam, AccessFilter, null);
                AccessComplete.WaitOne();
                failureCount = successCount = 0;
                rfidReader.Actions.TagAccess.GetLastAccessResult(ref successCount, ref failureCount);
                if (successCount > 0)
                {
                    Console.WriteLine("LockEvent Success on : {0} tags  ",successCount);
                }
                if (failureCount > 0)
                {
                    Console.WriteLine("LockEvent Failed on : {0} tags  ",failureCount);
                }
            }
            catch (rfid.api.OperationFailureException exx)
            {
                Console.WriteLine("Lock operation  Failed   " + exx.Result.ToString());
            }
        }
        #endregion
        #region KillTagsWithAccessFilter
        /// <summary>
        /// Kills every tag matching the access filter, using a kill password typed in hex.
        /// </summary>
        void KillTagsWithAccessFilter()
        {
            UInt32 successCount = 0;
            UInt32 failureCount = 0;
            rfid.api.TagAccess.KillAccessParams killParam = new rfid.api.TagAccess.KillAccessParams();
            Console.WriteLine("Enter KillPassword");
            killParam.KillPassword = UInt32.Parse(Console.ReadLine(), System.Globalization.NumberStyles.HexNumber);            
            try
            {
                AccessComplete.Reset();
                rfidReader.Actions.TagAccess.KillEvent(killParam, AccessFilter, null);
                // Unlike the other access-filter operations, this wait gives up after 10000 ms.
                // The counts are read whether or not the stop event arrived.
                AccessComplete.WaitOne(10000, false);
                successCount = failureCount = 0;
                rfidReader.Actions.TagAccess.GetLastAccessResult(ref successCount, ref failureCount);
                if (successCount > 0)
                {
                    Console.WriteLine("KillEvent Success on : {0} tags  ",successCount);
                }
                if (failureCount > 0)
                {
                    Console.WriteLine("KillEvent Failed on : {0} tags  ",failureCount);
                }
            }
            catch (rfid.api.OperationFailureException exx)
            {
                Console.WriteLine("Kill operation  Failed   " + exx.Result.ToString());
            }
        }
        #endregion
        #region AccessOperation With AccessFilter
        /// <summary>
        /// Builds an access filter, then loops over a menu of filter-based operations until 5 or
        /// any unlisted number is chosen. All four operations share the filter built here.
        /// </summary>
        void AccessOperationWithAccessFilter()
        {
            Boolean showMenu = true;
            // The operations menu opens only when an access filter was built. If AddAccessFilter
            // returns false, showMenu is false and the loop is skipped.
            showMenu = AddAccessFilter();            
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1.Read Tag");
                Console.WriteLine("2.Write Tag");
                Console.WriteLine("3.Lock Tag");
                Console.WriteLine("4.Kill Tag");
                Console.WriteLine("5.Go back to Access Menu");

                // A non-numeric entry throws out to Createmenu's catch, which shows the main menu
                // instead of this one.
                Int16 input = Convert.ToInt16(Console.ReadLine());
                switch (input)
                {
                    case 1:
                        ReadTagsWithAccessFilter();
                        break;
                    case 2:
                        WriteTagsWithAccessFilter();
                        break;
                    case 3:
                        LockTagsWithAccessFilter();
                        break;
                    case 4:
                        KillTagsWithAccessFilter();
                        break;
                    default:
                        showMenu = false;
                        break;
                }
            }
        }
        #endregion

        #region AccessOperation With EPCID
        /// <summary>
        /// Asks once for the tag ID and stores it in the field, then loops over the ID-based
        /// operations until an unlisted number is chosen.
        /// </summary>
        void AccessOperationWithEPCID()
        {
            Int16 input;

            Boolean showMenu = true;
           
            Console.WriteLine("Enter TagID ");          
            // The ID is stored as typed, with no format check, and every operation in this menu
            // uses it.
            tagID = Console.ReadLine();
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. Read Tag");
                Console.WriteLine("2. Write Tag");
                Console.WriteLine("3. Lock Tag");
                Console.WriteLine("4. Kill Tag");
                Console.WriteLine("5. Go back to Access Menu");
                input = Convert.ToInt16(Console.ReadLine());
                switch (input)
                {
                    case 1:
                        ReadTagsWithEPCID();
                        break;
                    case 2:
                        WriteTagsWithEPCID();
                        break;
                    case 3:
                        LockTagsWithEPCID();
                        break;
                    case 4:
                        KillTagsWithEPCID();
                        break;                    
                    default:
                        showMenu = false;
                        break;
                }
            }
        }
        #endregion
        #region Inventory Filter Operation
        #region Inventory Filter Option
        /// <summary>
        /// Prefilter menu. Only 3 leaves it, and any other number just redisplays it. A non-numeric
        /// entry throws up to Createmenu's catch.
        /// </summary>
        void InventoryFilterOption()
        {
            int input = 0;
            bool showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Command Menu----");
                Console.WriteLine("1. Add Pre-Filter [only 1 filter is allowed]");
                Console.WriteLine("2. Remove PreFilter");
                Console.WriteLine("3. Back to Inventory Menu");
                input = Convert.ToInt32(Console.ReadLine());
                switch (input)
                {                    
                    case 1:                        
                        AddPreFilter();
                        break;
                    case 2:
                        RemovePrefilter();
                        break;
                    case 3:
                        showMenu = false;
                        break;
                }
            }
        }
        #endregion


        #endregion

        #region SubMenu
        /// <summary>
        /// Configuration sub menu. Any number outside 1 to 5 returns to the main menu, and a
        /// non-numeric entry throws up to Createmenu's catch.
        /// </summary>
        void ConfigurationMenu()
        {
            int input = 0;
            bool showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Configuration Sub Menu---");                
                Console.WriteLine("1. Get Singulation Control");
                Console.WriteLine("2. GPO");                
                Console.WriteLine("3. GPI");                
                Console.WriteLine("4. Antenna Config");                
                Console.WriteLine("5. RF Mode ");
                Console.WriteLine("6. Back to Main Menu");
                input = Convert.ToInt32(Console.ReadLine());
                switch (input)
                {                    
                    case 1:
                        GetSingulationControl();
                        break;
                    case 2:
                        ConfigureGPOState();
                        break;
                    case 3:
                        ConfigureGPIState();
                        break;
                    case 4:
                        ConfigureAntenna();
                        break;
                    case 5:
                        ConfigureRFMode();
                        break;
                    default:
                        showMenu = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Inventory sub menu. Any number outside 1 to 3 returns to the main menu.
        /// </summary>
        void InventoryMenu()
        {
            Int16 input = 0;
            bool showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Inventory Sub Menu----");
                Console.WriteLine("1. Simple");                
                Console.WriteLine("2. Periodic Inventory");                
                Console.WriteLine("3. Pre-Filter");                
                Console.WriteLine("4. Back to Main Menu");
                input = Convert.ToInt16(Console.ReadLine());

                switch (input)
                {
                    case 1:
                        SimpleInventory();
                        break;                    
                    case 2:
                        PeriodicInventory();
                        break;
                    case 3:
                        InventoryFilterOption();
                        break;
                    default:
                        showMenu = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Access sub menu. Any number other than 1 or 2 returns to the main menu.
        /// </summary>
        public void AccessMenu()
        {
            Int16 input = 0;
            bool showMenu = true;
            while (showMenu)
            {
                Console.WriteLine("");
                Console.WriteLine("----Access Sub Menu----");
                Console.WriteLine("1. Access Operation with Specific EPC-ID ");
                Console.WriteLine("2. Access Operation with Access-Filters");
                Console.WriteLine("3. Back to Main Menu");
                input = Convert.ToInt16(Console.ReadLine());                
                 switch (input)
                    {
                    case 1:
                        AccessOperationWithEPCID();
                        break;
                    case 2:
                        AccessOperationWithAccessFilter();
                        break;
                    default:
                        showMenu = false;
                        break;
                }
            }
        }

        #endregion 
        #region Pvt_ConvertStringToByteArray
        /// <summary>
        /// Packs hex text into bytes two characters at a time. Example: "12AB34" gives 0x12, 0xAB
        /// and 0x34. The caller sizes the array to Length/2, so an odd last character is ignored.
        /// </summary>
        private void ConvertStringToByteArray(string sourceString, ref byte[] sourceArray)
        {
            // Convert.ToByte with base 16 accepts upper- or lower-case hex and throws
            // FormatException on a pair such as "G1". The target array must hold at least Length /
            // 2 bytes.
            for (int index = 0; index < (sourceString.Length / 2); index++)
            {
                sourceArray[index] = System.Convert.ToByte((sourceString.Substring(index * 2, 2)), 16);
            }
        }
        #endregion        
        #region Read notification callback
        /// <summary>
        /// Handles every reader status event. Start and stop events drive InventoryComplete and
        /// AccessComplete, both buffer events drain the tag queue, and the remaining types are
        /// printed or ignored.
        /// </summary>
        public void Events_StatusNotify(object sender, rfid.api.Events.StatusEventArgs e)
        {
            switch (e.StatusEventData.StatusEventType)
            {
                case rfid.api.Events.STATUS_EVENT_TYPE.INVENTORY_START_EVENT:
                    // Reset on start and Set on stop pair up, so code waiting on the handle wakes
                    // only after the operation has ended.
                    InventoryComplete.Reset();
                    Console.WriteLine("SIGNALLED: INVENTORY_START_EVENT");
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT:
                    InventoryComplete.Set();
                    Console.WriteLine("SIGNALLED: INVENTORY_STOP_EVENT");
                    break;
                // Only a message is printed. The connection is not restored here.
                case rfid.api.Events.STATUS_EVENT_TYPE.DISCONNECTION_EVENT:                                   
                    Console.WriteLine("SIGNALLED: DISCONNECTION_EVENT");                                        
                    Console.WriteLine("Please Exit and Restart the Application");
                    break;

                case rfid.api.Events.STATUS_EVENT_TYPE.ACCESS_START_EVENT:
                    AccessComplete.Reset();
                    Console.WriteLine("SIGNALLED: ACCESS_START_EVENT");
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.ACCESS_STOP_EVENT:
                    // AutoResetEvent.Set releases the WaitOne in the access-filter operation that
                    // started this access, and then resets itself.
                    AccessComplete.Set();
                    Console.WriteLine("SIGNALLED: ACCESS_STOP_EVENT");
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.ANTENNA_EVENT:
                    Console.WriteLine("SIGNALLED: ANTENNA_EVENT");                    
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT:
                    Console.WriteLine("SIGNALLED: BUFFER_FULL_WARNING_EVENT");
                            // On a buffer warning or a full buffer, up to 1000 tags are drained
                            // and printed so the reader queue has room again.
                            GetReadTags();
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.BUFFER_FULL_EVENT:
                    Console.WriteLine("SIGNALLED: BUFFER_FULL_EVENT");
                    GetReadTags();                    
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.GPI_EVENT:
                    Console.WriteLine("SIGNALLED: GPI_EVENT");
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.NXP_EAS_ALARM_EVENT:                      
                    break;
                case rfid.api.Events.STATUS_EVENT_TYPE.READER_EXCEPTION_EVENT:
                    Console.WriteLine("SIGNALLED:READER_EXCEPTION_EVENT");
                    // Prints the text that the reader exception event supplies.
                    Console.WriteLine(e.StatusEventData.ReaderExceptionEventData.ReaderExceptionEventInfo);
                    break;                
                default:
                    break;
            }
        }
    #endregion
    #region main
    /// <summary>
    /// Entry point. No arguments prompt for COM port and baud rate, one argument is the COM port
    /// with the default rate, and two are the port and rate. Any other count prints a message and
    /// exits. It then connects over serial and runs the main menu until Exit.
    /// </summary>
    static void Main(string[] args)
    {
        CS_RFIDSample sampleObj = new CS_RFIDSample();
		if(args.Length==0)
		{
			// hostName and readerPort are filled only on this path. The serial connection does not
			// use them, and LoginToReader replaces hostName with the COM port.
			sampleObj.hostName = "localhost";
			sampleObj.readerPort = 0;            			
			Console.Write("Input comport:");
			sampleObj.comport = Console.ReadLine();
			Console.Write("Input baudrate:");
			try
			{
				rfid.api.SUPPORTED_BAUDRATE baud = rfid.api.SUPPORTED_BAUDRATE.BAUD_DEFAULT;
				// A known rate maps to its enum value, for example 921600 to _921600. Any other
				// number, such as 9600, keeps BAUD_DEFAULT. Non-numeric input is caught below and
				// ends the program.
				var value = Int32.Parse(Console.ReadLine());
				switch (value)
				{
					case 115200:
						baud = rfid.api.SUPPORTED_BAUDRATE._115200;
						break;
					case 230400:
						baud = rfid.api.SUPPORTED_BAUDRATE._230400;
						break;
					case 460800:
						baud = rfid.api.SUPPORTED_BAUDRATE._460800;
						break;
					case 921600:
						baud = rfid.api.SUPPORTED_BAUDRATE._921600;
						break;
				}
				sampleObj.baudrate = baud;				
			}
			catch
			{
				Console.WriteLine("Invalid bauderate!");
				return;
			}
		}
		else if(args.Length==1)
		{
			sampleObj.comport=args[0];						
			// With only a port given, the library's default rate is used.
			sampleObj.baudrate = rfid.api.SUPPORTED_BAUDRATE.BAUD_DEFAULT;
		}
		else if(args.Length==2)
		{
			sampleObj.comport=args[0];
			rfid.api.SUPPORTED_BAUDRATE baud = rfid.api.SUPPORTED_BAUDRATE.BAUD_DEFAULT;
			// Same mapping as the prompted path: a number not listed keeps BAUD_DEFAULT.
			var value = Int32.Parse(args[1]);
			switch (value)
			{
				case 115200:
					baud = rfid.api.SUPPORTED_BAUDRATE._115200;
					break;
				case 230400:
					baud = rfid.api.SUPPORTED_BAUDRATE._230400;
					break;
				case 460800:
					baud = rfid.api.SUPPORTED_BAUDRATE._460800;
					break;
				case 921600:
					baud = rfid.api.SUPPORTED_BAUDRATE._921600;
					break;
			}
			sampleObj.baudrate = baud;
		}
		else
		{
			Console.WriteLine("Please enter valid arguments...");
			return;
		}
        
        // A connection failure is printed inside ConnectToReader, and the menu still starts.
        sampleObj.ConnectToReader(sampleObj.comport,sampleObj.baudrate);
        sampleObj.Createmenu();
    }
    #endregion
}
}
