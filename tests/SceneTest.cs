using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one host for the process: scenes play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        // Engine state is static and shared, so each test starts from an empty scene at time 0.
        Engine.Reset();
        (Screen.width, Screen.height) = (960, 540);
        Console.SetOut(output);
    }

    // Frames of 0.1 s; with until, real time passes between them for the ads' answers.
    protected static void Steps(int count, Func<bool> until = null)
    {
        for (int i = 0; i < count && until?.Invoke() != true; i++)
        {
            Engine.Step(0.1f);
            Thread.Sleep(until == null ? 0 : 10);
        }
        Assert.True(until?.Invoke() != false);
    }

    /// <summary>
    /// Split yields one piece more than there are matches, so two matches give three pieces.
    /// </summary>
    protected int Printed(string line) => output.ToString().Split(line).Length - 1;
}
