// Stand-in for Wwise's AK.Wwise.Event (audio package, plain stand-in): posting records what was posted, on what.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AK.Wwise
{
    [Serializable]
    public class Event
    {
        public string Name;

        public Event()
        {
        }

        public Event(string p_name)
        {
            Name = p_name;
        }

        // Cleared by HostLoop.Reset().
        public static List<(Event Event, GameObject Target)> Posted { get; } = new List<(Event Event, GameObject Target)>();

        public void Post(GameObject p_gameObject)
        {
            Posted.Add((this, p_gameObject));
        }
    }
}
