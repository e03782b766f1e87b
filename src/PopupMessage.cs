/*
 * Shows queued interface messages one at a time through three phases. Phase 0 waits off-screen at
 * x 2000 until the game is active and Managers.Interface.queuedMessages has an entry. Phase 1
 * grows the label to scale 60 over one second, and the tween's finish callback, TweenFinished,
 * advances the phase. Phase 2 scales the label up to 200 while fading it out, then removes the
 * message from the queue and resets to phase 0. A message that does not dismiss automatically
 * stays in phase 1 until the T key forces it on; T also forces the next phase at any other time
 * while a message is queued.
 */
using UnityEngine;

public class PopupMessage : MonoBehaviour
{
    const float _popupDuration = 1.9f;

    UILabel _label;
    TweenScale _tweenScale;
    TweenAlpha _tweenAlpha;

    int _phase;

    #region Unity Methods

    void Start()
    {
        _label = GetComponent<UILabel>();
        _tweenScale = GetComponent<TweenScale>();
        _tweenAlpha = GetComponent<TweenAlpha>();

        _tweenScale.enabled = false;
        _tweenAlpha.enabled = false;

        transform.localPosition = Vector3.right * 2000;

        _phase = 0;
    }

    void Update()
    {
        if (Managers.Gameplay.gameActive && _phase == 0 && Managers.Interface.queuedMessages.Count > 0)
            NextPhase(false);

        if (Input.GetKeyDown(KeyCode.T) && Managers.Interface.queuedMessages.Count > 0)
            NextPhase(true);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// force skips both the hold on non-automatic messages and the 0.5 s delay before fading out.
    /// It always reads queuedMessages[0], so the queue must not be empty.
    /// </summary>
    public void NextPhase(bool force)
    {
        if (Managers.Interface.queuedMessages[0].dismissesAutomatically == false && _phase == 1 && force == false)
            return;

        switch (_phase)
        {
            case 0:
                _tweenScale.enabled = true;
                _tweenAlpha.alpha = 1;
                _tweenScale.delay = 0;
                transform.localPosition = Vector3.zero;
                transform.localScale = new Vector3(0.1f, 0.1f, 1);
                _label.text = Managers.Interface.queuedMessages[0].text;

                TweenScale.Begin(gameObject, 1, new Vector3(60, 60, 1));
                _phase++;
                _tweenScale.eventReceiver = gameObject;
                _tweenScale.callWhenFinished = "TweenFinished";
                break;

            // The tweens are started with TweenScale.Begin and TweenAlpha.Begin. Each time, the
            // scale tween's finish callback is re-pointed at TweenFinished, which drives the next
            // phase.
            case 1:
                _tweenScale.delay = force ? 0 : 0.5f;
                _tweenAlpha.delay = force ? 0 : 0.5f;
                _tweenAlpha.enabled = true;

                TweenScale.Begin(gameObject, 0.2f, new Vector3(200, 200, 1));
                TweenAlpha.Begin(gameObject, 0.2f, 0);
                _phase++;
                _tweenScale.eventReceiver = gameObject;
                _tweenScale.callWhenFinished = "TweenFinished";
                break;

            // Reached from the fade tween's callback. It moves the label back off-screen, disables
            // both tweens and removes the message, so Update can start the next one.
            case 2:
                transform.localPosition = Vector3.right * 2000;
                _phase = 0;
                Managers.Interface.queuedMessages.RemoveAt(0);

                _tweenScale.enabled = false;
                _tweenAlpha.enabled = false;
                _label.text = string.Empty;
                break;
        }
    }

    public void TweenFinished()
    {
        NextPhase(false);
    }

    #endregion
}
