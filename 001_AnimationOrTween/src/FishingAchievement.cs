/*
 * Exposes the base class's progress and achievement ID as Bmob-typed properties for the Bmob I/O
 * layer, and the progress setter narrows the incoming double to float.
 */
using System.Collections.Generic;//Definition of Dictionary<>, List<>, Please refer to Mircrosoft for usage
using cn.bmob.io;

public class FishingAchievement : __FishingAchievement
{
     public FishingAchievement():base()
     {
      }
     

     public BmobDouble _m_fPrgress {
               get {
                   return (BmobDouble)this.m_fPrgress;
               }   
               set {
				   this.m_fPrgress = (float)value.Get();
             }
     }
     public BmobInt _m_iAchievementID {
               get {
                   return (BmobInt)this.m_iAchievementID;
               }   
               set {
				   this.m_iAchievementID = value.Get();
             }
     }
}
