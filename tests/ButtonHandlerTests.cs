/*
 * Checks ButtonHandler against the stub engine by building a control with Active and Pressed
 * images, calling handler methods and asserting image alphas and the static input manager's
 * values. Each test uses its own name, so entries that other tests leave in the shared manager do
 * not reach its assertions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class ButtonHandlerTests
{
    private Image active;
    private Image pressed;

    /// <summary>
    /// Images are added before the handler so they exist when the stub's AddComponent runs its
    /// Start, and Name is set only afterwards.
    /// </summary>
    private ButtonHandler Build(string name)
    {
        GameObject control = new GameObject(name);
        active = new GameObject("Active", control).AddComponent<Image>();
        pressed = new GameObject("Pressed", control).AddComponent<Image>();
        ButtonHandler handler = control.AddComponent<ButtonHandler>();
        handler.Name = name;
        return handler;
    }

    [Fact]
    public void StartShowsActiveAndHidesPressed()
    {
        Build("Start");
        Assert.Equal(1f, active.color.a);
        Assert.Equal(0f, pressed.color.a);
    }

    [Fact]
    public void DisableAndEnableFade()
    {
        ButtonHandler handler = Build("Fade");
        handler.Disable();
        Assert.False(handler.IsEnabled);
        Assert.Equal(0f, active.color.a);
        handler.Enable();
        Assert.True(handler.IsEnabled);
        Assert.Equal(1f, active.color.a);
    }

    [Fact]
    public void PressIgnoredWhenDisabledButReleaseNot()
    {
        ButtonHandler handler = Build("Jump");
        handler.SetDownState();
        Assert.Equal(1f, pressed.color.a);
        Assert.True(CrossPlatformInputManager.GetButton("Jump"));
        handler.SetUpState();
        Assert.Equal(0f, pressed.color.a);
        // Pressing, then disabling, then releasing must still clear the held button.
        handler.SetDownState();
        handler.Disable();
        handler.SetUpState();
        Assert.False(CrossPlatformInputManager.GetButton("Jump"));
        handler.SetDownState();
        Assert.False(CrossPlatformInputManager.GetButton("Jump"));
    }

    [Fact]
    public void AxisIgnoredWhenDisabledButNeutralNot()
    {
        ButtonHandler handler = Build("Axis");
        handler.SetAxisNegativeState();
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Axis"));
        handler.SetAxisPositiveState();
        Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Axis"));
        handler.Disable();
        // While disabled, the negative call is ignored and the axis stays at 1, yet the neutral
        // call still resets it.
        handler.SetAxisNegativeState();
        Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Axis"));
        handler.SetAxisNeutralState();
        Assert.Equal(0f, CrossPlatformInputManager.GetAxis("Axis"));
    }
}
