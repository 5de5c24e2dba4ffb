/*
 * Wraps one USB-connected logger behind a connect/operate/close lifecycle. Connect opens a
 * deviceUSB link at 9600 on device number k and attaches a communicationUSBStick to it, and Close
 * releases both. Each operation returns false until both are present, then hands Comm to the LOG
 * instance in Logger, which does the device exchange. Around each call the optional progress bar
 * is set to 0 of 100 at the start, 100 on success and 0 on failure. Status goes from SEEKING to
 * CONNECTING on a good open, and the read operations set it to KEEPALIVE whatever their outcome.
 */
using System;
using System.Linq;
using System.Text;
using SolnoRel;
using TMLProgressBar;
using System.Resources;

namespace StickLogPro
{
    /// <summary>
    /// TSI object
    /// </summary>
    public class TSI
    {
        #region Global Variables

        /// <summary>
        /// Kept for the localized error text used in Connect's exception handler, and passed to the
        /// LOG constructor.
        /// </summary>
        private ResourceManager locRM;
        
        /// <summary>
        /// Connected Status
        /// </summary>
        public bool    Connected;
        
        /// <summary>
        /// TSI Status
        /// </summary>
        public STATUS  Status;

        /// <summary>
        /// TSI Communication Status
        /// </summary>
        public enum  STATUS
        {
            /// <summary>
            /// SEEKING is the state after construction and after a failed or throwing Connect.
            /// </summary>
            SEEKING     = 0,
            /// <summary>
            /// Set by a successful Connect; the read operations then replace it with KEEPALIVE.
            /// </summary>
            CONNECTING  = 1,
            LOGDOWNLOAD = 2,
            KEEPALIVE   = 3,
        };
        
        /// <summary>
        /// Progress Bar 
        /// </summary>
        private TMLProgressBar.TMLProgressBar ProgressBar;

        // Communication
        private deviceUSB       Link;
        /// <summary>
        /// Created only after Link.open succeeds and bound to Link with setReaderPort, so every
        /// operation checks both fields before use.
        /// </summary>
        private communicationUSBStick Comm;
        
        /// <summary>
        /// Only written in Connect's exception handler; a later successful Connect does not clear
        /// it.
        /// </summary>
        private string LastError;         // last COMM error
            
        /// <summary>
        /// Device Disk Access
        /// </summary>
        public LOG Logger;

        #endregion

        /// <summary>
        /// TSI Constructor
        /// </summary>
        /// <param name="ProgressBar">Progress Bar Instance</param>
        /// <param name="locRM">Resource Manager for localized strings</param>
        public TSI(TMLProgressBar.TMLProgressBar ProgressBar, ResourceManager locRM)
        {
            this.locRM = locRM;
            this.ProgressBar = ProgressBar;
            Connected = false;
            Status = STATUS.SEEKING;
            Link = null;
            Comm = null;
            LastError = "";
            // Logger is created once here and kept across Close and Connect, so values it holds
            // from earlier reads stay after a reconnect.
            Logger = new LOG(locRM);
        }

        /// <summary>
        /// Get Information from the TSI Logger
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetInfo()
        {
            // Without an open connection the method returns false before touching the progress bar
            // or Status.
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar !=  null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // Logger.UnitType is passed to GetNotes only after Logger.GetInfo(Comm) has returned
            // true, so the notes request comes after the info read in this sequence.
            if (Logger.GetInfo(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 50;
                // Status becomes KEEPALIVE on every path past the connection check, including both
                // failure branches.
                Status = STATUS.KEEPALIVE;
                if (Logger.GetNotes(Comm, Logger.UnitType))
                {
                    if (ProgressBar != null)
                        ProgressBar.Value = 100;
                    Status = STATUS.KEEPALIVE;
                    return true;
                }
                else
                {
                    if (ProgressBar != null)
                        ProgressBar.Value = 0;
                    Status = STATUS.KEEPALIVE;
                    return false;
                }
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                Status = STATUS.KEEPALIVE;
                return false;
            }
        }

        /// <summary>
        /// Get Calibration from the TSI
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetCalibration()
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // Same shape as GetInfo with a single device call: bar 0, then 100 or 0, and KEEPALIVE
            // in both outcomes.
            if (Logger.GetCalibration(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                Status = STATUS.KEEPALIVE;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                Status = STATUS.KEEPALIVE;
                return false;
            }
        }

        /// <summary>
        /// Get Current Values From the TSI
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetCurrentValues()
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // Like GetInfo, this passes Logger.UnitType, so it uses whatever unit type the Logger
            // holds at call time.
            if (Logger.GetCurrentValues(Comm, Logger.UnitType))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                Status = STATUS.KEEPALIVE;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                Status = STATUS.KEEPALIVE;
                return false;
            }
        }

        /// <summary>
        /// Get Firmware Version & Resets
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetFirmVerResets()
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // Passes Logger.UnitType, so the value is whatever the Logger holds at the time of the
            // call.
            if (Logger.GetFirmVerResets(Comm, Logger.UnitType))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                Status = STATUS.KEEPALIVE;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                Status = STATUS.KEEPALIVE;
                return false;
            }
        }

        /// <summary>
        /// Get the TSI Notes
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetNotes()
        {
            // Unlike the other operations, this neither sets Maximum nor resets the bar at the
            // start and leaves Status unchanged; only a failure touches the bar, setting it to 0.
            if (Comm == null || Link == null)
                return false;
            if (!Logger.GetNotes(Comm, Logger.UnitType))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Get the TSI Data
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool GetData()
        {
            if (Comm == null || Link == null)
                return false;
            // Reads everything in a fixed chain: info, calibration, firmware and resets, notes,
            // then the data itself. The first failing step sets the bar to 0 and returns false, so
            // later steps are skipped.
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
                ProgressBar.Refresh();
            }
            // The bar advances 0, 10, 20, 30, 40 as each step succeeds, with Refresh called after
            // each change.
            if (!Logger.GetInfo(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            if (ProgressBar != null)
            {
                ProgressBar.Value = 10;
                ProgressBar.Refresh();
            } 
            if (!Logger.GetCalibration(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            if (ProgressBar != null)
            {
                ProgressBar.Value = 20;
                ProgressBar.Refresh();
            }
            if (!Logger.GetFirmVerResets(Comm, Logger.UnitType))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            if (ProgressBar != null)
            {
                ProgressBar.Value = 30;
                ProgressBar.Refresh();
            }
            if (!Logger.GetNotes(Comm, Logger.UnitType))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            if (ProgressBar != null)
            {
                ProgressBar.Value = 40;
                ProgressBar.Refresh();
            }
            // The progress bar itself is handed to Logger.GetData, so between 40 and the final 100
            // its value is whatever that call sets.
            if (!Logger.GetData(Comm, Logger.UnitType, ProgressBar))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            // Unlike GetInfo, this method never changes Status on any path.
            if (ProgressBar != null)
            {
                ProgressBar.Value = 100;
                ProgressBar.Refresh();
            }
            return true;
        }

        /// <summary>
        /// Stop The TSI Mission
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool StopMission()
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // Mission control calls (stop, set calibration, start, retries) set only the bar and
            // leave Status unchanged.
            if (Logger.StopMission(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
        }

        /// <summary>
        /// Set Calibration
        /// </summary>
        /// <returns>True = Successful</returns>
        public bool SetCalib()
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            if (Logger.SetCalib(Comm))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
        }

        /// <summary>
        /// Start The TSI Mission
        /// </summary>
        /// <param name="SumNotes">Number of Notes</param>
        /// <param name="StartDelay">Start Delay</param>
        /// <returns>True = Successful</returns>
        public bool StartMission(short SumNotes, uint StartDelay)
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
            }
            // SumNotes and StartDelay are passed through unchanged, along with the bar, so
            // Logger.StartMission can move it before it is set to 100 or 0 here.
            if (Logger.StartMission(Comm, SumNotes, StartDelay, ProgressBar))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 100;
                return true;
            }
            else
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
        }

        /// <summary>
        /// Init Retries
        /// </summary>
        /// <param name="Retries">Number of Retries</param>
        /// <returns>True = Successful</returns>
        public bool initRetries(byte Retries)
        {
            if (Comm == null || Link == null)
                return false;
            if (ProgressBar != null)
            {
                ProgressBar.Maximum = 100;
                ProgressBar.Value = 0;
                ProgressBar.Refresh();
            }
            // Retries goes to Logger.initRetries together with the bar; as in GetData, the bar is
            // set to 100 only after that call returns true.
            if (!Logger.initRetries(Comm, Retries, ProgressBar))
            {
                if (ProgressBar != null)
                    ProgressBar.Value = 0;
                return false;
            }
            if (ProgressBar != null)
            {
                ProgressBar.Value = 100;
                ProgressBar.Refresh();
            }
            return true;
        }

        /// <summary>
        /// Close the connection
        /// </summary>
        public void Close()
        {
            // Comm is freed before Link is closed because Comm was attached to Link by
            // setReaderPort.
            if (Comm != null)
            {
                Comm.freeReaderPort();      
                Comm = null;
            }
            if (Link != null)
            {
                Link.close();             
                Link = null;
            }
            // Status is not reset here, so it keeps its last value after closing.
            Connected = false;
        }
       
        /// <summary>
        /// Connect TSI
        /// </summary>
        /// <param name="k">Device Number</param>
        public void Connect(int k)
        {
            try
            {
                // Any previous connection is released first, in the same order as Close, so
                // calling Connect again does not keep the old port held.
                if(Comm != null)
                {
                    Comm.freeReaderPort();      
                    Comm = null;
                }

                if(Link != null)
                {
                    Link.close();             
                    Link = null;
                }

                // k selects the device and 9600 is the rate passed to open.
                Link =  new deviceUSB();      
                if (Link.open(k, 9600))
                {                    
                    Comm =  new communicationUSBStick();      
                    Comm.setReaderPort(Link);    
                    // Connected and CONNECTING are set only after Comm is bound to the open Link.
                    Connected = true;
                    Status = STATUS.CONNECTING;
                    // Resets the bar to its own Minimum rather than 0, without touching Maximum.
                    if (ProgressBar != null)
                        ProgressBar.Value = ProgressBar.Minimum;
                    return;
                }
                else
                {
                    // On a failed open the new Link is closed and the object returns to SEEKING
                    // with Connected false.
                    if (Comm != null)
                        Comm.freeReaderPort();      
                    Link.close();             
                    Connected = false;
                    Comm = null;
                    Status = STATUS.SEEKING;
                    return;
                }
            }
            catch (Exception) 
            {
                // Exceptions are not rethrown. The earlier connection is already released, so the
                // device shows as not connected; LastError records the failure.
                LastError = locRM.GetString("strCOMMError");//"Communications Error";	
                Connected = false;
                Status = STATUS.SEEKING;
            }
        }

    }
}
