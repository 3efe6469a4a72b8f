/*
 * Declares a serialized timeToKill float and private Transform and TextMesh fields, with no
 * methods.
 */
using UnityEngine;

public class LevelText : MonoBehaviour {

    [SerializeField]
	private float timeToKill;
    private Transform t;
    private TextMesh textmesh;
}
