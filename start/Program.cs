// The host's part, as the engine would do it: makes the first scene's object with the program's
// start component and runs the player loop, which reads the user's input from standard input.
using System;
using JalsaTia.Scripts;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        new GameObject("GameControl").AddComponent<GameControl>();
        Player.Run(Console.In, Console.Out);
    }
}
