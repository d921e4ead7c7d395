/*
 * Scores how well a female and a male Horoscope match. The constructor runs up to three checks
 * chosen by MatchNeedFlags: ten star comparisons, a papa-value balance with a Kuja position test,
 * and a dasa-timing test. Each builder fills its own holder (StarMatch, PapaSamya or DasaMatch)
 * and appends one or two MatchArray entries to FinalResult.ResultList. A skipped check gets Good
 * results, so it cannot lower the combined verdict. Every displayed text comes from the SQLite
 * HeadStrings table, in the female horoscope's language column. GetNeededMatchFlags builds the
 * flags from the current user's registry.
 */
using System;
using System.Collections.Generic;

namespace Astrology
{
    public class Match
    {
        /// <summary>
        /// Gathers the per-check MatchArray entries, both names and the combined verdict with its
        /// text. It is created up front so that the builders can append to ResultList.
        /// </summary>
        public MatchFinalResult FinalResult = new MatchFinalResult();
        public StarMatch StarMatch;
        public PapaSamya PapaSamya;
        public DasaMatch DasaMatch;
        /// <summary>
        /// Connection string shared by every HeadStrings lookup in the builders and in the verdict
        /// text.
        /// </summary>
        string DataConnString;

        public Match(Horoscope HoroF, Horoscope HoroM, MatchNeedFlags mFlags)
        {
            // Assigned before any builder runs, because each builder reads its texts through it.
            DataConnString = Miscellaneous.GetSQLiteProphetURI();

            FinalResult.mName = HoroM.Name;
            FinalResult.fName = HoroF.Name;

            // With star matching off, only the overall Result is set to Good. StarMatchList and
            // Total keep what they held, and no Star entry is added to ResultList.
            if (mFlags.StarMatch)
                BuildStarMatch(HoroF,HoroM);
            else
                StarMatch.Result = Results.Good;

            // BuildPapasamya sets both the papa result and the Kuja result. Skipping it sets both
            // to Good and adds no entries.
            if (mFlags.Papasamya)
                BuildPapasamya(HoroF, HoroM, mFlags);
            else
            {
                PapaSamya.ResultPapa = Results.Good;
                PapaSamya.ResultKuja = Results.Good;
            }

            // Skipping the dasa check marks both dasa tests Good and adds no entries.
            if (mFlags.DasaMatch)
                BuildDasaMatch(HoroF, HoroM);
            else
            {
                DasaMatch.EqualDasaResult = Results.Good;
                DasaMatch.DasaOverlapResult = Results.Good;
            }

            // The verdict starts at Good and can only be lowered. The Average test runs before the
            // Bad test, so any Bad condition wins over an Average one.
            FinalResult.FinalResult = Results.Good;

            // A dasa clash lowers the verdict only to Average. Papa results of Average or Neutral
            // leave it untouched, and so does a VeryGood star result. Example: star Good, Kuja
            // Average and no dasa clash give Average.
            if (StarMatch.Result == Results.Average || PapaSamya.ResultKuja == Results.Average
                || DasaMatch.EqualDasaResult == Results.Bad || DasaMatch.DasaOverlapResult == Results.Bad)
                FinalResult.FinalResult = Results.Average;
            
            // A Bad star total, papa balance or Kuja result forces Bad, even when the Average test
            // above also matched.
            if (StarMatch.Result == Results.Bad || PapaSamya.ResultPapa == Results.Bad || 
                PapaSamya.ResultKuja == Results.Bad)
                FinalResult.FinalResult = Results.Bad;

            // Good reads text MatPapa28, Bad reads MatPapa29, and anything else (Average) reads
            // MatPapa30.
            if (FinalResult.FinalResult == Results.Good)
                FinalResult.FinalResultStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa28");
            else if (FinalResult.FinalResult == Results.Bad)
                FinalResult.FinalResultStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa29");
            else
                FinalResult.FinalResultStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa30");
        }

        /// <summary>
        /// Builds both dasa lists and runs two tests over their first eight entries, so each list
        /// must hold at least eight periods. Each test starts Good. On its first hit it turns Bad
        /// and appends the Bad word once, then it appends every further hit. With no hit it appends
        /// the Good word instead.
        /// </summary>
        private void BuildDasaMatch(Horoscope HoroF, Horoscope HoroM)
        {
            List<string> ResultWords;
            MatchArray mArr;
            // ResultWords holds the result words, indexed by the numeric value of Results.
            ResultWords = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "Result", 0, 4);
            // Each list is built from that person's own balance of dasa, time and language. Period
            // names therefore follow each person's language, while the headings follow the
            // female's.
            DasaMatch.FemaleDasaList = Horoscope.BuildDasaList(HoroF.BalanceDasa, HoroF.Time, HoroF.Language);
            DasaMatch.MaleDasaList = Horoscope.BuildDasaList(HoroM.BalanceDasa, HoroM.Time, HoroM.Language);
            
            // Overlap test: any two periods whose start dates lie fewer than 180 days apart. A
            // period that ended before today is skipped, on either side.
            DasaMatch.DasaOverlapResult = Results.Good;
            DasaMatch.DasaOverlapStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa26");
            for (int f = 0; f < 8; f++)
            {
                if (DasaMatch.FemaleDasaList[f].EndDT < DateTime.Today)
                    continue;
                
                for (int m = 0; m < 8; m++)
                {
                    if (DasaMatch.MaleDasaList[m].EndDT < DateTime.Today)
                        continue;

                    // Math.Abs makes the order irrelevant, and TimeSpan.Days counts only whole
                    // days. Example: starts that are 111 days apart in either order are a hit,
                    // while 200 days apart is not.
                    if (Math.Abs(DasaMatch.FemaleDasaList[f].StartDT.Subtract(DasaMatch.MaleDasaList[m].StartDT).Days) < 180)
                    {
                        // Only the first hit switches the result and appends the Bad word. Later
                        // hits only append their own pair.
                        if (DasaMatch.DasaOverlapResult == Results.Good)
                        {
                            DasaMatch.DasaOverlapResult = Results.Bad;
                            DasaMatch.DasaOverlapStr += " " + ResultWords[(int)Results.Bad] + ". ";
                        }
                        // Each hit appends "female name:start..male name:start, " with dates
                        // formatted as dd-MM-yyyy.
                        DasaMatch.DasaOverlapStr += DasaMatch.FemaleDasaList[f].DasaName + ":" + 
                            DasaMatch.FemaleDasaList[f].StartDT.ToString("dd-MM-yyyy") + ".." + 
                            DasaMatch.MaleDasaList[m].DasaName + ":" + 
                            DasaMatch.MaleDasaList[m].StartDT.ToString("dd-MM-yyyy") + ", ";
                    }
                }
            }
            // No pair matched, so the Good word closes the text.
            if(DasaMatch.DasaOverlapResult == Results.Good)
                DasaMatch.DasaOverlapStr += " " + ResultWords[(int)Results.Good] + ".";

            // Equal-dasa test: the same DasaNo appears in both lists and the two periods overlap.
            // Only female periods are filtered by end date here. Male periods are compared no
            // matter when they ended.
            DasaMatch.EqualDasaResult = Results.Good;
            DasaMatch.EqualDasaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa27");
            for (int f = 0; f < 8; f++)
            {
                if (DasaMatch.FemaleDasaList[f].EndDT < DateTime.Today)
                    continue;
                
                for (int m = 0; m < 8; m++)
                {
                    if (DasaMatch.FemaleDasaList[f].DasaNo == DasaMatch.MaleDasaList[m].DasaNo)
                    {
                        // A hit is a male period that starts inside the female span, listed from
                        // male start to female end. Failing that, it is a male period that ends
                        // inside the female span, listed from female start to male end. A male
                        // period that starts before and ends after the female one meets neither
                        // test. Example: female span days 100 to 300 and male start day 250 list
                        // the range 250...300.
                        if ((DasaMatch.MaleDasaList[m].StartDT >= DasaMatch.FemaleDasaList[f].StartDT) &&
                            (DasaMatch.MaleDasaList[m].StartDT <= DasaMatch.FemaleDasaList[f].EndDT))
                        {
                            if (DasaMatch.EqualDasaResult == Results.Good)
                            {
                                DasaMatch.EqualDasaResult = Results.Bad;
                                DasaMatch.EqualDasaStr += " " + ResultWords[(int)Results.Bad] + ". ";
                            }
							DasaMatch.EqualDasaStr += DasaMatch.MaleDasaList[m].DasaName + ": " + 
                                DasaMatch.MaleDasaList[m].StartDT.ToString("dd-MM-yyyy") + "..." + 
                                DasaMatch.FemaleDasaList[f].EndDT.ToString("dd-MM-yyyy") + ", ";
                        }
                        else if ((DasaMatch.MaleDasaList[m].EndDT >= DasaMatch.FemaleDasaList[f].StartDT) &&
                            (DasaMatch.MaleDasaList[m].EndDT <= DasaMatch.FemaleDasaList[f].EndDT))
                        {
                            if (DasaMatch.EqualDasaResult == Results.Good)
                            {
                                DasaMatch.EqualDasaResult = Results.Bad;
                                DasaMatch.EqualDasaStr += " " + ResultWords[(int)Results.Bad] + ". ";
                            }
							DasaMatch.EqualDasaStr += DasaMatch.MaleDasaList[m].DasaName + ": " +
                                DasaMatch.FemaleDasaList[f].StartDT.ToString("dd-MM-yyyy") + "..." +
                                DasaMatch.MaleDasaList[m].EndDT.ToString("dd-MM-yyyy") + ", ";
                        }
                    }
                }
            }
            // No equal-dasa overlap was found, so the Good word closes the text.
            if (DasaMatch.EqualDasaResult == Results.Good)
                DasaMatch.EqualDasaStr += " " + ResultWords[(int)Results.Good] + ".";

            // mArr is a value type, since its fields are set without construction. Each Add
            // therefore stores a copy, and reusing mArr for the second entry leaves the first
            // intact. The overlap entry is always added before the equal-dasa entry.
            mArr.MatchType = MatchType.DasaOverlap; mArr.MatchResult = DasaMatch.DasaOverlapResult; mArr.MatchResultString = DasaMatch.DasaOverlapStr;
            FinalResult.ResultList.Add(mArr);
            mArr.MatchType = MatchType.EqualDasa; mArr.MatchResult = DasaMatch.EqualDasaResult; mArr.MatchResultString = DasaMatch.EqualDasaStr;
            FinalResult.ResultList.Add(mArr);
        }

        /// <summary>
        /// Compares the papa totals (male minus female) and the Kuja positions. It adds a PapaSamya
        /// entry and then a KujaPapa entry to ResultList.
        /// </summary>
        private void BuildPapasamya(Horoscope HoroF, Horoscope HoroM, MatchNeedFlags mFlags)
        {
            List<string> ResultWords;
            MatchArray mArr;
            
            ResultWords = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "Result", 0, 4);
            // RasiBased picks the rasi or the bhava totals, both for the difference and for its
            // text. The Kuja test below always uses the rasi values.
            if (mFlags.RasiBased)
                PapaSamya.Difference = HoroM.PapaValuesRasi.Total - HoroF.PapaValuesRasi.Total;
            else
                PapaSamya.Difference = HoroM.PapaValuesBhava.Total - HoroF.PapaValuesBhava.Total;


            // The text is the MatPapa21 heading followed by "male total - female total =
            // difference", each number to two decimals.
            PapaSamya.DifferenceStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa21");
			if (mFlags.RasiBased)
				PapaSamya.DifferenceStr += HoroM.PapaValuesRasi.Total.ToString("0.00") + " - " + HoroF.PapaValuesRasi.Total.ToString("0.00") + " = " + PapaSamya.Difference.ToString("0.00");
			else
				PapaSamya.DifferenceStr += HoroM.PapaValuesBhava.Total.ToString("0.00") + " - " + HoroF.PapaValuesBhava.Total.ToString("0.00") + " = " + PapaSamya.Difference.ToString("0.00");


			// Bands: below 0 is Bad, 0 to 2 is Good, above 2 up to 4 is Average, and above 4 is
			// Neutral. Example: male 12.50 and female 10.00 give 2.50, which is Average.
			if (PapaSamya.Difference < 0)
                PapaSamya.ResultPapa = Results.Bad;
            else if (PapaSamya.Difference <= 2)
                PapaSamya.ResultPapa = Results.Good;
            else if (PapaSamya.Difference <= 4)
                PapaSamya.ResultPapa = Results.Average;
            else
                PapaSamya.ResultPapa = Results.Neutral;

            // Good and Average share text MatPapa22, Bad uses MatPapa23 and Neutral uses
            // MatPapa24. Of these results, only Bad affects the final verdict.
            if (PapaSamya.ResultPapa == Results.Bad)
                PapaSamya.ResultPapaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa23");
            else if ((PapaSamya.ResultPapa == Results.Good) || (PapaSamya.ResultPapa == Results.Average))
                PapaSamya.ResultPapaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa22");
            else
                PapaSamya.ResultPapaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa24");

            mArr.MatchType = MatchType.PapaSamya; mArr.MatchResult = PapaSamya.ResultPapa; mArr.MatchResultString = PapaSamya.ResultPapaStr;
            FinalResult.ResultList.Add(mArr);

            // The tests run in order and the first that fits wins. Neither chart having KujaPapam,
            // or both positions being 0, gives VeryGood. Equal nonzero positions give Good. When
            // one position is 0, the other being 7 or 8 gives Bad and any other value gives
            // Average. Two different nonzero positions give Average. Example: female at 8 and male
            // at 0 give Bad.
            if (HoroF.PapaValuesRasi.KujaPapam == false && HoroM.PapaValuesRasi.KujaPapam == false)
                PapaSamya.ResultKuja = Results.VeryGood;
            else if (HoroF.PapaValuesRasi.KujaPosition == 0 && HoroM.PapaValuesRasi.KujaPosition == 0)
                PapaSamya.ResultKuja = Results.VeryGood;
            else if (HoroF.PapaValuesRasi.KujaPosition == HoroM.PapaValuesRasi.KujaPosition)
                PapaSamya.ResultKuja = Results.Good;
            else if (HoroM.PapaValuesRasi.KujaPosition == 0)
            {
                if (HoroF.PapaValuesRasi.KujaPosition == 7 || HoroF.PapaValuesRasi.KujaPosition == 8)
                    PapaSamya.ResultKuja = Results.Bad;
                else
                    PapaSamya.ResultKuja = Results.Average;
            }
            else if (HoroF.PapaValuesRasi.KujaPosition == 0)
            {
                if (HoroM.PapaValuesRasi.KujaPosition == 7 || HoroM.PapaValuesRasi.KujaPosition == 8)
                    PapaSamya.ResultKuja = Results.Bad;
                else
                    PapaSamya.ResultKuja = Results.Average;
            }
            else
                PapaSamya.ResultKuja = Results.Average;

            // The texts for Good, Bad and Average share one prefix. They differ only in the
            // appended result word.
            if (PapaSamya.ResultKuja == Results.VeryGood)
                PapaSamya.ResultKujaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa19");
            else if (PapaSamya.ResultKuja == Results.Good)
                PapaSamya.ResultKujaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa20") + ResultWords[(int)Results.Good];
            else if (PapaSamya.ResultKuja == Results.Bad)
                PapaSamya.ResultKujaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa20") + ResultWords[(int)Results.Bad];
            else
                PapaSamya.ResultKujaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "MatPapa20") + ResultWords[(int)Results.Average];
            

            mArr.MatchType = MatchType.KujaPapa; mArr.MatchResult = PapaSamya.ResultKuja; mArr.MatchResultString = PapaSamya.ResultKujaStr;
            FinalResult.ResultList.Add(mArr);
        }

        /// <summary>
        /// Ten star comparisons. Each one's result is used as an index into ResultWords, and the
        /// results are summed to rate the pair.
        /// </summary>
        private void BuildStarMatch(Horoscope HoroF, Horoscope HoroM)
        {
            List<string> ResultWords;
            MatchArray mArr;

            // Ten slots, one per comparison. Each slot gets a heading (SMatch1, then SMatch8 to
            // SMatch16), a result and that result's word.
            StarMatch.StarMatchList = new StarMatchEntries[10];
            
            ResultWords = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "Result", 0, 4);
            StarMatch.StarMatchList[0].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch1");
            // Index 2 of ThePlanet supplies the Position and RasiNumber used by the first three
            // comparisons. The later comparisons read Panchanga values.
            StarMatch.StarMatchList[0].MatchResult = GetRasiPorutham(HoroF.ThePlanet[2].Position, HoroM.ThePlanet[2].Position);
            StarMatch.StarMatchList[0].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[0].MatchResult];

            StarMatch.StarMatchList[1].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch8");
            // Each rasi number is first mapped through Planets.GetKingPlanetofRasi, and the two
            // returned planets are compared.
            StarMatch.StarMatchList[1].MatchResult = RasiAdhipaPorutham(Planets.GetKingPlanetofRasi(HoroF.ThePlanet[2].RasiNumber),
                Planets.GetKingPlanetofRasi(HoroM.ThePlanet[2].RasiNumber));
            StarMatch.StarMatchList[1].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[1].MatchResult];

            StarMatch.StarMatchList[2].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch9");
            StarMatch.StarMatchList[2].MatchResult = VasyaPorutham(HoroF.ThePlanet[2].RasiNumber, HoroM.ThePlanet[2].RasiNumber);
            StarMatch.StarMatchList[2].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[2].MatchResult];

            StarMatch.StarMatchList[3].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch10");
            StarMatch.StarMatchList[3].MatchResult = GanaPorutham(HoroF.Panchanga.Ganam, HoroM.Panchanga.Ganam);
            StarMatch.StarMatchList[3].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[3].MatchResult];
            
            StarMatch.StarMatchList[4].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch11");
            StarMatch.StarMatchList[4].MatchResult = YoniPorutham(HoroF.Panchanga.Yoni, HoroM.Panchanga.Yoni);
            StarMatch.StarMatchList[4].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[4].MatchResult];
            
            StarMatch.StarMatchList[5].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch12");
            // DhinaPorutham receives both whole Panchanga values because it needs StarPada as well
            // as Star.
            StarMatch.StarMatchList[5].MatchResult = DhinaPorutham(HoroF.Panchanga, HoroM.Panchanga);
            StarMatch.StarMatchList[5].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[5].MatchResult];
            
            StarMatch.StarMatchList[6].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch13");
            StarMatch.StarMatchList[6].MatchResult = MahendhraPorutham(HoroF.Panchanga.Star, HoroM.Panchanga.Star);
            StarMatch.StarMatchList[6].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[6].MatchResult];
            
            StarMatch.StarMatchList[7].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch14");
            StarMatch.StarMatchList[7].MatchResult = SthreeDheerghaPorutham(HoroF.Panchanga.Star, HoroM.Panchanga.Star);
            StarMatch.StarMatchList[7].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[7].MatchResult];
            
            StarMatch.StarMatchList[8].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch15");
            StarMatch.StarMatchList[8].MatchResult = RejjuPorutham(HoroF.Panchanga.Star, HoroM.Panchanga.Star);
            StarMatch.StarMatchList[8].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[8].MatchResult];
            
            StarMatch.StarMatchList[9].MatchName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch16");
            StarMatch.StarMatchList[9].MatchResult = VedhaPorutham(HoroF.Panchanga.Star, HoroM.Panchanga.Star);
            StarMatch.StarMatchList[9].MatchValueStr = ResultWords[(Int32)StarMatch.StarMatchList[9].MatchResult];

            // Total adds the numeric values of the ten results onto whatever Total already held.
            // It is then halved and banded: below 4 is Bad, 4 to 5 is Average, above 5 and below 7
            // is Good, and 7 or more is VeryGood. Example: a sum of 12 halves to 6, which is Good.
            for (int i = 0; i < 10; i++)
                StarMatch.Total += (int)(StarMatch.StarMatchList[i].MatchResult);

            StarMatch.TotalHeading = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch17");
            StarMatch.Total /= 2;
            if (StarMatch.Total < 4)
                StarMatch.Result = Results.Bad;
            else if (StarMatch.Total >= 4 && StarMatch.Total <= 5)
                StarMatch.Result = Results.Average;
            else if (StarMatch.Total > 5 && StarMatch.Total < 7)
                StarMatch.Result = Results.Good;
            else if (StarMatch.Total >= 7)
                StarMatch.Result = Results.VeryGood;

            StarMatch.ResultHeading = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + HoroF.Language, "IdStr", "SMatch18");
            StarMatch.ResultString = ResultWords[(Int32)StarMatch.Result];

            // The Star entry's text joins the total heading and the total, then the result heading
            // and the result word.
            mArr.MatchType = MatchType.Star; mArr.MatchResult = StarMatch.Result; 
            mArr.MatchResultString = StarMatch.TotalHeading + StarMatch.Total.ToString() + ", " + StarMatch.ResultHeading + StarMatch.ResultString;
            FinalResult.ResultList.Add(mArr);
        }

        /// <summary>
        /// Stars are indexes 0 to 26, and any other fStar throws from the array lookup. The result
        /// is Bad when mStar is fStar's entry in the table, or when both stars are among 4, 13 and
        /// 22. Otherwise it is Good.
        /// </summary>
        private Results VedhaPorutham(int fStar, int mStar)
        {
            // Most entries form mutual pairs, such as 0 with 17 and 5 with 21. The entries for 4,
            // 13 and 22 instead point round in a cycle. The three explicit checks below therefore
            // make every pair among them Bad in both directions.
            int[] stars = {17,16,15,14,13,21,20,19,18,26,25,24,23,22,3,2,1,0,8,7,6,5,4,12,11,10,9};
            if (stars[fStar] == mStar)
                return Results.Bad;
            if ((fStar == 4) && (mStar == 13 || mStar == 22))
                return Results.Bad;
            if ((fStar == 13) && (mStar == 4 || mStar == 22))
                return Results.Bad;
            if ((fStar == 22) && (mStar == 4 || mStar == 13))
                return Results.Bad;
            return Results.Good;
        }

        /// <summary>
        /// Looks up a group code for each star in Leg and compares the two codes.
        /// </summary>
        private Results RejjuPorutham(int fStar, int mStar)
        {
            // The codes repeat every six stars. The only codes one apart are 10 and 11, 20 and 21,
            // and 30 and 31.
            int[] Leg = {10,20,30,31,21,11,10,20,30,31,21,11,10,20,30,31,21,11,10,20,30,31,21,11,10,20,30};
            int index = Leg[mStar] - Leg[fStar];
            if (index < 0) index *= -1;
            // A difference above 1 is Good. Exactly 1 is Bad when the male code is 20 or 21, and
            // Average otherwise. A difference of 0 (same code) is Bad. Example: female star 3 (31)
            // with male star 2 (30) is Average, and female 4 (21) with male 1 (20) is Bad.
            if (index > 1)
                return Results.Good;
            else if (index == 1)
            {
                if (Leg[mStar] == 20 || Leg[mStar] == 21)
                    return Results.Bad;
                return Results.Average;
            }

            return Results.Bad;
        }

        /// <summary>
        /// Counts from the female star to the male star inclusive, wrapping so the count runs 1 to
        /// 27. A count over 13 is Good, under 8 is Bad, and 8 to 13 is Average. Example: female 20
        /// and male 5 give -14, which wraps to 13, so Average. The same star counts 1 and is Bad.
        /// </summary>
        private Results SthreeDheerghaPorutham(int fStar, int mStar)
        {
            int count = mStar - fStar + 1;
            if (count <= 0)
                count += 27;

            if (count > 13)
                return Results.Good;
            if (count < 8)
                return Results.Bad;
            return Results.Average;
        }

        /// <summary>
        /// Uses the same inclusive wrapped count as SthreeDheerghaPorutham. Only the counts 4, 7,
        /// 10, 13, 16, 19 and 25 are Good, and every other count is Bad.
        /// </summary>
        private Results MahendhraPorutham(int fStar, int mStar)
        {
            int count = mStar - fStar + 1;
            if (count <= 0)
                count += 27;
            switch (count)
            {
                case 4: case 7: case 10: case 13: case 16: case 19: case 25:
                    return Results.Good;
                default:
                    return Results.Bad;
            }
        }

        private Results DhinaPorutham(Panchaga fPanchaga, Panchaga mPanchaga)
        {
            Results result = Results.Good;
            int count = mPanchaga.Star - fPanchaga.Star + 1;
            if (count <= 0)
                count += 27;
            // Star count rules: counts 3, 5 and 7 are Bad. Counts 12 and 21 are Bad only for male
            // pada 1, counts 14 and 23 only for pada 4, and counts 16 and 25 only for pada 3.
            // Every other count stays Good.
            switch (count)
            {
                case 3:case 5:case 7:
                    result = Results.Bad;
                    break;
                case 12:
                    if (mPanchaga.StarPada == 1)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
                case 14:
                    if (mPanchaga.StarPada == 4)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
                case 16:
                    if (mPanchaga.StarPada == 3)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
                case 21:
                    if (mPanchaga.StarPada == 1)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
                case 23:
                    if (mPanchaga.StarPada == 4)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
                case 25:
                    if (mPanchaga.StarPada == 3)
                        result = Results.Bad;
                    else
                        result = Results.Good;
                    break;
            }
            // The second test measures in star quarters, wraps non-positive differences by 108,
            // and overrides the first test with Bad at 88 or 108. Example: the same star and pada
            // give 0, which wraps to 108, so the result is Bad even though count 1 was Good.
            count = (mPanchaga.Star + 1) * 4 + mPanchaga.StarPada - ((fPanchaga.Star + 1) * 4 + fPanchaga.StarPada);
            if (count <= 0)
                count+=108;
            if ((count == 88) || (count == 108))
                result = Results.Bad;
            
            return result;
        }
        
        /// <summary>
        /// Only female 0 with male 1 is Good, and both 0 is Average. Every other pair, including
        /// both 1, is Bad.
        /// </summary>
        private Results YoniPorutham(int FYoni, int MYoni)
        {
            if (FYoni == 0 && MYoni == 1)
                return Results.Good;
            else if (FYoni == 0 && MYoni == 0)
                return Results.Average;

            return Results.Bad;
        }

        /// <summary>
        /// Equal values are Good, and so is male 2 with female 1. Male 0 with female 1 is Average.
        /// Every other pair is Bad.
        /// </summary>
        private Results GanaPorutham(int FGanam, int MGanam)
        {
            if (FGanam == MGanam)
                return Results.Good;
            
            if (MGanam == 2 && FGanam == 1)
                return Results.Good;
            
            if (MGanam == 0 && FGanam == 1)
                return Results.Average;
            
            return Results.Bad;
        }

        /// <summary>
        /// The caller passes the female rasi as Vrasi1 and the male rasi as Vrasi2. Each female
        /// rasi from 1 to 12 accepts one or two male rasis as Good. Every other pair stays Bad,
        /// including values outside 1 to 12. Example: female 4 with male 9 is Good, and with male 5
        /// it is Bad.
        /// </summary>
        private Results VasyaPorutham(int Vrasi1, int Vrasi2)
        {
            Results result = Results.Bad;
            switch (Vrasi1)
            {
                case 1:
                    if (Vrasi2 == 5 || Vrasi2 == 8)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 2:
                    if (Vrasi2 == 4 || Vrasi2 == 7)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 3:
                    if (Vrasi2 == 6)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 4:
                    if (Vrasi2 == 9 || Vrasi2 == 8)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 5:
                    if (Vrasi2 == 7)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 6:
                    if (Vrasi2 == 3 || Vrasi2 == 12)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 7:
                    if (Vrasi2 == 6 || Vrasi2 == 10)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 8:
                    if (Vrasi2 == 4)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 9:
                    if (Vrasi2 == 12)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 10:
                    if (Vrasi2 == 11 || Vrasi2 == 1)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 11:
                    if (Vrasi2 == 1)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
                case 12:
                    if (Vrasi2 == 10)
                        result = Results.Good;
                    else
                        result = Results.Bad;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The same planet on both sides is Good. Otherwise the female planet (1 to 7) picks a row,
        /// and the male planet picks Good, Average or Bad within it. An unlisted pair, or a planet
        /// outside 1 to 7, stays Bad. Example: female 1 with male 4 is Average, and female 4 with
        /// male 2 is Bad.
        /// </summary>
        private Results RasiAdhipaPorutham(int KingPlanetF, int KingPlanetM)
        {
            if (KingPlanetF == KingPlanetM)
                return Results.Good;

            Results result=Results.Bad;
            switch (KingPlanetF)
            {
                case 1:
                    switch (KingPlanetM)
                    {
                        case 2: case 3: case 5:
                            result = Results.Good;
                            break;
                        case 6: case 7:
                            result = Results.Bad;
                            break;
                        case 4:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 2:
                    switch (KingPlanetM)
                    {
                        case 1: case 4:
                            result = Results.Good;
                            break;
                        case 3: case 5: case 6: case 7:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 3:
                    switch (KingPlanetM)
                    {
                        case 1: case 2: case 5:
                            result = Results.Good;
                            break;
                        case 4:
                            result = Results.Bad;
                            break;
                        case 6: case 7:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 4:
                    switch (KingPlanetM)
                    {
                        case 1: case 6:
                            result = Results.Good;
                            break;
                        case 2:
                            result = Results.Bad;
                            break;
                        case 3: case 5: case 7:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 5:
                    switch (KingPlanetM)
                    {
                        case 1: case 2: case 3:
                            result = Results.Good;
                            break;
                        case 4: case 6:
                            result = Results.Bad;
                            break;
                        case 7:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 6:
                    switch (KingPlanetM)
                    {
                        case 4: case 7:
                            result = Results.Good;
                            break;
                        case 1: case 2:
                            result = Results.Bad;
                            break;
                        case 3: case 5:
                            result = Results.Average;
                            break;
                    }
                    break;
                case 7:
                    switch (KingPlanetM)
                    {
                        case 4: case 6:
                            result = Results.Good;
                            break;
                        case 1: case 2: case 3:
                            result = Results.Bad;
                            break;
                        case 5:
                            result = Results.Average;
                            break;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Turns each position into a sign index by whole 30-unit steps. It then counts from the
        /// female sign to the male sign inclusive, wrapped into 1 to 12. Counts 1, 7, 9, 10, 11 and
        /// 12 are Good, 4 and 8 are Average, and the rest are Bad. Example: female 45 (sign 1) and
        /// male 10 (sign 0) give 0, which wraps to 12, so Good.
        /// </summary>
        private Results GetRasiPorutham(double PosMoonF, double PosMoonM)
        {
            Results result;
            int Count = (int)(PosMoonM / 30) - (int)(PosMoonF / 30) + 1;
            if (Count < 1)
                Count += 12;
            switch (Count)
            {
                case 1: case 7: case 9: case 10: case 11: case 12:
                    result = Results.Good;
                    break;
                case 4: case 8:
                    result = Results.Average;
                    break;
                default:
                    result = Results.Bad;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads the options from the current user's registry. Each missing value, or a missing
        /// key, defaults to "true", and the rasi and navamsa charts are always enabled.
        /// </summary>
        public static MatchNeedFlags GetNeededMatchFlags()
        {
            MatchNeedFlags mFlags;
            Microsoft.Win32.RegistryKey regKey;
            String regValue;

            regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\SoldavoPROPHET2024\\MatchOptions");
            // Each stored value must be a string for the cast to work. Boolean.Parse accepts only
            // true or false, in any letter case and with surrounding white space, and throws
            // FormatException on any other text.
            regValue = regKey == null ? "true" : (String)regKey.GetValue("FacePage", "true");
            mFlags.FacePage = Boolean.Parse(regValue);
            mFlags.RasiChart = true;
            mFlags.NavamsaChart = true;
            regValue = regKey == null ? "true" : (String)regKey.GetValue("StarMatch", "true");
            mFlags.StarMatch = Boolean.Parse(regValue);
            regValue = regKey == null ? "true" : (String)regKey.GetValue("PapaSamya", "true");
            mFlags.Papasamya = Boolean.Parse(regValue);
            regValue = regKey == null ? "true" : (String)regKey.GetValue("RasiOrBava", "true");
            // True selects the rasi papa totals in BuildPapasamya, and false selects the bhava
            // totals.
            mFlags.RasiBased = Boolean.Parse(regValue);
            regValue = regKey == null ? "true" : (String)regKey.GetValue("DasaMatch", "true");
            mFlags.DasaMatch = Boolean.Parse(regValue);
            regValue = regKey == null ? "true" : (String)regKey.GetValue("FinalResult", "true");
            mFlags.FinalResult = Boolean.Parse(regValue);
            // Releases the key handle. This is skipped when OpenSubKey returned null.
            if (regKey != null)
                regKey.Close();

            return mFlags;
        }

    }
}
