/*
 * Tracks touchable objects by GameObject name and feeds them touch input. RegisterButton attaches
 * a Button component, or reuses one, and stores it under the object's name. Each OnUpdate first
 * updates every stored Button and drops entries whose component has been destroyed. It then
 * raycasts each touch from the main camera and sends Down, Hold or Up to the Button registered
 * under the hit collider's name. Down, Held and Up read a Button's flags by name, and the Set
 * methods make the same calls without a touch. OnActivate must run before any registration or
 * query.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ButtonManager : MonoBehaviour
{
    Dictionary<string, Button> _buttons;

    public void OnActivate()
    {
        _buttons = new Dictionary<string, Button>();
    }

    public void OnDeactivate()
    {

    }

    public void OnUpdate()
    {
        if (_buttons != null)
        {
            for (int i = 0; i < _buttons.Count; i++)
            {
                // When an entry is removed, i is stepped back so the loop reads the same index
                // again after Count shrinks.
                KeyValuePair<string, Button> button = _buttons.ElementAt(i);

                // A destroyed Button compares equal to null under Unity's overload, and that is
                // how entries for removed objects are found.
                if (button.Value != null)
                {
                    button.Value.OnUpdate();
                }
                else
                {
                    _buttons.Remove(button.Key);
                    i--;
                }
            }
        }

        foreach (Touch t in Input.touches)
        {
            Button hitButton = GetButton(t.position);

            if (hitButton != null)
            {
                // TouchPhase.Canceled matches no branch, so a cancelled touch sends nothing.
                if (t.phase == TouchPhase.Began)
                {
                    hitButton.Down();
                }
                else if (t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved)
                {
                    hitButton.Hold();
                }
                else if (t.phase == TouchPhase.Ended)
                {
                    hitButton.Up();
                }
            }

        }
    }

    Button GetButton(Vector2 inputPos)
    {
        if (Camera.main != null)
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(inputPos);

            // Only the nearest collider on the ray is tested, so a closer unregistered collider
            // hides a button behind it. The lookup uses the hit object's name, so a registered
            // object needs a collider to receive touches.
            if (Physics.Raycast(ray, out hit))
            {
                if (_buttons.ContainsKey(hit.collider.name))
                    return _buttons[hit.collider.name];
            }
        }
        return null;
    }

    public void RegisterButton(GameObject button)
    {
        // Registering a second object under a name already in use replaces the earlier entry.
        if (_buttons.ContainsKey(button.name))
        {
            _buttons.Remove(button.name);
        }

        // An object that already carries a Button (registered before) keeps it and is registered
        // with it again.
        if (button.GetComponent<Button>() != null)
        {
            _buttons.Add(button.name, button.GetComponent<Button>());
            return;
        }

        button.AddComponent<Button>();
        _buttons.Add(button.name, button.GetComponent<Button>());
    }

    public void RemoveButton(GameObject button)
    {
        if (button == null)
        {
            return;
        }

        if (!_buttons.ContainsKey(button.name))
        {
            return;
        }

        _buttons.Remove(button.name);
        // The component is destroyed along with the entry, so the object no longer receives
        // touches.
        Destroy(button.GetComponent<Button>());
    }

    public bool Down(string name)
    {
        // A name that was never registered reads as false instead of throwing; Held and Up behave
        // the same way.
        if (_buttons.ContainsKey(name))
        {
            return _buttons[name].down;
        }
        return false;
    }

    public bool Held(string name)
    {
        if (_buttons.ContainsKey(name))
        {
            return _buttons[name].hold;
        }
        return false;
    }

    public bool Up(string name)
    {
        if (_buttons.ContainsKey(name))
        {
            return _buttons[name].up;
        }
        return false;
    }

    public void SetDown(string name)
    {
        if (_buttons.ContainsKey(name))
        {
            _buttons[name].Down();
        }
    }

    public void SetHeld(string name)
    {
        if (_buttons.ContainsKey(name))
        {
            _buttons[name].Hold();
        }
    }

    public void SetUp(string name)
    {
        if (_buttons.ContainsKey(name))
        {
            _buttons[name].Up();
        }
    }
}
