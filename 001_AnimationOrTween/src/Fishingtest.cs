/*
 * Holds test switches set in the inspector and turns three of the indices into a test time, a rod
 * level and an item ID by looking them up in fixed tables. GetInstance creates a persistent object
 * the first time it is needed, and Awake makes the newest instance the shared one. Each index must
 * stay within its table: timeIndex and levelIndex from 0 to 5, mapIndex from 0 to 6 and fishIndex
 * from 0 to 13, or the getters throw IndexOutOfRangeException.
 */
using UnityEngine;
using System;

public class Fishingtest : MonoBehaviour {

	private static Fishingtest test;

    //是否测试功能开启
    [SerializeField]
    public bool isTesting;

    //钓小丑鱼（控制钓鱼时间）
    [SerializeField]
    public int timeIndex;

    //钓飞天章鱼（控制鱼竿等级）
    [SerializeField]
    public int levelIndex;

    //钓声波电鳐（控制鱼竿控制鱼种类）
    [SerializeField]
    public int fishIndex;

    //钓鱼的场景
    [SerializeField]
    public int mapIndex;

    //是否限时模式
    [SerializeField]
    public bool pearlTimeLimit;

    //白天黑夜
    [SerializeField]
    public int dayNightState;

    //是否快速钓鱼
    [SerializeField]
    public bool FastFishing;

    //VIP等级
    [SerializeField]
    public int vipLevel;

    //显示杆力条
    [SerializeField]
    public bool showPar;

    [SerializeField]
    public GameObject obj;

    /// <summary>
    /// AddComponent runs Awake at once, which already sets test, and DontDestroyOnLoad keeps the
    /// created object across scene loads.
    /// </summary>
    public static Fishingtest GetInstance()
    {
        if (test == null)
        {
            GameObject sprite = new GameObject("Fishingtest");
            test = sprite.AddComponent<Fishingtest>();
            DontDestroyOnLoad(sprite);
        }
        return test;
    }

    /// <summary>
    /// Seven rows of fourteen IDs, indexed as [mapIndex, fishIndex]; FishId reads one entry
    /// straight from it.
    /// </summary>
    string[,] AllFish = { 
                            { "Fish_01_01_01", "Fish_01_01_02", "Fish_01_01_03", "Fish_01_01_04", "Fish_01_01_05", "Fish_01_01_06", "Fish_01_01_07", "Fish_01_01_08", "Fish_01_01_09", "Fish_01_01_10", "Fish_01_01_11", "Fish_01_01_12", "Fish_01_01_13", "Fish_01_01_14" }
                            , { "Fish_01_02_01", "Fish_01_02_02", "Fish_01_02_03", "Fish_01_02_04", "Fish_01_02_05", "Fish_01_02_06", "Fish_01_02_07", "Fish_01_02_08", "Fish_01_02_09", "Fish_01_02_10", "Fish_01_02_11", "Fish_01_02_12", "Fish_01_02_13", "Fish_01_02_14" }
                            , { "Fish_01_03_01", "Fish_01_03_02", "Fish_01_03_03", "Fish_01_03_04", "Fish_01_03_05", "Fish_01_03_06", "Fish_01_03_07", "Fish_01_03_08", "Fish_01_03_09", "Fish_01_03_10", "Fish_01_03_11", "Fish_01_03_12", "Fish_01_03_13", "Fish_01_03_14" }
                            , { "Pearl_01_01", "Pearl_01_02", "Pearl_01_03", "Pearl_02_01", "Pearl_02_02", "Pearl_02_03", "Key_01_01_01", "Key_01_01_02", "Key_01_01_03", "", "", "", "", "" }
                            , { "Fish_02_01_01", "Fish_02_01_02", "Fish_02_01_03", "Fish_02_01_04", "Fish_02_01_05", "Fish_02_01_06", "Fish_02_01_07", "Fish_02_01_08", "Fish_02_01_09", "Fish_02_01_10", "Fish_02_01_11", "Fish_02_01_12", "Fish_02_01_13", "Fish_02_01_14" }
                            , { "Fish_02_02_01", "Fish_02_02_02", "Fish_02_02_03", "Fish_02_02_04", "Fish_02_02_05", "Fish_02_02_06", "Fish_02_02_07", "Fish_02_02_08", "Fish_02_02_09", "Fish_02_02_10", "Fish_02_02_11", "Fish_02_02_12", "Fish_02_02_13", "Fish_02_02_14" }
                            , { "Fish_02_03_01", "Fish_02_03_02", "Fish_02_03_03", "Fish_02_03_04", "Fish_02_03_05", "Fish_02_03_06", "Fish_02_03_07", "Fish_02_03_08", "Fish_02_03_09", "Fish_02_03_10", "Fish_02_03_11", "Fish_02_03_12", "Fish_02_03_13", "Fish_02_03_14" }
                        };

    /// <summary>
    /// DateTime.Parse in Time reads these strings with the current culture's date order.
    /// </summary>
    string[] AllTime = { 
                           "5/26/2016 9:30:00"
                           , "5/26/2016 11:30:00"
                           , "5/26/2016 14:30:00"
                           , "5/26/2016 16:30:00"
                           , "5/26/2016 19:30:00"
                           , "5/26/2016 21:30:00"
                        };

    int[] AllLevel = { 
                        2 , 8 , 12 , 18 , 22 , 28
                     };

    public DateTime Time
    {
        get
        {
            return DateTime.Parse(AllTime[timeIndex]);
        }
    }

    public int Level
    {
        get
        {
            return AllLevel[levelIndex];
        }
    }

    public string FishId
    {
        get
        {
            return AllFish[mapIndex,fishIndex];
        }
    }

    void Awake()
    {
        // A Fishingtest placed in a scene replaces any earlier shared instance when it wakes.
        test = this;

    }

}
