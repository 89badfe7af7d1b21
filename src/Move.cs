/*
 * Empty component; the tests only read its inherited enabled flag.
 */
using UnityEngine;

public class Move : MonoBehaviour {
}
