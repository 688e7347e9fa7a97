/*
 * Drives a barrier through a Parkit camera's GPIO output and mirrors the camera's GPIO input to an
 * optional GUI callback. Start probes which of two command sets the camera answers and starts a
 * polling timer whose tick reads the input and raises the callback when the state changes.
 * OpenBarrier sets the output high with retries and pauses that polling while it runs, then queues
 * a thread-pool worker that sleeps for OpenTimer and calls CloseBarrier to set the output low.
 * Init supplies OpenTimer from the spot data, and Stop waits for a pending close before returning.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using CaldaZa;

namespace Parkit
{
    /// <summary>
    /// Parkit camera.
    /// </summary>
    public class cParkitWrapperANPR : BelriLin.cParkitWrapperBase
    {
        /// <summary>
        /// No. max of barrier open retry num.
        /// </summary>
        public const int BARRIER_RETRYNUM_OPEN = 1;

        /// <summary>
        /// No. max of barrier close retry num.
        /// </summary>
        public const int BARRIER_RETRYNUM_CLOSE = 3;

        /// <summary>
        /// Timeout multiplier for close barrier after successful barrier open.
        /// </summary>
        public const int BARRIER_CLOSE_TIMEOUT_MULTIPLIER = 3;

        /// <summary>
        /// The period of polling camera GPIO state (output).
        /// </summary>
        private const int POLLING_CAMERA_GPIOSTATE = 100;

        /// <summary>
        /// The period of polling `trigger/triggerto` state (output).
        /// </summary>
        private const int POLLING_TRIGGER_CHECKTIMEOUT = 300;

        public const int PARKIT_CONFIGURE_GPIO_SAMPLERATE = 100;

        /// <summary>
        /// Additional wait time in [ms], which is required for Parkit cameras for stable reading.
        /// </summary>
        public const int PARKIT_CONFIGURE_GPIO_OFFSET_SECUREMS = 300;

        /// <summary>
        /// Value the camera reports for an active input. The poll compares it, as the string "1",
        /// with the "input" or "gpin" entry of the reply.
        /// </summary>
        public const int PARKIT_GPIO_INPUT_SET = 1;

        /// <summary>
        /// Camera firmware version.
        /// </summary>
        private enum ECameraFirmware
        {
            /// <summary>
            /// Set before detection and kept if neither probe in Start gets an answer. OpenBarrier
            /// and CloseBarrier then send both command sets.
            /// </summary>
            NotSpecified = 0,
            /// <summary>
            /// Chosen only when the getgpin probe fails and getinput answers with an "input" key.
            /// </summary>
            Fw_Before_3_2_x = 1,
            /// <summary>
            /// Chosen when getgpin answers with a "gpin" key. It is probed first, so it wins when
            /// both would answer.
            /// </summary>
            Fw_3_2_x = 2
        }
        /// <summary>
        /// Set by Start and read by the timer tick and both barrier methods to pick the command
        /// set.
        /// </summary>
        private ECameraFirmware eCameraFirmware = ECameraFirmware.NotSpecified;

        #region "Private attributes"

        private CaldaZa.cPerfLogEntryLogic oPerfLog;
        /// <summary>
        /// Volatile because the timer thread writes it while other threads read it through
        /// bCameraGPIOState.
        /// </summary>
        private volatile bool bCameraGPIOState_private = false;
        /// <summary>
        /// Started by StartOpenBarrierMeasurement and reset at the end of every OpenBarrier, so the
        /// reported times are measured from that start call.
        /// </summary>
        private Stopwatch swOpenBarrierTime = new Stopwatch();
        /// <summary>
        /// Attempts made by the latest OpenBarrier. It is reset to 0 at the start of each call.
        /// </summary>
        private volatile int iOpenBarrierNum = 0;
        private Timer tmrGPIOTriggerState = null;
        private CaldaZa.dlgOnTriggerStateChangeGUI onTriggerStatechangeGui = null;
        /// <summary>
        /// Remembers whether the callback was null on the previous tick, so a newly set callback is
        /// given the current state once even when that state has not changed.
        /// </summary>
        private bool bIsPrevOnTriggerStatechangeGuiNull;
        /// <summary>
        /// Milliseconds the barrier stays open before the close worker runs. It also scales how
        /// long Stop waits.
        /// </summary>
        private int nOpenTimer;
        private bool bInited = false;
        /// <summary>
        /// Delay in ms before the open commands are sent, copied from cCommons.BarrierOpenSleep on
        /// each Start.
        /// </summary>
        private int iSleepBeforeOpenBarrier = 0;
        private DateTime dtBarrierLastOpened_private;
        /// <summary>
        /// True from the start of OpenBarrier until CloseBarrier finishes. Stop polls it.
        /// </summary>
        private bool bWaitForBarrierClose = false;
        private double dOpenBarrierFirstMS_private;
        private double dOpenBarrierLastMS_private;
        /// <summary>
        /// Set while OpenBarrier runs, so timer ticks return early and do not query the camera
        /// between output commands.
        /// </summary>
        private volatile bool bPauseGPIOTriggerQuery = false;

        #endregion

        #region "Public properties"

        //-----------------------------------------------
        public bool bCameraGPIOState
        {
            get { return bCameraGPIOState_private; }
            private set { bCameraGPIOState_private = value; }
        }
        //-----------------------------------------------
        /// <summary>
        /// Datetime of last open barrier event.
        /// </summary>
        public DateTime dtBarrierLastOpened
        {
            get { return dtBarrierLastOpened_private; }
            private set { dtBarrierLastOpened_private = value; }
        }
        //-----------------------------------------------
        /// <summary>
        /// Count of OpenBarrier called.
        /// </summary>
        public int OpenBarrierNum
        {
            get { return iOpenBarrierNum; }
            set { iOpenBarrierNum = value; }
        }
        //-----------------------------------------------
        /// <summary>
        /// Elapsed time [ms] of first OpenBarrier.
        /// </summary>
        public double OpenBarrierFirstMS
        {
            get { return dOpenBarrierFirstMS_private; }
            private set { dOpenBarrierFirstMS_private = value; }
        }
        //-----------------------------------------------
        /// <summary>
        /// Elapsed time [ms] of last OpenBarrier.
        /// </summary>
        public double OpenBarrierLastMS
        {
            get { return dOpenBarrierLastMS_private; }
            private set { dOpenBarrierLastMS_private = value; }
        }
        //-----------------------------------------------
        /// <summary>
        /// True: the camera is initialized. False: somethiong went wrong.
        /// </summary>
        public bool Inited
        {
            get { return bInited; }
        }
        //-----------------------------------------------
        public int OpenTimer
        {
            get
            {
                return nOpenTimer;
            }
            set
            {
                nOpenTimer = value;
            }
        }
        //-----------------------------------------------

        #endregion

        #region "Public methods"

        //-----------------------------------------------
        public cParkitWrapperANPR() : this(null) { }
        //-----------------------------------------------
        public cParkitWrapperANPR(CaldaZa.cPerfLogEntryLogic proPerfLog)
        {
            // A null perf log is accepted, and the parameterless constructor passes null.
            this.oPerfLog = proPerfLog;
            // Starts true, so the first tick after a callback is registered reports the state even
            // when it equals the initial false.
            this.bIsPrevOnTriggerStatechangeGuiNull = true;
        }
        //-----------------------------------------------
        public void SetOnTriggerStateChangeGUI(CaldaZa.dlgOnTriggerStateChangeGUI ontriggerchange)
        {
            // The tick reads this field on the timer thread, so a new handler takes effect at the
            // next poll.
            this.onTriggerStatechangeGui = ontriggerchange;
        }
        //-----------------------------------------------
        public void ClearOpenBarrierCounters()
        {
            swOpenBarrierTime.Reset();
            iOpenBarrierNum = 0;
            OpenBarrierFirstMS = 0;
            OpenBarrierLastMS = 0;
            // MinValue marks that no open has been recorded.
            dtBarrierLastOpened = DateTime.MinValue;
        }
        //-----------------------------------------------
        public void StartOpenBarrierMeasurement()
        {
            // Reset, then Start, so timing restarts from zero. OpenBarrier reads its first and
            // last times against this point.
            swOpenBarrierTime.Reset();
            swOpenBarrierTime.Start();
        }
        //-----------------------------------------------
        public override void Stop()
        {
            Stopwatch osw_timeout = null;
            osw_timeout = new Stopwatch();

            // The base stop runs first. Disposing the timer afterwards means no new ticks are
            // scheduled.
            base.Stop();
            try
            {
                if (tmrGPIOTriggerState != null)
                {
                    tmrGPIOTriggerState.Dispose();
                    tmrGPIOTriggerState = null;
                }
            }
            catch { }
            finally
            {
                if (osw_timeout != null)
                    osw_timeout.Reset();
            }

            // If a close is pending, this waits in 50 ms steps up to OpenTimer*3 ms for
            // CloseBarrier to clear the flag. With OpenTimer 2000 the limit is 6000 ms, which
            // covers the worker's 2000 ms sleep plus close retries.
            if (bWaitForBarrierClose)
            {
                osw_timeout.Reset();
                try
                {
                    osw_timeout.Start();
                    while (bWaitForBarrierClose && osw_timeout.ElapsedMilliseconds < OpenTimer * BARRIER_CLOSE_TIMEOUT_MULTIPLIER)
                    {
                        Thread.Sleep(50);
                    }
                }
                catch { }
                finally
                {
                    if (osw_timeout != null)
                        osw_timeout.Reset();
                }
            }
        }
        //-----------------------------------------------
        public override void Start()
        {
            iSleepBeforeOpenBarrier = cCommons.BarrierOpenSleep;

            // ***********
            // new firmware versions use 3.2.x+ mode 
            // old firmware versions (3.1.x+ and 3.0.x+) use old `getinput` mode
            eCameraFirmware = ECameraFirmware.NotSpecified;

            Dictionary<string, string> odic_result;
            bool obOK;

            // get gpionin
            odic_result = getParkITResult("/trigger/gpiotrigger"
                                            , "getgpin&wfilter=1"
                                            , string.Empty
                                            , out obOK);

            // A reply holding "gpin" identifies 3.2.x firmware. A null or empty reply leaves the
            // mode unset.
            if (odic_result != null && odic_result.Count > 0 && odic_result.ContainsKey("gpin"))
                eCameraFirmware = ECameraFirmware.Fw_3_2_x;

            // The older command is probed only when the newer one gave no "gpin" answer.
            if (eCameraFirmware == ECameraFirmware.NotSpecified)
            {
                // get getinput
                odic_result = getParkITResult("/trigger/gpiotrigger"
                                                , "getinput"
                                                , string.Empty
                                                , out obOK);

                if (odic_result != null && odic_result.Count > 0 && odic_result.ContainsKey("input"))
                    eCameraFirmware = ECameraFirmware.Fw_Before_3_2_x;
            }
            // ***********

            tmrGPIOTriggerState = new Timer(new TimerCallback(gpioTriggerStateTimerTick), null, POLLING_CAMERA_GPIOSTATE, POLLING_CAMERA_GPIOSTATE);
            // The timer created above first fires after 100 ms and repeats every 100 ms. This
            // sleep gives the first polls time to set bCameraGPIOState before the base Start runs.
            Thread.Sleep(500);
            base.Start();
        }
        //-----------------------------------------------
        private void gpioTriggerStateTimerTick(object state)
        {
            bool obOK;
            bool obVal = false;
            Dictionary<string, string> dicResult;

            // Ticks are skipped while OpenBarrier runs. The timer keeps its period, so polling
            // resumes on the first tick after the flag clears.
            if (bPauseGPIOTriggerQuery)
                return;

            // Stop nulls the field after disposing the timer, so a tick that was already queued
            // returns here.
            if (tmrGPIOTriggerState == null)
                return;

            try
            {
                // Halts the timer while this tick queries the camera, so ticks do not overlap when
                // a request takes longer than 100 ms. The finally block re-arms it.
                tmrGPIOTriggerState.Change(Timeout.Infinite, Timeout.Infinite);

                bool bCalled = false;

                // With unknown firmware the getinput query runs first, and getgpin runs only if
                // getinput gave no "input" key. With known firmware only that firmware's query
                // runs.
                if (eCameraFirmware == ECameraFirmware.Fw_Before_3_2_x || (eCameraFirmware != ECameraFirmware.Fw_3_2_x && eCameraFirmware == ECameraFirmware.NotSpecified && !bCalled))
                {
                    dicResult = getParkITResult("/trigger/gpiotrigger"
                                                , "getinput"
                                                , string.Empty
                                                , out obOK);

                    // A null reply or a missing key leaves obVal false, so an unanswered poll
                    // reads as inactive.
                    if (dicResult != null && dicResult.Count > 0 && dicResult.ContainsKey("input"))
                    {
                        // The input is active only when the value is exactly "1". Any other text
                        // reads as false.
                        obVal = dicResult["input"] == PARKIT_GPIO_INPUT_SET.ToString();
                        bCalled = true;
                    }
                }

                if (eCameraFirmware == ECameraFirmware.Fw_3_2_x || (eCameraFirmware != ECameraFirmware.Fw_Before_3_2_x && eCameraFirmware == ECameraFirmware.NotSpecified && !bCalled))
                {
                    dicResult = getParkITResult("/trigger/gpiotrigger"
                                                , "getgpin&wfilter=1"
                                                , string.Empty
                                                , out obOK);

                    if (dicResult != null && dicResult.Count > 0 && dicResult.ContainsKey("gpin"))
                    {
                        obVal = dicResult["gpin"] == PARKIT_GPIO_INPUT_SET.ToString();
                        bCalled = true;
                    }
                }

            }
            catch(Exception ex)
            {
                AddToLog("An error occured in ParkIT.gpioTriggerStateTimerTick()! Exception: " + ex.ToString(), eVC_LogLevel.MsgCritical);
                // A poll that throws also reports the input as inactive.
                obVal = false;
            }
            finally
            {
                try
                {
                    // The callback fires when the state changes, or on the first tick after it was
                    // set. For example, with the state false, a callback just set and the input
                    // still false, it fires once with false.
                    if (( this.onTriggerStatechangeGui != null && obVal != bCameraGPIOState)
                        ||
                        ( this.onTriggerStatechangeGui != null && bIsPrevOnTriggerStatechangeGuiNull == true)
                    )
                    {
                        try
                        {
                            // Handler exceptions are logged here, so the state update and the
                            // timer re-arm below still run.
                            this.onTriggerStatechangeGui(obVal);
                        }
                        catch (Exception ex)
                        {
                            AddToLog("An error occured in ParkIT trigger state change handler! Exception: " + ex.ToString(), eVC_LogLevel.MsgCritical);
                        }
                    }

                    bCameraGPIOState = obVal;
                    // Recorded on every tick, so clearing the callback and setting it again causes
                    // one more report.
                    bIsPrevOnTriggerStatechangeGuiNull = this.onTriggerStatechangeGui == null;

                    // Re-armed only if Stop has not cleared the timer.
                    if (tmrGPIOTriggerState != null)
                        tmrGPIOTriggerState.Change(POLLING_CAMERA_GPIOSTATE, POLLING_CAMERA_GPIOSTATE);
                }
                catch { }
            }
        }
        //-----------------------------------------------
        public override void Init(CaldaZa.cSpotData pioInitData, CaldaZa.dlgIntf_Log pidlgOnLog, bool pibCollectLiveImage)
        {
            // The base Init runs outside the try, so its exceptions reach the caller.
            base.Init(pioInitData, pidlgOnLog, pibCollectLiveImage);
            try
            {
                bInited = false;

                // If pioInitData is null this line throws. The catch logs the error and Inited
                // stays false.
                nOpenTimer = pioInitData.OpenTime;

                bInited = true;

            }
            catch (Exception ex)
            {
                if (pioInitData != null && pioInitData.Name != null)
                    AddToLog(string.Format("Failed to initialize camera `{0}`! Exception: {1}", pioInitData.Name, ex.Message), eVC_LogLevel.MsgCritical);
                else
                    AddToLog(string.Format("Failed to initialize camera (camera name is null)! Exception: {0}", ex.Message), eVC_LogLevel.MsgCritical);
            }
        }
        //-----------------------------------------------
        /// <summary>
        /// Open barrier.
        /// </summary>
        /// <param name="piiRetryNum"></param>
        /// <returns></returns>
        public bool OpenBarrier(int piiRetryNum)
        {
            bool obOk = false;

            // Polling stays paused for the whole call, including the pre-open delay and the
            // retries.
            this.bPauseGPIOTriggerQuery = true;

            try
            {
                iOpenBarrierNum = 0;

                // Set before any command, so a concurrent Stop waits for the close that the
                // finally block queues.
                this.bWaitForBarrierClose = true;

                if (iSleepBeforeOpenBarrier > 0)
                    Thread.Sleep(iSleepBeforeOpenBarrier);

                AddToLog(string.Format("Opening barrier after {0} ms. delay...", iSleepBeforeOpenBarrier), eVC_LogLevel.MsgInfo);

                // Makes up to piiRetryNum+1 attempts, stopping at the first success. For example,
                // piiRetryNum 1 gives at most two attempts 100 ms apart, and a negative value
                // gives none.
                for (int i = 0; !(obOk) && i <= piiRetryNum; i++)
                {
                    // ***************
                    // set GPIO output to high
                    if (eCameraFirmware == ECameraFirmware.Fw_Before_3_2_x || eCameraFirmware == ECameraFirmware.NotSpecified)
                    {
                        getParkITResult("trigger/gpiotrigger", "setoutput", "1", out obOk);
                        getParkITResult("trigger/gpiotrigger", "outpins", "1", out obOk);
                    }
                    // Unknown firmware also gets the 3.2.x command, and that command's result then
                    // sets obOk.
                    if (eCameraFirmware == ECameraFirmware.Fw_3_2_x || eCameraFirmware == ECameraFirmware.NotSpecified)
                    {
                        getParkITResult("trigger/gpiotrigger", "gpout=1&wfilter=", "1", out obOk);
                    }
                    // ***************

                    iOpenBarrierNum++;
                    // The first-attempt time comes from the stopwatch. It is 0 unless
                    // StartOpenBarrierMeasurement ran first.
                    if (i == 0)
                        OpenBarrierFirstMS = swOpenBarrierTime.ElapsedMilliseconds;

                    if (obOk == false && i < piiRetryNum)
                    {
                        Thread.Sleep(100);
                    }
                }

                swOpenBarrierTime.Stop();
                // This time includes the pre-open delay, all attempts and the sleeps between them.
                OpenBarrierLastMS = swOpenBarrierTime.ElapsedMilliseconds;

                // Recorded even when every attempt failed.
                dtBarrierLastOpened = DateTime.Now;
            }
            catch(Exception ex)
            {
                obOk = false;
                AddToLog("Failed to open barrier! " + ex.Message, eVC_LogLevel.MsgCritical);
            }
            finally
            {
                this.bPauseGPIOTriggerQuery = false;
                // Reset makes the next call report 0 unless measurement is restarted.
                swOpenBarrierTime.Reset();
                // Queued after success, failure or exception alike, so CloseBarrier runs OpenTimer
                // ms later whatever the open outcome.
                ThreadPool.QueueUserWorkItem(new WaitCallback(workerCloseBarrier));
            }

            if (obOk)
                AddToLog(string.Format("NEW EVENT: barrier opened (no. of attemts: {0}, full time (ms): {1}, first open time (ms): {2})"
                                        , iOpenBarrierNum
                                        , OpenBarrierLastMS
                                        , OpenBarrierFirstMS)
                        , eVC_LogLevel.Msg);
            else
                AddToLog(string.Format("NEW EVENT: barrier open failed (no. of attemts: {0}, elapsed ms: {1})."
                                        , iOpenBarrierNum
                                        , OpenBarrierLastMS)
                        , eVC_LogLevel.MsgCritical);

            return obOk;
        }
        //-----------------------------------------------
        private void workerCloseBarrier(object param)
        {
            // Runs on a thread-pool thread. The sleep is how long the barrier stays open.
            Thread.Sleep(nOpenTimer);
            // Three retries allow up to four close attempts.
            CloseBarrier(BARRIER_RETRYNUM_CLOSE);
        }
        //-----------------------------------------------
        /// <summary>
        /// Close barrier.
        /// </summary>
        /// <param name="piiRetryNum"></param>
        /// <returns></returns>
        public bool CloseBarrier(int piiRetryNum)
        {
            bool obOk = false;

            AddToLog("Closing barrier...", eVC_LogLevel.MsgInfo);
            // Uses the same retry shape as OpenBarrier: at most piiRetryNum+1 attempts, 100 ms
            // apart, stopping on success. With unknown firmware the last command sent decides
            // obOk.
            for (int i = 0; !(obOk) && i <= piiRetryNum; i++)
            {
                // ***************
                // set GPIO output to low
                if (eCameraFirmware == ECameraFirmware.Fw_Before_3_2_x || eCameraFirmware == ECameraFirmware.NotSpecified)
                {
                    getParkITResult("trigger/gpiotrigger", "setoutput", "0", out obOk);
                    getParkITResult("trigger/gpiotrigger", "outpins", "0", out obOk);
                }
                if (eCameraFirmware == ECameraFirmware.Fw_3_2_x || eCameraFirmware == ECameraFirmware.NotSpecified)
                {
                    getParkITResult("trigger/gpiotrigger", "gpout=0&wfilter=", "1", out obOk);
                }
                // ***************

                if (obOk == false && i < piiRetryNum)
                {
                    Thread.Sleep(100);
                }
            }

            if (obOk)
                AddToLog("Barrier closed.", eVC_LogLevel.MsgInfo);
            else
                AddToLog("Barrier close failed.", eVC_LogLevel.MsgCritical);

            // Cleared even on failure, so Stop stops waiting once closing has been tried.
            bWaitForBarrierClose = false;

            return obOk;
        }
        //-----------------------------------------------
        /// <summary>
        /// Set cam to default state.
        /// </summary>
        /// <returns></returns>
        public bool SetCamDefault()
        {
            bool obOk = true;
            try
            {
                Dictionary<string, string> odicResult;

                string oStr = string.Format("Set camera defaults for {0}.", ipaCameraIPAddr);

                // The reply of each step is logged, but obOk reflects only the second command.
                odicResult = getParkITResult("trigger/eventman", "cmd", "reset", out obOk);

                oStr += string.Format(" Reset trigger/eventman: `{0}`.", formatParkITResult(odicResult, ","));

                Thread.Sleep(100);

                odicResult = getParkITResult("trigger/eventman", "cmd", "start", out obOk);
                oStr += string.Format(" Start trigger/eventman: `{0}`.", formatParkITResult(odicResult, ","));

                AddToLog(oStr, eVC_LogLevel.Msg);
            }
            catch (Exception ex)
            {
                obOk = false;
                AddToLog(string.Format("Failed to set camera defaults! {0}", ex.Message), eVC_LogLevel.MsgCritical);
            }

            return obOk;
        }
        //-----------------------------------------------
        /// <summary>
        /// Get camera log entries.
        /// </summary>
        /// <returns></returns>
        public List<string> GetCamLog()
        {
            List<string> olEntries = new List<string>();
            try
            {
                bool obOk;
                Dictionary<string, string> odicResult = getParkITResult("logging/logstream", "getlog", string.Empty, out obOk);

                // Each value of the returned dictionary becomes one entry, and the keys are
                // dropped. A null result throws here, is logged, and an empty list is returned.
                olEntries.AddRange(odicResult.Values);

            }
            catch (Exception ex)
            {
                AddToLog(string.Format("Failed to get camera log entries! {0}", ex.Message), eVC_LogLevel.MsgCritical);
            }

            return olEntries;
        }

        #endregion
    }
}
