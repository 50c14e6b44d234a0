using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Fishing.Tests
{
    // The game as the start program runs it: the preStart scene built by Scenes, started and run until the main
    // scene is in, with its own folder as persistentDataPath. Disposing quits it (the player is saved) and
    // removes the folder. What a process keeps from an earlier game (the scene shown, the loaded strings, the fish
    // book, the engine's random draws) is cleared first, as a fresh start has it.
    public class Game : IDisposable
    {
        readonly string m_dir = Directory.CreateTempSubdirectory("fishing").FullName;

        public Game()
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            typeof(UISceneManager).GetField("m_bHasScene", hidden).SetValue(UISceneManager.Instance, false);
            typeof(_LocalizationData).GetField("isLoadCompleted", hidden).SetValue(null, false);
            typeof(FishBookInfo).GetField("s_instance", hidden).SetValue(null, null);
            typeof(UnityEngine.Random).GetField("rng", hidden).SetValue(null, new System.Random(1));
            Application.persistentDataPath = m_dir;
            WWW.webRoot = Path.Combine(Application.streamingAssetsPath, "web");
            Scenes.PreStart().SetActive(true);
            for (int i = 0; i < 1000 && !UISceneManager.IsInMain; i++)
                Scenes.Frame();
            Scenes.Frame();
        }

        public void Dispose()
        {
            Application.Quit();
            Engine.RunFrame();
            Directory.Delete(m_dir, true);
        }
    }
}
