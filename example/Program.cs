/*
 * Builds a control named by the first argument, with Active and Pressed child images and a
 * ButtonHandler, then runs each later argument as a handler method and prints the resulting state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    public static void Main(string[] args)
    {
        GameObject control = new GameObject(args[0]);
        Image active = new GameObject("Active", control).AddComponent<Image>();
        Image pressed = new GameObject("Pressed", control).AddComponent<Image>();
        ButtonHandler handler = control.AddComponent<ButtonHandler>();
        handler.Name = args[0];

        for (int i = 1; i < args.Length; i++)
        {
            // Only public parameterless methods work; an unknown name gives null from GetMethod,
            // so Invoke throws.
            typeof(ButtonHandler).GetMethod(args[i]).Invoke(handler, null);
            Console.WriteLine("{0}: enabled {1} Active {2} Pressed {3} button {4} axis {5}", args[i],
                handler.IsEnabled, active.color.a, pressed.color.a,
                CrossPlatformInputManager.GetButton(args[0]), CrossPlatformInputManager.GetAxis(args[0]));
        }
    }
}
