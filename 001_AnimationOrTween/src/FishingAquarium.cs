using System.Collections.Generic;//Definition of Dictionary<>, List<>, Please refer to Mircrosoft for usage
using cn.bmob.io;

public class FishingAquarium : _FishingAquarium
{
     public FishingAquarium():base()
     {
      }
     

     /// <summary>
     /// Bmob-typed view of the aquarium upgrade level; the setter unwraps the value back into the
     /// base field.
     /// </summary>
     public BmobInt _m_nAquariumUpgrade {
               get {
                   return (BmobInt)this.m_nAquariumUpgrade;
               }   
               set {
				   this.m_nAquariumUpgrade = value.Get();
             }
     }
}
