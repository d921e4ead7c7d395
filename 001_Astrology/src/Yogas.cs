using System;
using System.Collections;

namespace Astrology
{
	// SIGNATURES ONLY: the yoga rules are being written.
	public class Yogas
	{
		public ArrayList AllYogaList = new ArrayList();
		public ArrayList AllApplicableYogaList = new ArrayList();
		public ArrayList AllApplicableBenificialYogaList = new ArrayList();

		public Yogas(HoroscopeInData HoroInData) { }
	}
}
