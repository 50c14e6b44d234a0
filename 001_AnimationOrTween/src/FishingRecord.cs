/// <summary>
/// Exposes the float fish length to Bmob as a double, and narrows incoming Bmob numbers back to
/// float.
/// </summary>
public class FishingRecord : __FishingRecord {
  public FishingRecord() {
  }

  public cn.bmob.io.BmobDouble _m_fFishLength {
    get {
      return (cn.bmob.io.BmobDouble)(double)m_fFishLength;
    }
    set {
      m_fFishLength = (float)((cn.bmob.io.BmobNumber<double>)value).Get();
    }
  }
}
