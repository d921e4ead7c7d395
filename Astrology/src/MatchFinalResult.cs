/*
 * Holds a list of MatchArray entries, two names and a final Results value with its text; only the
 * list is created.
 */
using System.Collections.Generic;

namespace Astrology
{
	public class MatchFinalResult
	{
		//to store, string, fname, mname, results
		public List<MatchArray> ResultList;

		public string fName;
		public string mName;
		public Results FinalResult;
		public string FinalResultStr;

		public MatchFinalResult()
		{
			ResultList = new List<MatchArray>();
		}
	}
}
