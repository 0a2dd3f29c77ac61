/*
 * Describes one goalkeeper save animation: its grid hitboxes, the movement and playback-speed
 * limits for using it, and how to play it. CheckCollision first calls fillCells, which writes the
 * target cell and up to three neighbouring cells into the shared columns, rows and offsets arrays.
 * It then picks the hitbox that needs the least scaled body movement and derives a playback speed
 * from that hitbox's frame and the time to impact. Play stops the behaviour's coroutines and
 * starts Move, which plays the clip and slides the goalkeeper's transform so the hitbox arrives at
 * impact. Move then undoes the vertical part of that slide.
 */
using System;
using System.Collections;
using UObject = UnityEngine.Object;
using UnityEngine;

namespace Soccer.Goalkeeper
{
    public class GoalkeeperAnimation : ScriptableObject
    {
        /// <summary>
        /// CheckCollision compares this with the larger of the opponent's version and 1; if it is
        /// lower, the method returns false and leaves the defaults in willBlock and the adjusted
        /// movement.
        /// </summary>
        public int minAppVer = 1;
        
        public string clipName;
        
        /// <summary>
        /// When true, a hitbox cell in column x also matches the target in column 6 - x, so a
        /// column-1 cell can serve a column-5 target through the mirrored clip.
        /// </summary>
        public bool canBeMirrored;

        /// <summary>
        /// x limits the absolute horizontal adjustment, y is the upper bound of the vertical
        /// adjustment and minYMovment its lower bound; CheckCollision also clamps y into this range
        /// when asked to.
        /// </summary>
        public Vector2 maxMovement;
        public float minYMovment;

        /// <summary>
        /// A hitbox only counts as a block when its derived speed lies in this range; for opponents
        /// the lower bound is cut to 75%.
        /// </summary>
        public float minSpeed;
        public float maxSpeed;

        public Hitbox[] hitboxes;
        /// <summary>
        /// Both hashes are computed only in OnEnable, so changing clipName afterwards leaves the
        /// old hashes in place.
        /// </summary>
        public int nameHash { get; private set; }
        public int nameHashMirrored { get; private set; }

        public Vector3 extraForce;

        public UseBounceForce useBounceForce;

        /// <summary>
        /// Holds -1 until Initialize finds a controller clip named clipName, and stays -1 if no
        /// clip has that name.
        /// </summary>
        public float duration { get; private set; }

        /// <summary>
        /// Scratch buffers filled by fillCells and read by the same CheckCollision call; four
        /// entries suffice because fillCells adds at most one side cell and two cells in the next
        /// row.
        /// </summary>
        private GKCellColumn[] columns = new GKCellColumn[4];
        private GKCellRow[] rows = new GKCellRow[4];
        private Vector2[] offsets = new Vector2[4];
        private int cellsCount;

        private void OnEnable()
        {
            nameHash = Animator.StringToHash("Base Layer." + clipName);
            nameHashMirrored = Animator.StringToHash("Base Layer." + clipName + "_mirrored");
            duration = -1f;
        }

        public void Initialize(Animator animator)
        {
            // The clip lookup runs once; after a length is found, later calls do nothing.
            if(duration < 0f)
            {
                var clips = animator.runtimeAnimatorController.animationClips;
                var index = Array.FindIndex(clips, clip => clip.name == clipName);
                if(index != -1)
                    duration = clips[index].length;
            }
        }

        /// <summary>
        /// Returns the smallest distance from worldPosition to the centre of any cell of a main
        /// hitbox. It returns float.MaxValue when no hitbox is main or the main hitboxes have no
        /// cells.
        /// </summary>
        public float GetDistanceFromMain(Vector3 gkPosition, Quaternion gkRotation, bool animIsMirrored, Vector3 worldPosition)
        {
            float distance = float.MaxValue;
            for(var i = 0; i < hitboxes.Length; ++i)
            {
                var hitbox = hitboxes[i];
                if(!hitbox.isMain)
                    continue;
                for(int j = 0; j < hitbox.cells.Length; ++j)
                {
                    var cell = hitbox.cells[j];
                    var off = animIsMirrored ? cell.offsets.RemoveMirrored(new Rect(0, 0, 1, 1)) : cell.offsets.Remove(new Rect(0, 0, 1, 1));
                    // A mirrored animation reflects the column as 6 - x, the same reflection
                    // CheckCollision uses.
                    var pos = GoalkeeperUtils.GridToWorld(gkPosition, gkRotation, animIsMirrored ? (GKCellColumn)(6 - (int)cell.x) : cell.x, cell.y, off.center);
                    distance = Mathf.Min(distance, Vector3.Distance(worldPosition, pos));
                }
            }
            return distance;
        }

        private IEnumerator Move(GoalkeeperBehaviour behaviour, bool willBlock, AnimatorHandler animatorHandler, float impactTime, float duration, bool mirrored, Vector2 deltaMovement, float speed, Vector3 extraMovement, bool canChangeSpeed)
        {
            var transform = animatorHandler.MasterAnimator.transform;
            // With canChangeSpeed the floor is a fixed 0.9; otherwise it is 95% of minSpeed.
            var newMinSpeed = canChangeSpeed ? 0.9f : minSpeed * 0.95f;
            if(willBlock && speed < Mathf.Max(newMinSpeed, minSpeed))
            {
                var newSpeed = newMinSpeed;
                // These steps reduce to delta = impactTime * (1 - speed / newSpeed). For
                // impactTime 0.5, speed 0.6 and newSpeed 0.9, neededTime is 0.333 and delta 0.167,
                // which is cut to 0.1 when speed may not change.
                var timeWithCurrSpeed = impactTime / speed;
                var timeWithNewSpeed = timeWithCurrSpeed * newSpeed / speed;
                var neededTime = impactTime * timeWithCurrSpeed / timeWithNewSpeed;
                var delta = impactTime - neededTime;
                if(!canChangeSpeed)
                    delta = Mathf.Min(delta, 0.1f);

                var localPos = behaviour.GKGraphics.InverseTransformPoint(behaviour.perfectPlungeTargetInPlane);
                // Unless the target is below 0.7808 in height and more than 1.83 to either side in
                // GKGraphics local space, the start is delayed by delta and the clip runs at the
                // floor speed. Otherwise there is no delay and speed is only clamped into
                // minSpeed..maxSpeed.
                if(!(behaviour.perfectPlungeTargetInPlane.y < 0.7808f && Mathf.Abs(localPos.x) > 1.83f))
                {
                    speed = newSpeed;
                    impactTime -= delta;
                    yield return new WaitForSeconds(delta);
                }
                else
                {
                    speed = Mathf.Clamp(speed, minSpeed, maxSpeed);
                }
            }

            var deltaWorld = transform.TransformDirection(deltaMovement);
            // Playback is capped at 2.5 whatever the chosen speed.
            speed = Mathf.Min(speed, 2.5f);
            animatorHandler.SetSpeed(speed);
            animatorHandler.PlayAnimation(mirrored ? nameHashMirrored : nameHash, 0, 0f);
            animatorHandler.RequestUpdate(0f);

            // The vertical part of extraMovement is dropped, and its horizontal part is added only
            // when the save blocks.
            var displace = deltaWorld + (willBlock ? new Vector3(extraMovement.x, 0, extraMovement.z) : Vector3.zero);
            // Spreads the displacement evenly over the time to impact, so impactTime must be
            // positive.
            var displaceFactor = displace / impactTime;
            var added = Vector3.zero;
            var t = 0f;
            while(t <= impactTime)
            {
                yield return null;
                t += TimeManager.deltaTime;

                var extra = displaceFactor * Time.deltaTime;
                animatorHandler.MasterAnimator.transform.position += extra;
                added += extra;
            }

            // Adds what the per-frame steps missed, so the total move equals displace exactly
            // whatever the frame timing.
            animatorHandler.MasterAnimator.transform.position += (displace - added);
            added += (displace - added);

            // On a block the animation is frozen for about 0.03 seconds before playback resumes.
            if(willBlock)
            {
                animatorHandler.SetSpeed(0f);
                t = 0.03f;
                while(t > 0f)
                {
                    yield return null;
                    t -= TimeManager.deltaTime;
                }
                animatorHandler.SetSpeed(speed);
            }

            // Over 0.2 seconds the speed eases back to 1 and the height gained is removed at
            // displace.y / 0.2 per second. With displace.y 0.4 that rate is 2 per second.
            var newDuration = 0.2f;
            t = newDuration;
            displaceFactor = displace / t;
            while(t >= 0f)
            {
                yield return null;
                animatorHandler.SetSpeed(Mathf.Lerp(speed, 1f, 1f - t / newDuration));

                var minus = new Vector3(0f, displaceFactor.y * Time.deltaTime, 0f);
                animatorHandler.MasterAnimator.transform.position -= minus;
                added -= minus;

                t -= TimeManager.deltaTime;
            }

            animatorHandler.SetSpeed(1f);
            // Removes whatever height is left, so the net move is only horizontal.
            animatorHandler.MasterAnimator.transform.position -= new Vector3(0f, added.y, 0f);
        }

        public void Play(GoalkeeperBehaviour behaviour, bool willBlock, AnimatorHandler animatorHandler, float impactTime, Vector2 deltaMovement, float speed, bool mirrored, Vector3 extraMovement, bool canChangeSpeed)
        {
            // Stopping every coroutine on the behaviour cancels any Move still running, so two
            // moves never push the transform at once.
            behaviour.StopAllCoroutines();
            behaviour.StartCoroutine(Move(behaviour, willBlock, animatorHandler, impactTime, duration, mirrored, deltaMovement, speed, extraMovement, canChangeSpeed));
        }

        /// <summary>
        /// Besides the target cell, adds the side neighbour and the next-row cells nearest the
        /// offset, re-expressed relative to each neighbour. For column 3, row 2 and offset (0.3,
        /// 0.7) it adds (2,2) with (1.3, 0.7), (2,3) with (1.3, -0.3) and (3,3) with (0.3, -0.3).
        /// </summary>
        private void fillCells(GKCellColumn column, GKCellRow row, Vector2 normalizedOffset)
        {
            cellsCount = 1;
            columns[0] = column;
            rows[0] = row;
            offsets[0] = normalizedOffset;

            // In the edge column this test fails and the final else branch runs, so only a
            // vertical neighbour can be added.
            if(normalizedOffset.x < 0.5f && column > 0)
            {
                ++cellsCount;
                columns[cellsCount - 1] = column - 1;
                rows[cellsCount - 1] = row;
                offsets[cellsCount - 1] = normalizedOffset + new Vector2(1f, 0f);

                if(normalizedOffset.y < 0.5f && row > 0)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column - 1;
                    rows[cellsCount - 1] = row - 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(1f, 1f);
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row - 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, 1f);
                }
                else if(normalizedOffset.y >= 0.5f && row < GKCellRow.Count - 1)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column - 1;
                    rows[cellsCount - 1] = row + 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(1f, -1f);
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row + 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, -1f);
                }
            }
            else if(normalizedOffset.x >= 0.5f && column < GKCellColumn.Count - 1)
            {
                ++cellsCount;
                columns[cellsCount - 1] = column + 1;
                rows[cellsCount - 1] = row;
                offsets[cellsCount - 1] = normalizedOffset + new Vector2(-1f, 0f);

                if(normalizedOffset.y < 0.5f && row > 0)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row - 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, 1f);
                    ++cellsCount;
                    columns[cellsCount - 1] = column + 1;
                    rows[cellsCount - 1] = row - 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(-1f, 1f);
                }
                else if(normalizedOffset.y >= 0.5f && row < GKCellRow.Count - 1)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row + 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, -1f);
                    ++cellsCount;
                    columns[cellsCount - 1] = column + 1;
                    rows[cellsCount - 1] = row + 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(-1f, -1f);
                }
            }
            else
            {
                if(normalizedOffset.y < 0.5f && row > 0)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row - 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, 1f);
                }
                else if(normalizedOffset.y >= 0.5f && row < GKCellRow.Count - 1)
                {
                    ++cellsCount;
                    columns[cellsCount - 1] = column;
                    rows[cellsCount - 1] = row + 1;
                    offsets[cellsCount - 1] = normalizedOffset + new Vector2(0f, -1f);
                }
            }
        }

        public bool CheckCollision(GKCellColumn column, GKCellRow row, Vector2 normalizedOffset, float impactTime, bool shouldClampDelta, out Vector2 deltaMovement, out Vector2 deltaMovementFull, out float speed, out bool mirrored, out bool willBlock, out bool isMain, out int hitboxId, bool isOpponent, int oppAppVersion)
        {
            // Writes the scratch arrays that the cell search below reads.
            fillCells(column, row, normalizedOffset);
            var newMinSpeed = isOpponent ? minSpeed * 0.75f : minSpeed;

            //find best!
            deltaMovement = deltaMovementFull = Vector2.zero;
            speed = 1f;
            mirrored = false;
            willBlock = false;
            isMain = false;

            Vector2 deltaMovementToPick = Vector2.one * float.MaxValue;
            float speedToPick = float.MaxValue;
            bool willBlockToPick = false, isValidVersion = false;
            hitboxId = -1;
            for(int h = 0; h < hitboxes.Length; ++h)
            {
                var hitbox = hitboxes[h];
                
                //find closest cell
                int index = -1;
                bool localIsMirrored = false;
                deltaMovement = Vector2.one * float.MaxValue;
                for(int i = 0, l = hitbox.cells.Length; i < l; ++i)
                {
                    var hboxCell = hitbox.cells[i];
                    bool isMirrored = false;
                    bool found = true;
                    for(int b = 0; b < cellsCount; ++b)
                    {
                        isMirrored = canBeMirrored && (int)columns[b] == (7 - ((int)hboxCell.x + 1));
                        if((hboxCell.x == columns[b] || isMirrored) && hboxCell.y == rows[b])
                        {
                            found = false;
                            // Replaces the offset with the one measured from the matched
                            // neighbour, so the rectangle test is done in that cell's own
                            // coordinates.
                            normalizedOffset = offsets[b];
                            break;
                        }
                    }

                    if(found)
                        continue;

                    //check where we are ;)
                    var movement = Vector2.zero;
                    var rect = isMirrored ? hboxCell.offsets.RemoveMirrored(new Rect(0f, 0f, 1f, 1f)) : hboxCell.offsets.Remove(new Rect(0f, 0f, 1f, 1f));
                    // A point inside the rectangle needs no movement. Outside it, x is the signed
                    // distance to the nearest edge, and y has the opposite sign convention. For a
                    // rectangle spanning 0.2 to 0.6 in x and an offset x of 0.8, movement.x is
                    // -0.2, which is scaled to about -0.209.
                    if(!rect.Contains(normalizedOffset))
                    {
                        if(normalizedOffset.x < rect.xMin)
                            movement.x = (rect.xMin - normalizedOffset.x);
                        else if(normalizedOffset.x > rect.xMax)
                            movement.x = (rect.xMax - normalizedOffset.x);

                        if(normalizedOffset.y < rect.yMin)
                            movement.y = (normalizedOffset.y - rect.yMin);
                        else if(normalizedOffset.y > rect.yMax)
                            movement.y = (normalizedOffset.y - rect.yMax);

                        movement.x *= 1.0457143f;
                        movement.y *= 0.61f;
                    }

                    //make sure we take the shortest
                    if(deltaMovement.sqrMagnitude > movement.sqrMagnitude)
                    {
                        deltaMovement = movement;
                        index = i;
                        localIsMirrored = isMirrored;
                    }
                }

                // Skips a hitbox none of whose cells is in the filled set.
                if(index == -1)
                    continue;

				// This is only set once some hitbox matches, so the method returns false when none
				// does.
				isValidVersion = Mathf.Max(oppAppVersion, 1) >= minAppVer;
				
                var withinMaxMovement = Mathf.Abs(deltaMovement.x) <= maxMovement.x && deltaMovement.y <= maxMovement.y && deltaMovement.y >= minYMovment;
                // frame / 60 gives the hitbox time in seconds. For frame 30 and impactTime 0.5
                // this yields speed 1, so the hitbox is reached exactly at impact.
                speed = hitbox.frame / 60f / impactTime;
                var validSpeed = speed >= newMinSpeed && speed <= maxSpeed;
                var hasBeenFound = validSpeed && withinMaxMovement;
                
                // Once a blocking hitbox is picked, only blocking hitboxes with smaller movement
                // replace it. Before that, any hitbox with smaller movement replaces the pick, so
                // a closer non-blocking hitbox keeps out a farther blocking one.
                if(willBlockToPick)
                {
                    if(hasBeenFound)
                    {
                        if(deltaMovementToPick.sqrMagnitude > deltaMovement.sqrMagnitude)
                        {
                            speedToPick = speed;
                            deltaMovementToPick = deltaMovement;
                            willBlockToPick = true;
                            mirrored = localIsMirrored;
                            hitboxId = h;
                        }
                    }
                }
                else if(deltaMovementToPick.sqrMagnitude > deltaMovement.sqrMagnitude)
                {
                    speedToPick = speed;
                    deltaMovementToPick = deltaMovement;
                    willBlockToPick = hasBeenFound;
                    mirrored = localIsMirrored;
                    hitboxId = h;
                }
            }

            // Unclamped movement of the pick; if no hitbox matched it stays at float.MaxValue in
            // both parts.
            deltaMovementFull = deltaMovementToPick;
			if(isValidVersion)
			{
				if(shouldClampDelta)
				{
					deltaMovement.x = deltaMovementToPick.x;
					// Only the vertical part is clamped; horizontal movement passes through as
					// chosen.
					deltaMovement.y = Mathf.Clamp(deltaMovementToPick.y, minYMovment, maxMovement.y);
				}
				else
				{
					deltaMovement.x = deltaMovementToPick.x;
					deltaMovement.y = deltaMovementToPick.y;
				}
				// The speed is clamped even when the pick was not a valid block.
				speed = Mathf.Clamp(speedToPick, newMinSpeed, maxSpeed);
				willBlock = willBlockToPick;
			}
            // On false, speed holds the last value computed in the loop, or 1 if no hitbox
            // matched, and willBlock stays false; mirrored and hitboxId still describe the pick.
            return isValidVersion;
        }
    }
}
