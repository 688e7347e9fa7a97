/*
 * Keeps a process-wide registry that binds ANPR spots to overview spots, keyed by the pair of spot
 * IDs, and runs one camera wrapper per overview spot that all bindings naming it share. Add stores
 * a binding and starts the overview camera if none is running for that ID. Remove drops a binding
 * and stops the camera only when no other binding still uses it. Image and ping queries go through
 * the running wrapper, and a no-signal JPEG can stand in for a missing image. One recursive
 * reader-writer lock guards the bindings, and failures are reported through the delegate given to
 * SetOnLog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System;
using CaldaZa;
using BelriLin.Properties;

namespace BelriLin
{
    public static class cOverviewSpotHandler
    {
        #region internal
        
        /// <summary>
        /// Pairs an ANPR spot ID with the overview spot data bound to it; GetCurrentLiveImages
        /// reads the overview ID and spot data from these items.
        /// </summary>
        public class CBindItem
        {
            private long m_iSptIdANPR;
            private CaldaZa.cSpotData m_oSpotDataOverview;

            public CBindItem(long piiSptIdANPR, cSpotData pioSpotDataOverview)
            {
                oSpotDataOverview = pioSpotDataOverview;
                iSptIdANPR = piiSptIdANPR;
            }

            public long                                                    iSptIdANPR
            {
                get
                {
                    return m_iSptIdANPR;
                }
                set
                {
                    m_iSptIdANPR = value;
                }
            }

            public cSpotData                                               oSpotDataOverview
            {
                get
                {
                    return m_oSpotDataOverview;
                }
                set
                {
                    m_oSpotDataOverview = value;
                }
            }
        }

        #endregion

        #region internal fields
        /// <summary>
        /// Recursion is needed because Remove holds the write lock while safeStopOverviewCam takes
        /// the read lock in getBindingsOfOverviewCam.
        /// </summary>
        private static ReaderWriterLockSlim rwlockBindings = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// The (ANPR ID, overview ID) key stops the same pair from being bound twice, while one
        /// overview spot may still sit under many ANPR spots.
        /// </summary>
        private static Dictionary<KeyValuePair<long, long>, CBindItem> dictBindings = new Dictionary<KeyValuePair<long, long>, CBindItem>();
        /// <summary>
        /// One started wrapper per overview spot ID, shared by every binding that names that
        /// overview spot.
        /// </summary>
        private static Dictionary<long, cParkitWrapperBase> dictOverviewCamWrappers = new Dictionary<long, cParkitWrapperBase>();
        private static dlgIntf_Log onLog = null;
        private static byte[] ayNoSignalPic = null;

        #endregion

        #region constructors
        static cOverviewSpotHandler()
        {
            try
            {
                ayNoSignalPic = cCommons.ImageToByteArray(Resources.no_connect, ImageFormat.Jpeg);
            }
            catch
            {
                // An empty array rather than null, so a substituted no-signal image is still
                // non-null.
                ayNoSignalPic = new byte[0];
            }
        }
        #endregion

        #region public/interface methods
        public static void Stop()
        {
            Clear();
        }

        /// <summary>
        /// Bindings are emptied first, so getBindingsOfOverviewCam then counts zero for each camera
        /// and safeStopOverviewCam's last-binding check passes for all of them.
        /// </summary>
        public static void Clear()
        {
            try
            {
                rwlockBindings.EnterWriteLock();
                dictBindings.Clear();
            }
            finally
            {
                rwlockBindings.ExitWriteLock();
            }

            foreach (KeyValuePair<long, cParkitWrapperBase> camKvp in dictOverviewCamWrappers)
                safeStopOverviewCam(camKvp.Key);

            dictOverviewCamWrappers.Clear();
            
        }

        public static void SetOnLog(dlgIntf_Log pidlgOnLog)
        {
            onLog = pidlgOnLog;
        }

        /// <summary>
        /// Returns true only when a new binding was stored. Example: Add(5, spot 9) twice returns
        /// true and then false. The binding stays stored even if the camera start fails, because
        /// that failure is only logged.
        /// </summary>
        public static bool Add(long piiSptIdANPR, cSpotData pioSpotDataOverview)
        {
            bool bExistBefore = true;

            // A spot bound to itself is refused; bExistBefore is still true here, so the result is
            // false and nothing is stored.
            if (piiSptIdANPR == pioSpotDataOverview.ID)
                return !bExistBefore;

            CBindItem oDummy;
            KeyValuePair<long, long> key = createBindingsKey(piiSptIdANPR, pioSpotDataOverview.ID);
            try
            {
                rwlockBindings.EnterWriteLock();
                if (!dictBindings.TryGetValue(key, out oDummy))
                {
                    bExistBefore = false;
                    dictBindings.Add(key, new CBindItem(piiSptIdANPR, pioSpotDataOverview));
                    safeStartOverviewCam(pioSpotDataOverview);
                }

            }
            finally
            {
                rwlockBindings.ExitWriteLock();
            }

            return !bExistBefore;
        }

        /// <summary>
        /// Returns true when the pair was bound. The wrapper is removed only if safeStopOverviewCam
        /// reports that this was its last binding.
        /// </summary>
        public static bool Remove(long piiSptIdANPR, long piiSptIdOverview)
        {
            bool bExistBefore = false;
            CBindItem oDummy;
            KeyValuePair<long, long> key = createBindingsKey(piiSptIdANPR, piiSptIdOverview);

            try
            {
                rwlockBindings.EnterWriteLock();
                if (dictBindings.TryGetValue(key, out oDummy))
                {
                    bExistBefore = true;

                    // The count is taken before this binding is removed, so one remaining binding
                    // means this is the last. Example: overview 9 bound to ANPR 1 and 2; removing
                    // (1,9) counts 2 and the camera keeps running, then removing (2,9) counts 1
                    // and the camera is stopped and dropped.
                    if (safeStopOverviewCam(piiSptIdOverview))
                        dictOverviewCamWrappers.Remove(piiSptIdOverview);

                    dictBindings.Remove(key);
                }

            }
            finally
            {
                rwlockBindings.ExitWriteLock();
            }

            return bExistBefore;
        }

        /// <summary>
        /// Scans every binding under the read lock and returns a new list, which is empty when the
        /// ANPR ID has no bindings.
        /// </summary>
        public static List<CBindItem> GetBindings(long piiSptIdANPR)
        {
            List<CBindItem> oOverviewBindingItems = new List<CBindItem>();
            try
            {
                rwlockBindings.EnterReadLock();
                foreach (KeyValuePair<KeyValuePair<long, long>, CBindItem> kvp in dictBindings)
                {
                    if (getANPRIDFromBindingKey(kvp.Key) == piiSptIdANPR)
                        oOverviewBindingItems.Add(kvp.Value);
                }
            }
            finally
            {
                rwlockBindings.ExitReadLock();
            }

            return oOverviewBindingItems;
        }

        public static byte[] GetCurrentLiveImage(long piiSptIdOverview)
        {
            byte[] ayImage;
            cParkitWrapperBase oCamWrapper;

            // Gives null when no wrapper is registered, for example after a failed start.
            if (tryGetOverviewCam(piiSptIdOverview, out oCamWrapper))
                ayImage = oCamWrapper.GetCopyOfLastLiveImage();
            else
                ayImage = null;

            return ayImage;
        }

        /// <summary>
        /// Keyed by overview ID. The pair key means one ANPR ID holds each overview ID at most
        /// once, so Add below never meets a duplicate key. When the flag is false, missing images
        /// stay null.
        /// </summary>
        public static Dictionary<long, CLiveImageWithInfo> GetCurrentLiveImages(long piiSptIdANPR, bool pibUseNoSignalImageWhenNull)
        {
            Dictionary<long, CLiveImageWithInfo> oLiveImages = new Dictionary<long, CLiveImageWithInfo>();
            byte[] ayImage;
            foreach (CBindItem oItem in
                GetBindings
                    (piiSptIdANPR))
            {
                ayImage = GetCurrentLiveImage(oItem.oSpotDataOverview.ID);
                if (pibUseNoSignalImageWhenNull && ayImage == null)
                    ayImage = ayNoSignalPic;

                oLiveImages.Add
                    (oItem.oSpotDataOverview.ID,
                    new CLiveImageWithInfo
                        (oItem.oSpotDataOverview, ayImage)
                    );
            }

            return oLiveImages;
        }

        public static bool CheckCamera(long piiSptIdOverview)
        {
            bool ok = false;
            cParkitWrapperBase oCamera;
            // False when no camera is running; otherwise the wrapper's ping result.
            if (tryGetOverviewCam(piiSptIdOverview, out oCamera))
                ok = oCamera.PingCamera();
            return ok;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Looks the running camera of an overview spot up under the read lock, since Add inserts
        /// cameras under the write lock from other threads.
        /// </summary>
        private static bool tryGetOverviewCam(long piiSptIdOverview, out cParkitWrapperBase pooCamera)
        {
            try
            {
                rwlockBindings.EnterReadLock();
                return dictOverviewCamWrappers.TryGetValue(piiSptIdOverview, out pooCamera);
            }
            finally
            {
                rwlockBindings.ExitReadLock();
            }
        }

        private static KeyValuePair<long, long> createBindingsKey(long piiSptIdANPR, long piiSptIdOverview)
        {
            return new KeyValuePair<long, long>(piiSptIdANPR, piiSptIdOverview);
        }

        private static long getANPRIDFromBindingKey(KeyValuePair<long, long> pikvpBindingKey)
        {
            		// The ANPR ID is the pair's Key, matching the order used in createBindingsKey.
            		return pikvpBindingKey.Key;
        }

        /// <summary>
        /// Returns every binding that uses the given overview camera.
        /// </summary>
        private static List<CBindItem> getBindingsOfOverviewCam(long piiSptIdOverview)
        {
            	List<CBindItem> oOverviewBindingItems = new List<CBindItem>();
try
{
	rwlockBindings.EnterReadLock();
	foreach (KeyValuePair<KeyValuePair<long, long>, CBindItem> kvp in dictBindings)
	{
		if (kvp.Value.oSpotDataOverview.ID == piiSptIdOverview)
			oOverviewBindingItems.Add(kvp.Value);
	}
}
finally
{
	rwlockBindings.ExitReadLock();
}

return oOverviewBindingItems;
        }

        private static long getRunningOverviewCamKey(long piiSptIdOverview)
        {
            		// -1 means "not running". This method takes no lock itself; it is reached from
            		// Add, which holds the write lock.
            		return dictOverviewCamWrappers.ContainsKey(piiSptIdOverview) ? piiSptIdOverview : -1;
        }

        /// <summary>
        /// Only the Videologix type is started. Any other type throws into the catch, which logs,
        /// shows a message box and registers no wrapper.
        /// </summary>
        private static void safeStartOverviewCam(cSpotData pioSpotDataOverview)
        {
            		if (getRunningOverviewCamKey(pioSpotDataOverview.ID) == -1)
{
	try
	{
		switch (pioSpotDataOverview.CameraType)
		{
			case eCameraType.Videologix:
				cParkitWrapperBase oOverviewCam = new cParkitWrapperBase();
				oOverviewCam.Init(pioSpotDataOverview, onLog, false);
				// A failed ping only logs; the camera is still started and registered.
				if (!oOverviewCam.PingCamera())
					onLog(string.Format("Failed to connect to overview camera {0}!", pioSpotDataOverview.LaneCameraAddress), eVC_LogLevel.Error);
				oOverviewCam.Start();
				// Registered only after Init and Start succeed, so after a failure a later Add for
				// this overview spot tries again.
				dictOverviewCamWrappers.Add(pioSpotDataOverview.ID, oOverviewCam);
				break;
			default:
				throw new Exception(string.Format("Wrong overview camera type: `{0}`!", pioSpotDataOverview.CameraType));
		}
	}
	catch (Exception ex)
	{
		string msg = string.Format("{0} {1}!", pioSpotDataOverview.Name, Language.GetControlText("cSpot.StartupFailed"));
		onLog(string.Format("{0} Reason: {1}", msg, ex.Message), eVC_LogLevel.Error);
		frmMessageBox.Show(null, msg);
	}
}
        }

        /// <summary>
        /// Returns true when a wrapper exists and at most one binding uses it. The result is set
        /// before Stop, so Remove still drops a wrapper whose Stop threw.
        /// </summary>
        private static bool safeStopOverviewCam(long piiSptIdOverview)
        {
            	bool bSuccess = false;
cParkitWrapperBase oOverviewCam;
if (dictOverviewCamWrappers.TryGetValue(piiSptIdOverview, out oOverviewCam))
{
	// The count is zero when called from Clear, because the bindings were already emptied.
	if (getBindingsOfOverviewCam(piiSptIdOverview).Count <= 1)
	{
		try
		{
			bSuccess = true;
			if (oOverviewCam != null)
				oOverviewCam.Stop();
		}
		catch (Exception oEx)
		{
			onLog(string.Format("Failed to stop overview camera (spt_Id: {0}). Reason: {1}", piiSptIdOverview, oEx.Message), eVC_LogLevel.Error);
		}
	}
}
return bSuccess;
        }
        #endregion

    }
}
