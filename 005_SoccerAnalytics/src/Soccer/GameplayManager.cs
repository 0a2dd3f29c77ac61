using System;
using System.Collections;
using UnityEngine;
using Soccer.Ball;
using Soccer.Cameras;
using Soccer.Player;
using Soccer.Targets;
using soccer;

namespace Soccer
{
    [AddComponentMenu("Soccer/GameplayManager")]
    public class GameplayManager : Manager<GameplayManager>
    {
        public enum GameType
        {
            Targets,
            PenaltyKicks,
            MiniGame
        }

        public enum MiniGameType
        {
            LuckyShot,
            Goalkeeper
        }

        [Flags]
        public enum GameStartFlags
        {
            Bot = 1
        }

        /// <summary>
        /// The match in play: its mode, its shared random generator and the scene objects of both
        /// players.
        /// </summary>
        [Serializable]
        public class StateData
        {
            public GameType gameType;
            public MiniGameType miniGameType;
            public bool isPractice;
            public bool aiEnabled;
            public PlayerShots.PositioningType positioningType;

            public int randomSeed;
            public System.Random universalRandom;

            public PlayerShots playerShots;
            public PlayerShots otherPlayerShots;
            public PlayerInputs playerInputs;
            public PlayerAI otherPlayerAI;
            public BallPhysics ballPhysics;
            public BallPhysics otherBallPhysics;
            public BallBonus ballBonus = new BallBonus();
            public BallBonus otherBallBonus = new BallBonus();
            public CameraManager cameraManager;
            public TargetsManager targetsManager;

            /// <summary>
            /// Server time, in milliseconds, at which play starts.
            /// </summary>
            public double gameStartTimestamp;

            /// <summary>
            /// Play starts waitTime seconds after the given server time in milliseconds. For
            /// example, 1000 and 2.5 give 3500.
            /// </summary>
            public void StartGameTimer(double serverTimestamp, float waitTime)
            {
                gameStartTimestamp = serverTimestamp + waitTime * 1000.0;
            }
        }

        [SerializeField]
        private StateData stateData;

        public string nextGameWeather;
        public int opponentAppVersion;
        public float windAngle;
        public float windForce;

        private int playerPosition;
        private float playerDistance;
        private bool connectionLost;

        public bool ToTheBitterEndOngoing { get; private set; }

        public StateData GetStateData()
        {
            return stateData;
        }

        public void SetPlayerAtPosition(int position)
        {
            playerPosition = position;
        }

        public void SetPlayerAtDistance(float distance)
        {
            playerDistance = distance;
        }

        public void SessionStateReceived()
        {
            connectionLost = false;
        }

        public void OnDisconnected()
        {
            connectionLost = true;
        }

        public void OnOpponentLeaveReceived()
        {
            throw new NotImplementedException();
        }

        public void OnStartTouch()
        {
            throw new NotImplementedException();
        }

        public void OnExecTouch(bool isGood)
        {
            throw new NotImplementedException();
        }

        public void OnEndTouch(bool isGood)
        {
            throw new NotImplementedException();
        }

        public void OnOpponentShot(shot_taken data)
        {
            throw new NotImplementedException();
        }

        public IEnumerator OnOpponentPlunge(goalkeeper_outcome data)
        {
            throw new NotImplementedException();
        }

        public void OnOpponentShotOutcome(shot_outcome outcome)
        {
            throw new NotImplementedException();
        }

        public void ToggleTouchSpeed(bool visible, bool isOpponent)
        {
            throw new NotImplementedException();
        }

        public int checkStars(int points)
        {
            throw new NotImplementedException();
        }

        public void RepositionBot(int points)
        {
            throw new NotImplementedException();
        }

        public void ForcePrepareShot()
        {
            throw new NotImplementedException();
        }

        public void QuitGame(bool showResults)
        {
            throw new NotImplementedException();
        }
    }
}
