/*
 * Animates a special-event ticket in three phases driven by the ShowTicket coroutine. It flies to
 * an offset start point, eases onto a destination transform and turns to match its rotation while
 * glowing. Then it waits for canHide, which outside code can set, before the tap effect and a
 * final drift along dir. InitPos must run before OnShow, because the coroutine reads firstPos and
 * destination. onAnimationFinish fires once near the end of the drift.
 */
using System;
using System.Collections;
using Soccer;
using Soccer.Stage;
using UnityEngine;

public class SpecialEventTicketItem : MonoBehaviour
{
    public Rigidbody rigid;
    public Animation effectAnim;
    public Animation ticketAnim;
    public SpriteRenderer ticket;
    public SpriteRenderer ticketBack;

    public Action onAnimationFinish;

    [HideInInspector]
    public bool canHide = false;

    [HideInInspector]
    public Vector3 dir;

    private Transform destination;
    private Vector3 firstPos;

    [HideInInspector]
    public bool finished = false;
    /// <summary>
    /// Marks that the ticket has reached its start offset.
    /// </summary>
    private bool reachedFirstPos = false;

    /// <summary>
    /// The start point is the current position plus startDir. Setting canHide here only matters
    /// until the coroutine clears it at the glow phase.
    /// </summary>
    internal void InitPos(Transform dest, Vector3 startDir)
    {
        firstPos = transform.position + startDir;
        destination = dest;

        canHide = true;
    }

    internal void OnShow()
    {
        // The object is activated before StartCoroutine because a coroutine cannot start on an
        // inactive GameObject.
        gameObject.SetActive(true);

        ticketAnim.Play("TicketFloating@");
        StartCoroutine(ShowTicket());

        ticket.sprite = Manager<UIData>.Get().GetSpecialEventTicketIcon();
        ticketBack.sprite = Manager<UIData>.Get().GetSpecialEventTicketIcon();
    }

    IEnumerator ShowTicket()
    {
        rigid.AddTorque(new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 5f), UnityEngine.Random.Range(-10f, 10f)), ForceMode.Impulse);

        float fDist = Vector3.Distance(transform.position, firstPos);
        // Each frame closes about deltaTime*4 of the remaining gap, e.g. 6.4% at deltaTime 0.016.
        // The gap shrinks without reaching zero, so the loop stops once within 0.06.
        while (fDist > 0.06f)
        {
            transform.position = Vector3.Lerp(transform.position, firstPos, TimeManager.deltaTime * 4f);

            fDist = Vector3.Distance(transform.position, firstPos);
            yield return null;
        }

        // The destination position is sampled once, so moving the destination during this second
        // phase does not change the target.
        Vector3 newDest = destination.position;
        float totalTime = 1f;
        float t = 0;
        bool playedEnterSound = false;

        // The second phase lasts one second of TimeManager time, and the entry sound plays once,
        // after 0.4 seconds.
        while (t < totalTime)
        {
            t += TimeManager.deltaTime;
            float lerpValue = DALTETEC.Math.Easing.Ease(DALTETEC.Math.EaseType.EaseInQuad, t, 0, 1, totalTime);
            transform.position = Vector3.Lerp(transform.position, newDest, lerpValue);
            
            if(!playedEnterSound && t > 0.4f)
            {
                GameAudioManager.Instance.PlaySound("achievement", 0.7f);
                playedEnterSound = true;
            }
            
            yield return null;
        }

        // Kinematic mode stops physics from fighting the scripted rotation toward the
        // destination's orientation.
        rigid.isKinematic = true;
        fDist = Quaternion.Angle(transform.rotation, destination.rotation);
        effectAnim.Play("event_ticket_glow");
        canHide = false;

        // Rotation stops within 1 degree of the target, or early if canHide is set again.
        while (fDist > 1f && !canHide)
        {
            transform.rotation = Quaternion.Lerp(transform.rotation, destination.rotation, TimeManager.deltaTime * 4f);

            fDist = Quaternion.Angle(transform.rotation, destination.rotation);
            yield return null;
        }

        effectAnim.Play("event_ticket_glow_end");
        // Holds the ticket in place until canHide is set.
        while (!canHide)
        {
            yield return null;
        }

        ticketAnim.Play("TicketTap@");
        GameAudioManager.Instance.PlaySound("menu_winner_opponent", false);
        GameAudioManager.Instance.PlaySound("menu_panel", false);
        Manager<Soccer.GameplayManager>.Get().GetStateData().cameraManager.shake.RandomShake(0.016f, 5f, 0.33f);

        yield return new WaitForSeconds(0.3f);

        rigid.isKinematic = false;
        rigid.AddTorque(new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 5f), UnityEngine.Random.Range(-10f, 10f)), ForceMode.Impulse);

        Vector3 endDestination = transform.position + new Vector3(dir.x, dir.y, 0f) * 0.7f;

        // The drift target is 0.7 units along dir in the XY plane from where the tap happened.
        while (fDist > 0.1f)
        {
            transform.position = Vector3.Lerp(transform.position, endDestination, TimeManager.deltaTime * 2f);
            fDist = Vector3.Distance(transform.position, endDestination);

            // Clearing the callback after the first call ensures onAnimationFinish runs only once,
            // even though the loop continues until the ticket is within 0.1.
            if(fDist < 0.25f && (onAnimationFinish != null))
            {
                finished = true;
                onAnimationFinish.Invoke();
                onAnimationFinish = null;
            }

            yield return null;
        }
    }

    /// <summary>
    /// Forwards the click only when the active UI page has a UIOpenBagPage component; otherwise it
    /// does nothing.
    /// </summary>
    public void OnTicketClick()
    {
        UIOpenBagPage bag = Manager<UIManager>.Get().ActivePage.GetComponent<UIOpenBagPage>();
        if(bag != null)
        {
            bag.Signal_OnTicketItemRelease();
        }
    }
}
