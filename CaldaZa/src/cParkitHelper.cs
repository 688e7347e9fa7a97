/*
 * Tracks which of twelve consecutive listener ports, starting at
 * cCommons.PARKIT_TRIGGER_LISTENER_BASEPORT, are taken, and reads or writes every flag under one
 * lock. GetFirstFreePort only reports a free port, so the caller must mark it taken through
 * ReserveListenerPort. Clear frees all the ports.
 */
using System.Collections.Generic;

namespace CaldaZa
{
	public class cParkitHelper
	{
		public const int PORT_NOMOREFREE = 0;

		public class CParkITListenerTakenDesc
		{
			int _iListenerPort;
			public int iListenerPort
			{
				get { return _iListenerPort; }
				set { _iListenerPort = value; }
			}

			bool _bTaken;
			public bool bTaken
			{
				get { return _bTaken; }
				set { _bTaken = value; }
			}

			public CParkITListenerTakenDesc(int piiListenerPort, bool pibTaken)
			{
				this.iListenerPort = piiListenerPort;
				this.bTaken = pibTaken;
			}

			public override string ToString()
			{
				return string.Format("Listener port: {0}, is taken: {1}", 
									this.iListenerPort, 
									this.bTaken);
			}
		}

		/// <summary>
		/// The list is fixed at twelve entries in port order, and only the taken flags change after
		/// construction.
		/// </summary>
		private List<CParkITListenerTakenDesc> lstParkITListenerTakens;

		private object oLock = new object();

		public cParkitHelper()
		{
			lstParkITListenerTakens = new List<CParkITListenerTakenDesc>();

			for (int c = 0; c < 12; ++c)
			{
				lstParkITListenerTakens.Add(new CParkITListenerTakenDesc(
					cCommons.PARKIT_TRIGGER_LISTENER_BASEPORT + c,false));
			}
		}

		public void Clear()
		{
			lock (oLock)
			{
				for (int iIndex = 0; iIndex < lstParkITListenerTakens.Count; ++iIndex)
				{
					lstParkITListenerTakens[iIndex].bTaken = false;
				}
			}
		}

		public bool ReserveListenerPort(int? piiListenerPort)
		{
			// Returns false for null or for a port outside the list; reserving a port that is
			// already taken still returns true.
			if (piiListenerPort == null) return false;

			bool bFound = false;

			lock (oLock)
			{
				for (int iIndex = 0; iIndex < lstParkITListenerTakens.Count && !bFound; ++iIndex)
				{
					if (lstParkITListenerTakens[iIndex].iListenerPort == piiListenerPort)
					{
						bFound = true;
						lstParkITListenerTakens[iIndex].bTaken = true;
					}
				}
			}

			return bFound;
		}

		public int GetFirstFreePort()
		{
			// Stays 0, which equals PORT_NOMOREFREE, when every port is taken; otherwise the loop
			// stops at the lowest untaken entry.
			int iParkITReceivePort = 0;

			lock (oLock)
			{
				for (int iIndex = 0; iIndex < lstParkITListenerTakens.Count && iParkITReceivePort ==0; ++iIndex)
				{
					if (!lstParkITListenerTakens[iIndex].bTaken)
					{
						iParkITReceivePort = lstParkITListenerTakens[iIndex].iListenerPort;
					}
				}
			}

			return iParkITReceivePort;
		}
	}
}
