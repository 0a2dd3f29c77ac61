using UnityEngine;

public class UIPlayWithFriendsSendSection : MonoBehaviour
{
}
