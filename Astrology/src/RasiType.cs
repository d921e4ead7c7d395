/*
 * Classifies signs numbered 1 to 12. The paired methods count the sign Pos2 from the sign Pos1,
 * inclusive, so the same sign is position 1. They test that position against a fixed set and
 * return it through Position even when the test fails. The single-sign methods split the twelve
 * signs into three groups: 1,4,7,10; 2,5,8,11; and 3,6,9,12.
 */
namespace Astrology
{
	public class RasiType
	{
      public static bool IsTrikona(int Pos1,int Pos2, out int Position)
      {
         // Position is filled before the test, so callers can read it whatever the result.
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 1 || Position == 5 || Position == 9) return true;
         return false;
      }

      public static bool IsKendhra(int Pos1,int Pos2, out int Position)
      {
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 1 || Position==4 || Position == 7 || Position == 10) return true;
          return false;
      }

      public static bool IsPanaPara(int Pos1,int Pos2, out int Position)
      {
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 2 || Position==5 || Position == 8 || Position == 11) return true;
         return false;
      }
      public static bool IsApaklema(int Pos1,int Pos2, out int Position)
      {
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 3 || Position==6 || Position == 9 || Position == 12) return true;
         return false;
      }

      public static bool IsChathurasraya(int Pos1,int Pos2, out int Position)
      {
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 4 || Position==8) return true;
         return false;
      }
      public static bool IsUpachayaNotApachaya(int Pos1,int Pos2, out int Position)
      {
         //Upachaya-MTrik-signs
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 3 || Position==6 || Position == 10 || Position == 11) return true;
         return false;
      }

      public static bool IsThrishdaya(int Pos1,int Pos2, out int Position)
      {
         //trishdaya sthanas
         Position = RasiPosition(Pos1,Pos2);
         if(Position == 3 || Position==6 || Position == 11) return true;
         return false;
      }


      public static bool IsCharaRasi(int Rasi)
      {
         if(Rasi == 1 || Rasi == 4 || Rasi == 7 || Rasi == 10) return true;
         return false;
      }
      public static bool IsSthiraRasi(int Rasi)
      {
         if(Rasi == 2 || Rasi == 5 || Rasi == 8 || Rasi == 11) return true;
         return false;
      }
      public static bool IsUbhayaRasi(int Rasi)
      {
         if(Rasi == 3 || Rasi == 6 || Rasi == 9 || Rasi == 12) return true;
         return false;
      }
      /// <summary>
      /// Counts inclusively and wraps once. For example, Pos1 = 10 and Pos2 = 2 gives 2 - 10 + 1 =
      /// -7, then -7 + 12 = 5. Equal signs give 1. For inputs from 1 to 12 the result stays between
      /// 1 and 12.
      /// </summary>
      private static int RasiPosition(int Pos1, int Pos2)
      {
         int Pos =  Pos2 - Pos1 + 1;
         if(Pos<1) Pos+=12; 
         return Pos;
      }

   }
}
