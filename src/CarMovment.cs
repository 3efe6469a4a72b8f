/*
 * Abstract base for car drivers. Subclasses supply Move, which applies one step of control and
 * says whether fuel was used. Awake caches components, then waits frame by frame until Car.Fuel
 * exceeds minFuel. After that an endless loop calls Move once per physics step and drains
 * fuelConsumption per second whenever Move returns true. When fuel empties, every coroutine on
 * this component is stopped and the wait starts again.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Car))]
[RequireComponent(typeof(Rigidbody2D))]
public abstract class CarMovment : MonoBehaviour {

    private Rigidbody2D rigidbody;
    /// <summary>
    /// Hides Component.transform, so Awake fills it from base.transform.
    /// </summary>
    private Transform transform;
    private CircleCollider2D circleCollider;
    private Car car;

    protected CircleCollider2D CircleCollider {
        get {
            return circleCollider;
        }
    }

    protected Transform Transform {
        get {
            return transform;
        }
    }

    protected Rigidbody2D Rigidbody {
        get {
            return rigidbody;
        }
    }

    [SerializeField]
    private float speed;

    protected float Speed {
        get {
            return speed;
        }
    }

    [SerializeField]
    private float minFuel;

    [SerializeField]
    private float fuelConsumption;

    protected abstract bool Move();

    public void Awake() {
        // OnAwake runs before the fields below are cached, so an override must not read Transform,
        // Rigidbody or CircleCollider.
        OnAwake();
        transform = base.transform;
        circleCollider = GetComponent<CircleCollider2D>();
        rigidbody = GetComponent<Rigidbody2D>();
        car = GetComponent<Car>();
        car.OnFuelEmpty += () => {
            // Stopping all coroutines ends MovementRoutine, so no force is applied until Fuel
            // rises above minFuel again.
            StopAllCoroutines();
            StartCoroutine(WaitForFuel());
        };
        StartCoroutine(WaitForFuel());
    }

    protected virtual void OnAwake() {

    }

    IEnumerator WaitForFuel() {

        // The do-while always waits at least one frame, even when fuel already suffices.
        do {
            yield return null;
        } while (car.Fuel <= minFuel);

        StartCoroutine(MovementRoutine());

    }

    IEnumerator MovementRoutine() {

        while(true) {

            if(Move()) {
                car.Fuel -= fuelConsumption * Time.deltaTime;
            }

            yield return new WaitForFixedUpdate();
        }

    }

    public float GetSpeed() {
    	return speed;
    }

}
