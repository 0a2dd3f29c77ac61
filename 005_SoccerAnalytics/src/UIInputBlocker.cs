/*
 * Empty MonoBehaviour component: it declares no fields, methods or Unity callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInputBlocker : MonoBehaviour 
{

}
