/*
 * Collects repeated plate readings and picks the one read most often. cTipp keeps a fixed number
 * of slots, each with a distinct plate, its read count, an image and a file name. AddTipp fills or
 * counts slots and signals when a plate has been read often enough. GetBest and GetTipps return
 * the result as cTippReturn objects with the image encoded to bytes, and ClearTipps frees the
 * slots for reuse.
 */
using System;
using gx;

namespace CaldaZa
{
	/// <summary>
	/// One slot, where an empty np marks it as free. It starts with a fresh gxImage and a null file
	/// name.
	/// </summary>
	class cTippElement
	{
		public string np;
		public gxImage img;
		public int counter;
		public string filename;

		public cTippElement()
		{
			np=string.Empty;
			img = new gxImage();
			counter=0;
		}
	}

	/// <summary>
	/// class for returning the best numberplateimages...
	/// </summary>
	[Serializable()]
	public class cTippReturn
	{
		public string sNP;
		public byte[] ayImg;
		public int iCounter;
		private bool bValid;
		public string sFileName;

		public bool IsValid 
		{
			get {return bValid;}
		}

		public cTippReturn()
		{
			this.sNP = string.Empty;
			this.iCounter = 0;
			this.sFileName = string.Empty;
			this.ayImg = null;
			this.bValid = false;
		}
		
		/// <summary>
		/// SaveToMem may throw; then ayImg stays null and IsValid is false, while the text fields
		/// are still filled.
		/// </summary>
		public cTippReturn(string pisNP, gxImage pigxImg, int piiCounter, string pisFilename)
		{
			this.sNP = pisNP;
			this.iCounter = piiCounter;
			this.sFileName = pisFilename;

			try 
			{
				this.ayImg = pigxImg.SaveToMem(2);
				this.bValid = true;
			}
			catch
			{
				this.bValid = false;
			}
		}
	}
	
	/// <summary>
	/// Statistics for afternote-nubmerplate recognition / correction..
	/// </summary>
	public class cTipp
	{
		private cTippElement[] Tipps;
		private int tippNum;
		private int enough;

		public cTipp(int num, int need)
		{
			enough = need;
			tippNum = num;
			Tipps = new cTippElement[num];
			for(int i=0;i<num;i++)
			{
				Tipps[i]=new cTippElement();
			}
		}

		/// <summary>
		/// Rejects empty plates and plates that parse as a long, such as 123456. A 7-character
		/// reading of I, three letters and three digits loses its I, so IABC123 counts as ABC123.
		/// </summary>
		public bool AddTipp(string np, gxImage img, string filename)
		{
			if(np == string.Empty || np == "")
				return false;
			
			long ll;
			if(Int64.TryParse(np,out ll))
				return false;
			
			//Dummy IR am anfang entfernen
			if(np.Length == 7 && np[0] == 'I' && Char.IsLetter(np[1])  && Char.IsLetter(np[2]) && Char.IsLetter(np[3])  && Char.IsDigit(np[4])  && Char.IsDigit(np[5])  && Char.IsDigit(np[6]) ) 			
				np = np.Substring(1);

			// Slots fill from index 0 without gaps, so the first empty slot ends the search. A
			// repeated plate bumps its count and returns true once the count reaches enough: with
			// enough 3, the first two reads return false and the third and later ones return true.
			// The slot image is replaced only while the count is below 2, so it ends up holding
			// the second read's image.
			int i = 0;
			do 
			{
				if(Tipps[i].np == np)
				{
					if (Tipps[i].counter < 2)
					{
						Tipps[i].img = img; 
						Tipps[i].filename = filename;
					}
					Tipps[i].counter ++;

					return (Tipps[i].counter >= enough);
				}
				if(Tipps[i].np == string.Empty)
				{
					Tipps[i].np=np;
					Tipps[i].img = img; 
					Tipps[i].filename = filename;
					Tipps[i].counter = 1; 
					return false;
				}
				i++;
			}
			while (i < tippNum);
			
			// Every slot holds another plate, so the reading is dropped. Passing an image hands it
			// over: a slot keeps it, or it is disposed here.
			try
			{
				if(img!=null)
					img.Dispose();
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Picks the slot with the highest count; on a tie the lowest index wins because the
		/// comparison is strict. If any slot has been counted, it returns true with that slot's
		/// plate, image and count.
		/// </summary>
		public bool GetBest(ref string np, ref gxImage img, ref int hit)
		{
			int top=0;
			int topi = 0;
			int i;

			// first we search for the highest confidence number plate
			for(i=0;i<tippNum;i++)
			{
				if(Tipps[i].counter> top)
				{
					topi = i;
					top=Tipps[i].counter;
				}
			}
			np = Tipps[topi].np;
			img = Tipps[topi].img;
			hit = Tipps[topi].counter;
	
			// if there isn't one, we search for the longest number plate
			if (top > 0)
				return true;

			int len = 0;

			for (i = 0;i < tippNum; i++)
			{
				if (Tipps[i].np.Length > len)
				{
					topi = i;
					len = Tipps[i].counter;					
				}
			}
			np = Tipps[topi].np;
			img = Tipps[topi].img;
			hit = Tipps[topi].counter;

			if (len > 0)
				return true;
			return false;
		}

		public cTippReturn GetBest()
		{
			string np = string.Empty;
			string filename = string.Empty;
			gxImage img = new gxImage();
			int hit = 0;
			if(GetBest(ref np, ref img, ref hit))
				return new cTippReturn(np,img,hit,filename);
			return null;
		}

		/// <summary>
		/// Returns null, not an empty array, when no slot reaches needToHit. Otherwise it returns
		/// one entry per qualifying slot in slot order, each with its image encoded anew.
		/// </summary>
		public cTippReturn[] GetTipps(int needToHit)
		{
			int c = 0;
			cTippReturn[] r = null;

			for (int i=0; i< tippNum; i++)
			{
				if (Tipps[i].counter >= needToHit)
				{
					c++;
					if (r == null)
						r = new cTippReturn[1];
					else
						Array.Resize(ref r, c);
					r[c-1] = new cTippReturn(Tipps[i].np, Tipps[i].img, Tipps[i].counter, Tipps[i].filename);
				}
			}

			return r;	
		}

		/// <summary>
		/// Disposes each slot's image and sets it to null, leaving every slot free for AddTipp.
		/// Errors while clearing are ignored.
		/// </summary>
		public void ClearTipps()
		{
			for(int i = 0;i < Tipps.Length; i++)
			{
				try
				{
					if(this.Tipps[i] != null)
					{
						this.Tipps[i].np = string.Empty;
						this.Tipps[i].counter = 0;
						this.Tipps[i].filename = string.Empty;	
						try
						{
							if(this.Tipps[i].img != null)
							{
								this.Tipps[i].img.Dispose();
							}
						}
						catch {}
						this.Tipps[i].img = null;
					}
				}
				catch{}
			}
		}
	}
}
