// Runs ButtonHandler on the stand-in as the example does: one Player, made before any button.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

public class ButtonHandlerTests
{
    static readonly Animator player;
    /// <summary>
    /// Runs once before the class is first used, so the single Player exists before any handler is
    /// made, and every test shares it.
    /// </summary>
    static ButtonHandlerTests() => player = new GameObject("Player") { tag = "Player" }.AddComponent<Animator>();

    static ButtonHandler Make(string name)
    {
        var button = new GameObject(name);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        var handler = button.AddComponent<ButtonHandler>();
        handler.Name = name;
        return handler;
    }

    [Fact]
    public void InputReachesTheManagerUnderName()
    {
        // The manager's tables are static, so each assertion reads the latest write under this
        // name.
        var handler = Make("Jump");
        handler.SetDownState();
        Assert.True(GetButton("Jump"));
        handler.SetUpState();
        Assert.False(GetButton("Jump"));
        handler.SetAxisPositiveState();
        Assert.Equal(1, GetAxis("Jump"));
        handler.SetAxisNegativeState();
        Assert.Equal(-1, GetAxis("Jump"));
        handler.SetAxisNeutralState();
        Assert.Equal(0, GetAxis("Jump"));
    }

    [Theory]
    [InlineData("SpecialAttack", "SpecialAttack", "SAttack", 67)]
    [InlineData("Laser", "LaserAttack", "", 40)]
    [InlineData("Throw", "ThrowAttack", "ThrowAttack", 25)]
    public void AttackEmptiesAndCooldownRefills(string name, string attack, string state, int frames)
    {
        var handler = Make(name);
        var button = handler.GetComponent<Button>();
        // The shared player is cleared first, so the empty expected state for Laser means it is
        // still empty after the attack.
        player.Play("");
        handler.GetType().GetMethod(attack).Invoke(handler, null);
        Assert.Equal(state, player.state);
        Assert.False(button.interactable);
        Time.deltaTime = 0.1f;
        // At 0.1 s per update, the button must stay disabled through update frames minus 2 and be
        // enabled after frames plus 2. For 40, it stays locked through update 38 and is open after
        // 42.
        for (var frame = 1; frame <= frames + 2; frame++)
        {
            handler.Update();
            Assert.True(frame > frames - 2 || !button.interactable);
        }
        Assert.True(button.interactable);
    }

    [Fact]
    public void FlyPlaysFly()
    {
        Make("Fly").Fly();
        Assert.Equal("Fly", player.state);
    }
}
