/*
 * Moves its transform from one of six start points toward the matching target point, then picks a
 * new random pair on arrival and repeats forever. Pairs 3 to 5 are mirrored by a 180-degree Y
 * rotation. Each Show call starts another coroutine.
 */
using System.Collections;
using UnityEngine;

public class BetCtrl : MonoBehaviour {
    public Transform mTransform;
    int Index;
    Vector3[] CurrentPosition = {
        new Vector3(3f, 9f, 0f), new Vector3(21f, 0f, 0f), new Vector3(3f, 3f, 0f), new Vector3(17f, 0f, 0f), new Vector3(21f, 0f, 0f), new Vector3(32.5f, 2f, 0f)
    };
    Vector3[] TargetPosition = {
        new Vector3(13f, 18f, 0f), new Vector3(32f, 13f, 0f), new Vector3(17f, 18f, 0f), new Vector3(2f, 14f, 0f), new Vector3(6f, 18f, 0f), new Vector3(15f, 18f, 0f)
    };
    
    public void Show () {
        Init ();
        StartCoroutine ( Routine () );
    }

    void Init () {
        // The integer Random.Range excludes the maximum, giving an index from 0 to 5.
        Index = UnityEngine.Random.Range ( 0, 6 );
        if ( Index <= 2 ) {
            mTransform.localRotation = Quaternion.Euler ( 0f, 0f, 0f );
        } else {
            mTransform.localRotation = Quaternion.Euler ( 0f, 180f, 0f );
        }
        mTransform.position = CurrentPosition[Index];
    }

    IEnumerator Routine () {
        while ( true ) {
            // Arrival means closer than 0.01 units. Pair 0 covers about 13.45 units, from (3,9) to
            // (13,18).
            if ( Vector3.SqrMagnitude ( mTransform.position - TargetPosition[Index] ) < 0.0001f) {
                Init ();
            } else {
                mTransform.position = Vector3.MoveTowards ( mTransform.position, TargetPosition[Index], 1f * Time.deltaTime );
            }
            yield return new WaitForFixedUpdate ();
        }
    }
}
