using System;
using System.IO;
using UnityEngine;

namespace Fishing.Tests
{
    // The game as the start program runs it: the preStart scene built by Scenes, started and run until the main
    // scene is in, with its own folder as persistentDataPath. Disposing quits it (the player is saved) and
    // removes the folder.
    public class Game : IDisposable
    {
        readonly string m_dir = Directory.CreateTempSubdirectory("fishing").FullName;

        public Game()
        {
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
