// Small working replacement for the touch controls kit (TouchControlsKit namespace): named
// on-screen buttons that the host presses and releases. Own plain code, not the kit's.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, int> pressFrame = new Dictionary<string, int>();

        public static bool GetButton(string name)
        {
            return held.Contains(name);
        }

        /// <summary>True only in the frame the press is for (see Press).</summary>
        public static bool GetButtonDown(string name)
        {
            int frame;
            return pressFrame.TryGetValue(name, out frame) && frame == Time.frameCount;
        }

        /// <summary>
        /// Host: holds the button down from the next frame on; that frame (Time.frameCount + 1, as
        /// frameCount is raised when a frame begins) is the one where GetButtonDown is true.
        /// </summary>
        public static void Press(string name)
        {
            held.Add(name);
            pressFrame[name] = Time.frameCount + 1;
        }

        /// <summary>Host: lets the button go.</summary>
        public static void Release(string name)
        {
            held.Remove(name);
        }

        /// <summary>Host and tests: releases every button.</summary>
        public static void Reset()
        {
            held.Clear();
            pressFrame.Clear();
        }
    }
}
