/*
 * Keeps process-wide input state in two static collections, a set of held button names and a map
 * of axis names to -1, 0 or 1, shared by every caller.
 */
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        private static HashSet<string> heldButtons = new HashSet<string>();
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetButtonDown(string name)
        {
            // A set, so pressing twice and then releasing once leaves the button up.
            heldButtons.Add(name);
        }

        public static void SetButtonUp(string name)
        {
            heldButtons.Remove(name);
        }

        public static bool GetButton(string name)
        {
            return heldButtons.Contains(name);
        }

        public static void SetAxisPositive(string name)
        {
            axes[name] = 1f;
        }

        public static void SetAxisNegative(string name)
        {
            axes[name] = -1f;
        }

        public static void SetAxisZero(string name)
        {
            axes[name] = 0f;
        }

        public static float GetAxis(string name)
        {
            float value;
            // An axis that was never set keeps the default value, so it reads as 0.
            axes.TryGetValue(name, out value);
            return value;
        }
    }
}
