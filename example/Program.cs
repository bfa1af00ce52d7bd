using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

// The host's part: registers the scenes built in code, loads one and runs the frame loop.
public static class Program
{
    public static int Main(string[] _args)
    {
        string scene = _args.Length > 0 ? _args[0] : "InGame_Main";
        float seconds = _args.Length > 1 ? float.Parse(_args[1], CultureInfo.InvariantCulture) : 100f;
        Scenes.RegisterAll();
        if (!EngineHost.HasScene(scene))
        {
            Console.WriteLine("No such scene: " + scene);
            return 1;
        }
        SceneManager.LoadScene(scene);
        EngineHost.Run(seconds);
        return 0;
    }
}
