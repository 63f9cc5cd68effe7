/*
 * An empty internal class that declares no fields or methods.
 */
using UnityEngine;
using UnityEngine.UI;

internal class gameManager
{
}
