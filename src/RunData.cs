/*
 * Holds one logged run's fields and orders runs by the field named in ssort. genCustomArrayList
 * fills customArray from the delimited sCustom string.
 */
using System;
using System.Collections;

namespace PCRunLog
{
	public    class RunData:IComparable
	{
		public DateTime theDateTime;
		public string sType = "";
		public string sCategory = "";
		public int iType;
		public int iDuration;
		public decimal dDistance;
		public string sDistanceUnits = "";
		public string sShoeID = "";
		public string sComments = "";
		public string sCustom = "";
		public int iIndex=0;
		public string ssort = "";
		public string sLaps = "";
		public ArrayList customArray = null;

		public RunData()
		{
			customArray = new ArrayList();
		}

		public void genCustomArrayList()
		{
			//handle custom fields - sCustom ---
	  string[] vCustom ;
	  string delim="(#)";
			if (sCustom != "")
			{
				// Pieces are split on the "(#)" marker and empty pieces are skipped, so "a(#)(#)b"
				// adds "a" and "b"; each call appends, so calling twice repeats them.
				vCustom = sCustom.Split(new string[] {delim}, StringSplitOptions.None);
				string sTemp="";
				for(int i = 0;i < vCustom.Length;i++)
				{
					sTemp=vCustom[i];
					if (sTemp != "")
					{
						customArray.Add (sTemp);
					}
				}
			 
			}
		}

		

		

		public int Compare(object x, object y)
		{
			return 0;
		}

		/// <summary>
		/// The sort key is this instance's ssort, matched case-insensitively; an unrecognised key
		/// makes every pair equal, and a non-RunData argument fails the cast.
		/// </summary>
		public int CompareTo(object x)
		{
		   RunData r = (RunData)x;
			if (ssort.ToLower() == "year")
			{
				return theDateTime.Year.CompareTo(r.theDateTime.Year);
			}
			if (ssort.ToLower() == "month")
			{
				// Only the month is compared, so March of two different years compare equal.
				return theDateTime.Month.CompareTo(r.theDateTime.Month);
				
			}
			if (ssort.ToLower() == "duration")
			{
				return iDuration.CompareTo(r.iDuration);
				
			}
			if (ssort.ToLower() == "distance")
			{
				return dDistance.CompareTo(r.dDistance);
				
			}
			if (ssort.ToLower() == "date")
			{
				return theDateTime.CompareTo(r.theDateTime);
				
			}
			return 0;
		}

		
	}
}
