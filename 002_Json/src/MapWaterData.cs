/*
 * Holds one row of texture and frame settings read from a JSON object. The row has an index, a
 * texture count, row and column totals, a frames-per-second value and three float sizes. Each
 * value sits in a BCrypt holder behind a forwarding property, and the class computes nothing from
 * them.
 */
using UnityEngine;

using Json;

public class MapWaterData
{
    private BCryptInt m_cryptIndex = new BCryptInt(true);
    private BCryptInt m_cryptTexNum = new BCryptInt(true);
    /// <summary>
    /// The row total, the column total and the texture count are kept as three separate values. Any
    /// relation between them is left to the code that reads this object.
    /// </summary>
    private BCryptInt m_cryptTotRowNum = new BCryptInt(true);
    private BCryptInt m_cryptTotColumnNum = new BCryptInt(true);
    private BCryptInt m_cryptAniFramePerSec = new BCryptInt(true);
    private BCryptFloat m_cryptTotTexSize = new BCryptFloat(true);
    private BCryptFloat m_cryptUnitTexSize = new BCryptFloat(true);
    private BCryptFloat m_cryptPadding = new BCryptFloat(true);

    /// <summary>
    /// Reads the eight keys in the numbered order of the comments below. Each assignment goes
    /// through its own setter and does not depend on the others.
    /// </summary>
    public MapWaterData(Value value)
    {
        // 0.물결 인덱스
        this.m_iIndex = value["m_iIndex"].asInt();

        // 1.텍스쳐 개수
        this.m_iTexNum = value["m_iTexNum"].asInt();

        // 2.총 줄수
        this.m_iTotRowNum = value["m_iTotRowNum"].asInt();

        // 3.총 칼럼수
        this.m_iTotColumnNum = value["m_iTotColumnNum"].asInt();

        // 4.애니메이션 초당 프레임 수
        this.m_iAniFramePerSec = value["m_iAniFramePerSec"].asInt();

        // 5.총 텍스쳐 크기
        this.m_fTotTexSize = value["m_fTotTexSize"].asFloat();

        // 6.텍스쳐 하나 크기
        this.m_fUnitTexSize = value["m_fUnitTexSize"].asFloat();

        // 7.크기조절
        this.m_fPadding = value["m_fPadding"].asFloat();
    }

    public int m_iIndex
    {
        get { return m_cryptIndex.val; }
        set { m_cryptIndex.val = value; }
    }

    public int m_iTexNum
    {
        get { return m_cryptTexNum.val; }
        set { m_cryptTexNum.val = value; }
    }

    public int m_iTotRowNum
    {
        get { return m_cryptTotRowNum.val; }
        set { m_cryptTotRowNum.val = value; }
    }

    public int m_iTotColumnNum
    {
        get { return m_cryptTotColumnNum.val; }
        set { m_cryptTotColumnNum.val = value; }
    }

    public int m_iAniFramePerSec
    {
        get { return m_cryptAniFramePerSec.val; }
        set { m_cryptAniFramePerSec.val = value; }
    }

    /// <summary>
    /// The total size and the unit size are stored independently. Neither is derived from the other
    /// or from the row and column totals.
    /// </summary>
    public float m_fTotTexSize
    {
        get { return m_cryptTotTexSize.val; }
        set { m_cryptTotTexSize.val = value; }
    }

    public float m_fUnitTexSize
    {
        get { return m_cryptUnitTexSize.val; }
        set { m_cryptUnitTexSize.val = value; }
    }

    /// <summary>
    /// Like the other values, this one is kept exactly as the JSON float gave it, with no scaling
    /// applied here.
    /// </summary>
    public float m_fPadding
    {
        get { return m_cryptPadding.val; }
        set { m_cryptPadding.val = value; }
    }
}
