/*
 * Handles a main menu button. On click it calls SetButtonsActive(false) on Managers.MainMenu, then
 * dispatches on its GameObject name; any name other than PLAY, GARAGE or CREDITS does nothing
 * further. StartShaking clears the TweenPosition delay and starts a timer, after which Update
 * begins a new short position tween around activePosition every _shakeInterval seconds.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour
{
    const float _shakeInterval = 0.01f;

    public Vector3 activePosition;
    public UILabel label;

    float? _timer = null;

    void OnClick()
    {
        Managers.MainMenu.SetButtonsActive(false);
        switch (this.name)
        {
            case "PLAY":
                Managers.MainMenu.OnPlayButtonClicked();
                break;

            case "GARAGE":
                Managers.MainMenu.OnGarageButtonClicked();
                break;

            case "CREDITS":
                Managers.MainMenu.OnCreditsButtonClicked();
                break;
        }
    }

    public void StartShaking()
    {
        GetComponent<TweenPosition>().delay = 0f;
        _timer = 0f;
    }

    void NewShakeTween()
    {
        // Random.Range with int arguments excludes its upper bound, so each offset is a whole
        // number from -5 to 4.
        TweenPosition.Begin(
            gameObject,
            _shakeInterval,
            new Vector3(
                activePosition.x + Random.Range(-5, 5),
                activePosition.y + Random.Range(-5, 5),
                0f
            ));

        // Resetting the timer to the tween's duration starts the next tween as the last one ends.
        // Nothing in this class clears _timer, so the shaking continues once started.
        _timer = _shakeInterval;
    }

    void Update()
    {
        if (_timer != null)
        {
            _timer -= 1f * Time.deltaTime;

            if(_timer != null && _timer <= 0)
                NewShakeTween();
        }
    }
}
