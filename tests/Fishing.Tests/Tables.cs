using System;
using System.IO;
using UnityEngine;

namespace Fishing.Tests
{
    // The shipped data files, and the tables with a player loaded from them without the rest of the start-up.
    static class Tables
    {
        internal static string Asset(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "FishPatches", name));

        // A fresh temp folder as persistentDataPath (the caller removes it), the shipped tables, and the player loaded from there.
        internal static void LoadWithPlayer(string tempName)
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory(tempName).FullName;
            GameData.Load(Asset("data.unity3d"));
            UserInfo.Instance.Load();
        }
    }
}
