/*
 * Adapts the aquarium fish fields held by the base class to Bmob wrapper types. On read, each
 * underscore-prefixed property converts the plain field to a BmobBoolean, BmobInt, BmobDouble or
 * BmobLong, and on write it unwraps the value with Get(). Nothing is stored in this class: every
 * property reads and writes the base class field directly, so a value set through either the plain
 * field or the Bmob property is seen by the other.
 */
using System.Collections.Generic;//Definition of Dictionary<>, List<>, Please refer to Mircrosoft for usage
using cn.bmob.io;

public class FishingAquaFish : __FishingAquaFish
{
     public FishingAquaFish():base()
     {
      }
     

     /// <summary>
     /// This flag and the five stamp flags below share one shape: the getter casts the bool into a
     /// BmobBoolean, and the setter stores value.Get() unchanged.
     /// </summary>
     public BmobBoolean _m_bBoosterGold {
               get {
                   return (BmobBoolean)this.m_bBoosterGold;
               }   
               set {
				   this.m_bBoosterGold = value.Get();
             }
     }
     public BmobBoolean _m_bStampBigFish {
               get {
                   return (BmobBoolean)this.m_bStampBigFish;
               }   
               set {
				   this.m_bStampBigFish = value.Get();
             }
     }
     public BmobBoolean _m_bStampBoss {
               get {
                   return (BmobBoolean)this.m_bStampBoss;
               }   
               set {
				   this.m_bStampBoss = value.Get();
             }
     }
     public BmobBoolean _m_bStampNewFish {
               get {
                   return (BmobBoolean)this.m_bStampNewFish;
               }   
               set {
				   this.m_bStampNewFish = value.Get();
             }
     }
     public BmobBoolean _m_bStampNewRecord {
               get {
                   return (BmobBoolean)this.m_bStampNewRecord;
               }   
               set {
				   this.m_bStampNewRecord = value.Get();
             }
     }
     public BmobBoolean _m_bStampSpecial {
               get {
                   return (BmobBoolean)this.m_bStampSpecial;
               }   
               set {
				   this.m_bStampSpecial = value.Get();
             }
     }
     public BmobDouble _m_fFishLength {
               get {
                   return (BmobDouble)this.m_fFishLength;
               }   
               set {
				   // The length is kept as a float, so a BmobDouble written here loses digits
				   // beyond float precision; for example, 12.3456789012 is stored as about
				   // 12.345679.
				   this.m_fFishLength = (float)value.Get();
             }
     }
     public BmobInt _m_iFishGold {
               get {
                   return (BmobInt)this.m_iFishGold;
               }   
               set {
				   this.m_iFishGold = value.Get();
             }
     }
     public BmobInt _m_iFishGrade {
               get {
                   return (BmobInt)this.m_iFishGrade;
               }   
               set {
				   this.m_iFishGrade = value.Get();
             }
     }
     public BmobInt _m_iTotalGrowGold {
               get {
                   return (BmobInt)this.m_iTotalGrowGold;
               }   
               set {
				   this.m_iTotalGrowGold = value.Get();
             }
     }
     public BmobInt _m_iTotalGrowTime {
               get {
                   return (BmobInt)this.m_iTotalGrowTime;
               }   
               set {
				   this.m_iTotalGrowTime = value.Get();
             }
     }
     /// <summary>
     /// The UID is the only 64-bit value here and goes through BmobLong, so it is not narrowed the
     /// way the length is.
     /// </summary>
     public BmobLong _m_nAquaFishUID {
               get {
                   return (BmobLong)this.m_nAquaFishUID;
               }   
               set {
				   this.m_nAquaFishUID = value.Get();
             }
     }
}
