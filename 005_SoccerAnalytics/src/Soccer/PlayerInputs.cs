  /*
   * Turns a single-finger swipe on the lower part of the screen into a TouchData summary for
   * gameplay, and draws the swipe as a trail or line. Update polls Unity touches and tracks finger
   * 0, which drives startTouch, then updateTouch on each frame and endTouch when the finger lifts
   * or the swipe runs too long. startTouch resets the shared per-swipe state, updateTouch fills
   * the sample buffers and speed sums, and endTouch reduces them to length, duration, speed and
   * lateral input. Each phase notifies GameplayManager and touchEvent subscribers, and coroutines
   * fade the drawn trail afterwards.
   */
  using System;
  using System.Collections;
  using System.Collections.Generic;
   using UnityEngine;

  namespace Soccer {
      namespace Player {
          /// <summary>
          /// Both the trail and line renderers are assigned and read by Awake, and touchTrail's
          /// parent must carry the Camera used for every screen-to-world conversion.
          /// </summary>
          [AddComponentMenu ("Soccer/Player/PlayerInputs")]
          public class PlayerInputs : MonoBehaviour {

              #region Nested type: OnTouch
              /// <summary>
              /// isGood is true for Start; for Exec and End it is true only when the swipe so far
              /// has moved far enough to count as a real input.
              /// </summary>
              public delegate void OnTouch(TouchState state, bool isGood);
              #endregion

              #region Nested type: TouchData
              /// <summary>
              /// Result of the last accepted swipe: positions are in screen pixels, while length
              /// and speed use InputUtils.screenToUnits units and duration is in real-time seconds.
              /// </summary>
              public struct TouchData {
                  public Vector2 startPostion;
                  public Vector2 endPosition;
                  public float duration;
                  public float length;
                  public float speed;
                  public float lateralInput;
              }
              #endregion

              /// <summary>
              /// One recorded update of the current swipe: absDelta is the offset from the swipe
              /// start, dx is the step since the previous update (both in units), and pos is the
              /// raw screen position.
              /// </summary>
              private struct TouchSample{
                  public float speed;
                  public Vector2 absDelta;
                  public Vector2 dx;
                  public float dt;
                  public Vector2 pos;
              };

              /// <summary>
              /// Caps both sample buffers; updates past this many recorded samples are still drawn
              /// but no longer sampled.
              /// </summary>
              private const int kMaxSamples = 64;
              /// <summary>
              /// Compared against sample speed in endTouch, so samples slower than this add nothing
              /// to the touch duration.
              /// </summary>
              private const float kIgnoreTouchAtBeginTime = 0.03f;
              /// <summary>
              /// A swipe is force-ended this many seconds after movement was first detected.
              /// </summary>
              private const float kTouchMaxDuration = 0.75f;

              public bool useLineRederer;
              public TrailRenderer touchTrail;
              public LineRenderer touchLine;
              public GhostLineRenderer ghostLine;
              /// <summary>
              /// Mirror of the handlers added through touchEvent, kept so RemoveAllEvents can
              /// unsubscribe each of them.
              /// </summary>
              private List<OnTouch> delegates = new List<OnTouch>();
              public bool isTouching;
              public bool inputsEnabled = false;

              private Color lineColor = new Color(1, 1, 1, 0.8f);
              // Touch events
              private event OnTouch touchHandler;
              /// <summary>
              /// While true, Update ignores all touches.
              /// </summary>
              public bool isTouchingUI;

              /// <summary>
              /// The custom accessors keep touchHandler and the delegates list in step, so every
              /// subscription is also recorded for RemoveAllEvents.
              /// </summary>
              public event OnTouch touchEvent {
                  add {
                      touchHandler += value;
                      delegates.Add(value);
                  }
                  remove {
                      touchHandler -= value;
                      delegates.Remove(value);
                  }
              }

              /// <summary>
              /// Replaced only when endTouch accepts a swipe; rejected swipes leave the previous
              /// value in place.
              /// </summary>
              public TouchData lastTouch { get; private set; }
              // Current touch position
              private int lastTouchId = -1;
              /// <summary>
              /// Screen-pixel positions of the current or last swipe; lastTouchEnd may be extended
              /// past the real finger position in endTouch.
              /// </summary>
              private Vector2 lastTouchStart, lastTouchEnd;
              private float lastTouchLength;
              /// <summary>
              /// touchStartTime is set at touch-down and set again once movement is first detected,
              /// so durations count from the start of movement.
              /// </summary>
              private float touchStartTime, touchEndTime;

              private Vector2 prevTouchPos;

              // Timestamp of the last touch update
              private float prevTouchTimestamp;

              // Double hit filtering
              private float touchIgnoreTimer;
              // History of touch events of the current touch swipe
              // Array of 64 slots
              private TouchSample[] touchSamples = new TouchSample[kMaxSamples];
              private int samplesCount;

              // Number of elements in samples used for trail
              private TouchSample[] trailSamples = new TouchSample[kMaxSamples];
              private int trailSamplesCount;
              /// <summary>
              /// Stays false until the finger has moved a little from the start point, and until
              /// then no samples are recorded.
              /// </summary>
              private bool hasMoved = false;
              public bool showTrail = true;

              // Speed statistics
              private float speedMean;
              /// <summary>
              /// Holds the sum of squared sample speeds, not a deviation; speedMean likewise holds
              /// a running sum during a swipe.
              /// </summary>
              private float speedStdDeriv;
              private float speedMax;

              private int lastTouchSampleIndex = 0;

              // Screen size dependent quantities
              private float screenScale;
              // Internal parameters

              bool checkForInput = false;
              Coroutine inputTrailAnimationCoroutine;
              private Camera trailCam;

              public bool startTouch(Vector2 position) {

                  // Unity screen y grows upwards, so touches starting in the top 40% of the screen
                  // are refused; on a 1920-pixel-high screen any y above 1152 returns false.
                  if (position.y > Screen.height * 0.6f) {
                      return false;
                  }

                  isTouching = true;

                  prevTouchPos = lastTouchStart = position;
                  prevTouchTimestamp = touchStartTime = Time.realtimeSinceStartup;
                  lastTouchLength = 0;

                  hasMoved = false;

                  speedMean = speedStdDeriv = speedMax = 0;
                  touchIgnoreTimer = 0;
                  samplesCount = 0;
                  trailSamplesCount = 0;

                  if (showTrail) {
                      // Stops any fade still running from the previous swipe so it cannot clear
                      // the line being drawn now.
                      StopAllCoroutines();
                      inputTrailAnimationCoroutine = null;
                      if (useLineRederer) {
                          touchLine.startColor = lineColor;
                          touchLine.endColor = lineColor;
                          touchLine.positionCount = 1;
                          // Trail points are placed 0.33 world units in front of trailCam, and the
                          // same depth is used everywhere.
                          touchLine.SetPosition (0, trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f)));

                      } else {
                          touchTrail.transform.position = trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f));
                          touchTrail.time = 5;
                      }
                  }

                  checkForInput = true;
                  return true;
              }

              public void updateTouch(Vector2 position, float forcedDt = -1) {
                  float currTimestamp = Time.realtimeSinceStartup;
                  // -1 marks "no forced step", so the real time since the previous update is used.
                  float dt = forcedDt != -1 ? forcedDt : currTimestamp - prevTouchTimestamp;

                  // Offset from the swipe start, not from the previous update, converted to units.
                  Vector2 absDelta = (position - lastTouchStart) * InputUtils.screenToUnits;
                  touchIgnoreTimer -= dt;

                  if (touchIgnoreTimer <= 0 && samplesCount < kMaxSamples) {
                      Vector2 dx = (position - prevTouchPos) * InputUtils.screenToUnits;
                      // Sideways motion counts in either direction but downward motion is clamped
                      // to zero, so a step of (-0.1, -0.2) gives (0.1, 0) and a length of 0.1.
                      Vector2 lateralDx = new Vector2 (Mathf.Abs (dx.x), Mathf.Max (0, dx.y));

                      float deltaLength = lateralDx.magnitude;
                      float touchSpeed = deltaLength / dt;

                      // The first update that exceeds the tiny movement threshold only sets
                      // hasMoved and restarts the clock; recording begins with the next update.
                      if (hasMoved) {
                          // after ignore timer has passed record samples
                          speedMean += touchSpeed;
                          speedStdDeriv += touchSpeed * touchSpeed;
                          speedMax = Mathf.Max (speedMax, touchSpeed);

                          touchSamples [samplesCount++] = new TouchSample () {
                              speed = touchSpeed,
                                  absDelta = absDelta,
                                  dx = dx,
                                  dt = dt,
                                  pos = position
                          };

                          // Only faster steps become trail points, and the trail count can never
                          // exceed samplesCount, so it stays within kMaxSamples too.
                          if (touchSpeed > 0.95f) {
                              trailSamples [trailSamplesCount++] = new TouchSample () {
                                  speed = touchSpeed,
                                      absDelta = absDelta,
                                      dx = dx,
                                      dt = dt,
                                      pos = position
                              };
                          }
                      } else {
                          if (absDelta.magnitude > 0.0005f) {
                              hasMoved = true;
                              touchStartTime = Time.realtimeSinceStartup;
                          }
                      }

                  }

                  // Keeps the farthest straight-line distance from the start reached so far, not
                  // the path length travelled.
                  lastTouchLength = Mathf.Max (absDelta.magnitude, lastTouchLength);

                  if (showTrail) {
                      if (useLineRederer) {
                          touchLine.SetColors (lineColor, lineColor);
                          // Index 0 holds the start, indexes 1..n keep one point per fast sample,
                          // and the last slot follows the finger; each new trail sample leaves the
                          // previous tip behind as a fixed point.
                          touchLine.positionCount = trailSamplesCount + 1;
                          touchLine.SetPosition (trailSamplesCount, trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f)));
                      } else {
                          touchTrail.transform.position = trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f));
                      }
                  }

                  prevTouchPos = position;
                  // Advancing by dt instead of reading the clock keeps a consistent timeline when
                  // forcedDt is passed.
                  prevTouchTimestamp += dt;

                  // The Exec flag needs at least one recorded sample and a farthest distance over
                  // 0.08 units.
                  Manager<GameplayManager>.Get ().OnExecTouch (samplesCount>0 && lastTouchLength>0.08f);
                  if (touchHandler != null) {
                      touchHandler (TouchState.Exec, samplesCount>0 && lastTouchLength>0.08f);
                  }
              }

              /// <summary>
              /// Same test Update applies: the swipe has moved and has lasted at least
              /// kTouchMaxDuration since movement began.
              /// </summary>
              public bool ShouldEndTouch() {
                  // checking for touch end
                  float currTime = Time.realtimeSinceStartup;
                  float currentTouchDuration = currTime - touchStartTime;
                  bool shouldEndTouchMaxDuration = currentTouchDuration >= kTouchMaxDuration && hasMoved;
                  return shouldEndTouchMaxDuration;
              }
              public void endTouch(Vector2 position) {
                  checkForInput = false;
                  isTouching = false;

                  if (showTrail) {
                      if (useLineRederer) {
                          // Adds the lift-off point one slot past the current tip.
                          touchLine.positionCount = trailSamplesCount + 2;
                          touchLine.SetPosition (trailSamplesCount + 1, trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f)));

                          // At most one line fade runs at a time; the handle is cleared by
                          // DisableLine, startTouch and ResetInputs.
                          if (inputTrailAnimationCoroutine == null)
                              inputTrailAnimationCoroutine = StartCoroutine (DisableLine ());
                      } else {
                          touchTrail.transform.position = trailCam.ScreenToWorldPoint (new Vector3 (position.x, position.y, 0.33f));
                          StartCoroutine (DisableTrail ());
                      }
                  }

                  lastTouchEnd = position;

                  // Processing touch data --------------------

                  float touchDuration = 0f;

                  // With no fast samples, the swipe is rebuilt from its start and end points
                  // alone, or reported as not good if the finger never moved.
                  if (trailSamplesCount == 0) {

                      if (lastTouchStart != lastTouchEnd) {
                          touchDuration = Time.realtimeSinceStartup - touchStartTime;

                          Vector2 drag = (lastTouchEnd - lastTouchStart);
                          // Vector2.Lerp clamps its factor to 0..1, so the end point is pushed
                          // further along the drag by drag*(1-f), where f =
                          // sqrMagnitude*0.0035*screenToUnits; if f is 0.25 the end moves out by
                          // three quarters of the drag, and long drags with f of 1 or more are
                          // left unchanged.
                          lastTouchEnd = lastTouchEnd + Vector2.Lerp (drag, Vector3.zero, drag.sqrMagnitude * 0.0035f * InputUtils.screenToUnits);

                          if (useLineRederer) {
                              touchLine.SetPosition (0, trailCam.ScreenToWorldPoint (new Vector3 (lastTouchStart.x, lastTouchStart.y, 0.33f)));
                          }

                          Vector2 __absDelta = (lastTouchEnd - lastTouchStart) * InputUtils.screenToUnits;
                          Vector2 __lateralDx = new Vector2 (Mathf.Abs (__absDelta.x), Mathf.Max (0, __absDelta.y));

                          // Length again ignores the sign of x and any downward y, as in
                          // updateTouch.
                          lastTouchLength = __lateralDx.magnitude;

                          // Here speedMean holds the final speed itself, not a running sum.
                          speedMean = lastTouchLength / touchDuration;

                          lastTouch = new TouchData () {
                              startPostion = lastTouchStart,
                              endPosition = lastTouchEnd,
                              duration = touchDuration,
                              length = lastTouchLength,
                              speed = speedMean,
                              lateralInput = 0
                          };

                          // With no trail samples this is slot 1, so the drawn line runs from the
                          // start to the extended end point.
                          touchLine.SetPosition (trailSamplesCount + 1, trailCam.ScreenToWorldPoint (new Vector3 (lastTouchEnd.x, lastTouchEnd.y, 0.33f)));
                          Manager<GameplayManager>.Get ().OnEndTouch (lastTouchLength>0.08f);
                          if (touchHandler != null) {
                              touchHandler (TouchState.End, lastTouchLength>0.08f);
                          }
                      } else {
                          Manager<GameplayManager>.Get ().OnEndTouch (false);
                          if (touchHandler != null) {
                              touchHandler (TouchState.End, false);
                          }
                      }

                      return;
                  }

                  // Swipes that never got 0.08 units from the start are rejected and their samples
                  // discarded.
                  if (lastTouchLength < 0.08f) {
                      samplesCount = 0;
                      trailSamplesCount = 0;
                      Manager<GameplayManager>.Get ().OnEndTouch (false);
                      if (touchHandler != null) {
                          touchHandler (TouchState.End, false);
                      }
                      return;
                  }

                  // Unit vector from start to end, used as the reference line for lateral input.
                  Vector2 touchDir = (lastTouchEnd - lastTouchStart).normalized;

                  float input = 0;
                  float deltaTime = 0;
                  for (int i = 0; i < samplesCount; i++) {
                      TouchSample sample = touchSamples [i];
                      // 2D cross product of the swipe direction with each sample's offset, giving
                      // its signed distance from the straight start-to-end line; for direction
                      // (0,1) and offset (0.1,0.5) it is 0*0.5 - 0.1*1 = -0.1, so drifting right
                      // of an upward swipe gives a negative value.
                      input += (touchDir.x * sample.absDelta.y - sample.absDelta.x * touchDir.y);
                      deltaTime += sample.dt;
                      // Slow samples such as pauses add no time, so duration sums only the dt of
                      // samples moving at least kIgnoreTouchAtBeginTime.
                      if (sample.speed < kIgnoreTouchAtBeginTime) {
                          touchDuration += 0;
                      } else {
                          touchDuration += sample.dt;
                      }
                  }

                  // Summed deviation is scaled by Soccer.lateralInputPower and then averaged over
                  // samplesCount when stored below.
                  input *= Soccer.lateralInputPower;

                  lastTouch = new TouchData () {
                      startPostion = lastTouchStart,
                      endPosition = lastTouchEnd,
                      duration = touchDuration,
                      length = lastTouchLength,
                      speed = speedMean,
                      lateralInput = (float)input / (float)samplesCount
                  };

                  Manager<GameplayManager>.Get ().OnEndTouch (true);
                  if (touchHandler != null) {
                      touchHandler (TouchState.End, true);
                  }
              }

              /// <summary>
              /// Only handlers added through touchEvent are in the list, so only those are removed
              /// here.
              /// </summary>
              public void RemoveAllEvents(){
                  for (int i=0;i<delegates.Count;i++){
                      touchHandler -= delegates[i];
                  }
                  delegates.Clear ();
              }

              /// <summary>
              /// Clears any trail or line at once instead of fading it, and releases the tracked
              /// finger so the next Began can start a new swipe.
              /// </summary>
              public void ResetInputs() {
                  StopAllCoroutines ();
                  inputTrailAnimationCoroutine = null;
                  touchTrail.time = 0;
                  lastTouchId = -1;

                  touchLine.positionCount = 0;
              }

              public void EnableInputs() {
                  PluginsUtils.StartRegisterTouch ();
                  inputsEnabled = true;
              }

              /// <summary>
              /// Releases the tracked finger and fades out any line that is still shown.
              /// </summary>
              public void DisableInputs() {
                  inputsEnabled = false;

                  PluginsUtils.StopRegisterTouch ();
                  lastTouchId = -1;

                  if (inputTrailAnimationCoroutine == null)
                      inputTrailAnimationCoroutine = StartCoroutine (DisableLine ());
              }

              /// <summary>
              /// Divides the running speed sum by the number of recorded samples.
              /// </summary>
              public float GetCurrentTouchSpeed() {
                  return speedMean / samplesCount;
              }

              public float GetCurrentTouchLength() {
                  return lastTouchLength;
              }

              /// <summary>
              /// Shortens the trail lifetime by an exponential ease each frame, so the trail
              /// shrinks away, then snaps it to zero once it falls below 0.01.
              /// </summary>
              IEnumerator DisableTrail() {
                  float t = touchTrail.time;
                  while (t > 0.01f) {
                      yield return null;
                      t = Mathf.Lerp (t, 0.0f, 7.0f * Time.deltaTime);
                      touchTrail.time = t;
                  }
                  touchTrail.time = 0;
              }

              /// <summary>
              /// Holds the finished line for 0.4 seconds of TimeManager time, fades its colour
              /// toward clear over 0.2 seconds, then hands its points to ghostLine before clearing
              /// it.
              /// </summary>
              public IEnumerator DisableLine() {

                  // Nothing is drawn, so the handle is cleared at once and a later call can start
                  // a fresh fade.
                  if (touchLine.positionCount == 0) {
                      inputTrailAnimationCoroutine = null;
                      yield break;
                  }

                  float t = 0.4f;
                  while (t > 0) {
                      yield return null;
                      t -= TimeManager.deltaTime;
                  }
                  // line fade out
                  t = 0.2f;
                  while (t > 0) {
                      yield return null;
                      Color color = Color.Lerp (lineColor, Color.clear, (0.4f - t) / 0.4f);
                      touchLine.SetColors (color, color);
                      t -= TimeManager.deltaTime;
                  }

                  // Positions are read before positionCount is reset, so the ghost keeps the whole
                  // shape of the swipe.
                  if (ghostLine != null) {
                      Vector3[] positions = new Vector3[touchLine.positionCount];
                      touchLine.GetPositions (positions);
                      ghostLine.CacheData (positions);
                  }

                  touchLine.positionCount = 0;
                  inputTrailAnimationCoroutine = null;
              }

              // UNITY CALLBACKS

              void Awake() {
                  // All screen-to-world conversions go through this camera, so it must be set
                  // before any touch is handled.
                  trailCam = touchTrail.transform.parent.GetComponent<Camera> ();
                  // Only one of the two renderers is active, as chosen by useLineRederer.
                  touchTrail.enabled = !useLineRederer;
                  touchLine.enabled = useLineRederer;
                  touchTrail.time = 0;

                  // ghostLine is used here without a null check, though DisableLine checks it, so
                  // it must be assigned when Awake runs.
                  ghostLine.ClearAndHide ();
              }

              void Update() {
                  // Touches are ignored while inputs are disabled, while the UI is being touched,
                  // during the in-game countdown, or while a front popup is open.
                  if (!inputsEnabled || isTouchingUI)
                      return;

                  if(UIRoot.Instance != null)
                      if (UIRoot.Instance.IngamePage.IsCountdownActive() || UIManager.Instance.FrontPopup != null)
                          return;

                  // input update---------------------------------

                  for (int i = 0; i < Input.touchCount; ++i) {
                      Touch t = Input.GetTouch(i);

                      // fake touches
                      if (t.fingerId < 0 || t.fingerId >= 4) {
                          continue;
                      }

                      // real touches
                      switch (t.phase) {
                          case TouchPhase.Began: // --------------------------------------------

                              // first touch?
                              if (lastTouchId == -1 && t.fingerId == 0) {
                                  // avoid UI touches
                                  if (!GameUtils.IsPointerOverUIObject (t.position)) {
                                      if (startTouch (t.position)) {
                                          lastTouchId = t.fingerId;
                                          if (touchHandler != null) {
                                              touchHandler (TouchState.Start, true);
                                          }
                                          Manager<GameplayManager>.Get().OnStartTouch();
                                      }
                                  }
                              }
                              break;
                          case TouchPhase.Moved: // --------------------------------------------
                          case TouchPhase.Stationary:
                              if (t.fingerId == lastTouchId) {
                                  // updateTouch runs only when Input.mousePosition differs from
                                  // the last recorded swipe position, but the duration check below
                                  // runs every frame.
                                  if ((Vector2)Input.mousePosition != prevTouchPos) {
                                      updateTouch (t.position);
                                  }

                                  // checking for touch end
                                  float currTime = Time.realtimeSinceStartup;
                                  float currentTouchDuration = currTime - touchStartTime;
                                  // Once a swipe is force-ended, lastTouchId is reset, so the same
                                  // finger's later Moved and Ended events are ignored until a new
                                  // Began.
                                  bool shouldEndTouchMaxDuration = currentTouchDuration >= kTouchMaxDuration && hasMoved;

                                  if (shouldEndTouchMaxDuration) {
                                      endTouch (t.position);
                                      lastTouchId = -1;
                                  }
                              }
                              break;

                          case TouchPhase.Ended: // --------------------------------------------
                          case TouchPhase.Canceled:
                              // Ended and Canceled both finish the swipe normally, but only for
                              // the tracked finger.
                              if (t.fingerId == lastTouchId && lastTouchId != -1) {
                                  endTouch (t.position);
                                  lastTouchId = -1;
                              }
                              break;
                      }


                  }

              }

              #region Nested type: TouchState
              /// <summary>
              /// Phase passed to touchEvent handlers: Start from Update, Exec from updateTouch, End
              /// from endTouch.
              /// </summary>
              public enum TouchState {
                  Start,
                  Exec,
                  End
              }
              #endregion
          }
      }
  }
