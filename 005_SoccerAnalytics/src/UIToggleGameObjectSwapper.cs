using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// UI toggle game object swapper.
/// For simple toggle effect switching between two game objects.
/// Note: It would neither swap enabled/disabled flag of MonoBehaviour components nor enabled/disabled flag Renderer components,
/// but simply operate on the game objects' active / inactive state.
/// </summary>
public class UIToggleGameObjectSwapper : MonoBehaviour
{
    /// <summary>
    /// The on/off game object.
    /// </summary>
    public GameObject onGo, offGo;

    /// <summary>
    /// Signal emitted when clicking this toggle switch. Paramter to this signal indicates the current state (on/off)
    /// of the toggle switch.
    /// </summary>
    public Signal OnToggleSignal = Signal.Create<bool>();

    /// <summary>
    /// Is the toggle switch currently on?
    /// </summary>
    public bool IsOn
    {
        get
        {
            return isOn;
        }
        set
        {
            // Setting the property always updates both objects, so exactly one of onGo and offGo
            // is active afterwards.
            isOn = value;
            onGo.SetActive(isOn);
            offGo.SetActive(!isOn);
        }
    }

    /// <summary>
    /// Is the toggle switch currently on?
    /// </summary>
    private bool isOn;

    /// <summary>
    /// The associated button on this game object.
    /// </summary>
    private Button button;

    /// <summary>
    /// Flips the toggle switch state and emits the toggle signal with the new state.
    /// </summary>
    public void OnToggleClick()
    {
        // The signal carries the state after flipping, so listeners receive true when the switch
        // has just turned on.
        IsOn = !IsOn;

        OnToggleSignal.Invoke(IsOn);
    }
}
