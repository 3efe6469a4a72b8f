/*
 * Holds the car's fuel and reacts to its contacts. On Awake it hands its transform to the main
 * camera's CameraFollow. A "DeadFloor" trigger reloads the current scene, and a "Mark" trigger
 * shows level text, then loads the next scene index one second later. While it touches a collider
 * tagged "Platform", the car is parented to it so it rides along. Fuel never stays below zero.
 */
using UnityEngine;
using System.Collections;

public class Car : MonoBehaviour {

    private Transform t;

    private Collider2D platform;

    [SerializeField]
    private float fuel;

    public float Fuel {

        get {

            return fuel;

        }

        set {

            fuel = value;

            // A value at or below zero, e.g. -0.3, is stored as 0 and raises OnFuelEmpty, and this
            // happens again on every such assignment.
            if (fuel > 0) {
                return;
            }

            fuel = 0;
            if (OnFuelEmpty != null) {
                OnFuelEmpty();
            }

        }

    }

    public event System.Action OnFuelEmpty;

    void Awake() {
        
        t = transform;

        var mainCamera = Camera.main;
        if(!mainCamera) {
            Debug.LogException(new System.Exception("No camera tagged with 'Main Camera'"));
            // Returning here leaves t cached, but the camera never gets a target.
            return;
        }
        
        var cameraFollow = mainCamera.GetComponent<CameraFollow>();
        if(!cameraFollow) {
            Debug.LogException(new System.Exception("No component 'CameraFollow' found inside MainCamera"));
            return;
        }
        
        cameraFollow.Initialize(transform);
    }

    void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "Mark")
        	StartCoroutine(NextLevel());
        if(other.tag == "DeadFloor") {
            Application.LoadLevel(Application.loadedLevel);
        }
    }

    void OnCollisionEnter2D(Collision2D collision) {
        if (collision.collider.CompareTag("Platform")) {
            platform = collision.collider;
            transform.parent = collision.transform;
        }
    }

    void OnCollisionExit2D(Collision2D collision) {

        // Unparents only when the collider left is the remembered platform and that collider is on
        // layer 1.
        if (collision.collider.gameObject.layer == 1 && collision.collider == platform) {
            transform.parent = null;
        }

    }

    IEnumerator NextLevel() {
    	// Uses t, so this needs Awake to have run, which holds for any trigger callback.
    	LevelTextMaker.GetInstance().CreateLevelText(t.position);
    	yield return new WaitForSeconds(1);
    	Application.LoadLevel(Application.loadedLevel + 1);
		
    }


}
