/*
 * Holds the current stage number, which Host's stage action sets.
 */
using UnityEngine;

public class ScenesHolder : MonoBehaviour
{
    public int currentStageNum;
}
