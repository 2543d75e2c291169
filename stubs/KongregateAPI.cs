// Stand-in for the game portal's API component (not the portal's code). It keeps each statistic
// submitted, in order, where the host can read it, and writes it to the console.
using System.Collections.Generic;
using UnityEngine;

public class KongregateAPI : MonoBehaviour
{
    public static readonly List<KeyValuePair<string, int>> Submitted = new List<KeyValuePair<string, int>>();

    public void Submit(string statisticName, int value)
    {
        Submitted.Add(new KeyValuePair<string, int>(statisticName, value));
        System.Console.WriteLine("Portal submission: " + statisticName + " = " + value);
    }
}
