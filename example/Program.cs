// The start, the engine's part for one button: dotnet run -- NAME STEP...
using System;
using UnityEngine;
using UnityEngine.UI;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

// Builds a tagged Player and then one button carrying Image, Button and ButtonHandler. It then
// runs each step: a number advances that many seconds of updates, and any other word calls that
// handler method. Every step prints the resulting state.
var name = args[0];
var animator = new GameObject("Player") { tag = "Player" }.AddComponent<Animator>();
var button = new GameObject(name);
var image = button.AddComponent<Image>();
var click = button.AddComponent<Button>();
var handler = button.AddComponent<UnityStandardAssets.CrossPlatformInput.ButtonHandler>();
handler.Name = name;
Time.deltaTime = 0.1f;
foreach (var step in args[1..])
{
    if (float.TryParse(step, out var seconds))
    {
        // Runs seconds times ten updates, with halves rounded down: 2 gives 20 updates, 0.25 gives
        // 2.
        for (var frame = 0; frame < seconds * 10 - 0.5; frame++)
        {
            handler.Update();
        }
    }
    else if (click.interactable)
    {
        handler.GetType().GetMethod(step).Invoke(handler, null);
    }
    else
    {
        Console.WriteLine($"{name} is not interactable");
    }
    Console.WriteLine($"{step}: fill {image.fillAmount:0.00}, interactable {click.interactable}, playing {animator.state}, button {GetButton(name)}, axis {GetAxis(name)}");
}
