/*
 * Moves a pooled projectile from a shooter toward an enemy, applies damage when it arrives, then
 * deactivates and hands itself to the pooling system. The Init overload that runs sets the mode.
 * Mode 0 looks the target up by string key in GameManager's mEvilCtrl on every physics step. Mode
 * 1 keeps a direct RaidEvilCtrl reference and checks its key in mEvilData.data. FixedUpdate does
 * nothing until an Init has set moveCheck. When the target disappears, the projectile is
 * deactivated and pooled without dealing damage.
 */
using UnityEngine;

public class ArrowCtrl : MonoBehaviour {
    public RectTransform rect;
    private bool moveCheck;
    /// <summary>
    /// Vertical offset added to the launch point and to the per-step target so the projectile flies
    /// above the positions it is given.
    /// </summary>
    private float yValue = 0.14f;
    public Transform tras;

    public SpriteRenderer spriteRender;

    public Sprite arrowImage;
    public Sprite magicImage;

    RaidEvilCtrl raidEvilCtrl;
    RaidHunterCtrl raidHunterCtrl;

    int criticalCheck;
    int arrowDamage;
    /// <summary>
    /// 0 after the string-key Init, 1 after the raid Init; FixedUpdate branches on it.
    /// </summary>
    int type;

    string HunterIndex;

    int arrowListIndex;
    int DamageType;
    string EvilIndex;
    
    /// <summary>
    /// When evilIndex is not in mEvilCtrl, nothing is set and the object is not activated. Job 2
    /// shows arrowImage and any other job shows magicImage.
    /// </summary>
    public void Init (Vector3 start, string evilIndex, string hunterIndex, int job, int damage, int critical = 1, int damageType = 0) {
        if ( GameManager.getInstance ().mEvilCtrl.ContainsKey ( evilIndex ) ) {
            Vector3 goalVec = GameManager.getInstance ().mEvilCtrl[ evilIndex ].transform.localPosition;
            type = 0;
            if ( job == 2 ) {
                spriteRender.sprite = arrowImage;
            } else {
                spriteRender.sprite = magicImage;
            }
            // Rotate adds to the current rotation, so a reused pooled object must be reset first
            // or its old angle would add to the new one.
            tras.localRotation = Quaternion.Euler ( 0f, 0f, 0f );
            tras.localPosition = ( start + new Vector3 ( 0f, yValue, 0f ) );
            criticalCheck = critical;
            this.gameObject.SetActive ( true );
            EvilIndex = evilIndex;
            HunterIndex = hunterIndex;
            arrowDamage = damage;
            // Atan2 of the target-minus-arrow vector gives the heading in radians, and *180/PI
            // turns it into degrees; a target straight above gives 90.
            tras.Rotate ( 0, 0, Mathf.Atan2 ( goalVec.y - tras.localPosition.y, goalVec.x - tras.localPosition.x ) * 180 / Mathf.PI );
            moveCheck = true;
            DamageType = damageType;
        }
    }

    /// <summary>
    /// Aims at dest instead of the enemy's position and keeps references to the enemy and hunter
    /// for RaidFinished. The call is skipped when evil is null or its key is missing from
    /// mEvilData.data.
    /// </summary>
    public void Init (Vector3 start, Vector3 dest, RaidEvilCtrl evil, RaidHunterCtrl hunter, string hunterIndex, int listIndex, int job, int damage, int critical = 1, int damageType = 0) {
        if ( evil != null && GameManager.getInstance ().mEvilData.data.ContainsKey ( evil.mStringIndex ) ) {
            type = 1;
            if ( job == 2 ) {
                spriteRender.sprite = arrowImage;
            } else {
                spriteRender.sprite = magicImage;
            }
            tras.localRotation = Quaternion.Euler ( 0f, 0f, 0f );
            tras.localPosition = ( start + new Vector3 ( 0f, yValue, 0f ) );
            raidEvilCtrl = evil;
            raidHunterCtrl = hunter;
            criticalCheck = critical;
            this.gameObject.SetActive ( true );
            HunterIndex = hunterIndex;
            arrowListIndex = listIndex;
            arrowDamage = damage;
            tras.Rotate ( 0, 0, Mathf.Atan2 ( dest.y - tras.localPosition.y, dest.x - tras.localPosition.x ) * 180 / Mathf.PI );
            moveCheck = true;
            DamageType = damageType;
        }
    }

    /// <summary>
    /// Deals damage only if the enemy's key is still in mEvilData.data, then deactivates and pools
    /// under the raid object name.
    /// </summary>
    public void RaidFinished () {
        if ( GameManager.getInstance ().mEvilData.data.ContainsKey ( raidEvilCtrl.mStringIndex ) ) {
            raidEvilCtrl.Damaged ( HunterIndex, arrowListIndex, arrowDamage, criticalCheck, false, DamageType, raidHunterCtrl);
        }
        this.gameObject.SetActive ( false );
        PoolingSystem.Instance.DestroyList ( this.gameObject, ConstantData.RAID_ARROW_OBJ_NAME );
    }

    public void Finished () {
        ArrowDelete ();
    }

    /// <summary>
    /// Damage goes to whatever enemy currently sits under EvilIndex. The object is pooled under the
    /// local arrow name, separate from the raid pool.
    /// </summary>
    void ArrowDelete () {
        if ( GameManager.getInstance ().mEvilCtrl.ContainsKey ( EvilIndex ) ) {
            GameManager.getInstance ().mEvilCtrl[ EvilIndex ].Damaged ( HunterIndex, arrowDamage, criticalCheck, false, DamageType );
        }
        this.gameObject.SetActive ( false );
        PoolingSystem.Instance.DestroyList ( this.gameObject, ConstantData.ARROW_LOCAL_OBJ_NAME );
    }

    /// <summary>
    /// Only hides the object: no damage and no pooling call.
    /// </summary>
    public void End () {
        this.gameObject.SetActive ( false );
    }
    void FixedUpdate () {
        if ( moveCheck ) {
            if ( type == 0 ) {
                if ( GameManager.getInstance ().mEvilCtrl.ContainsKey ( EvilIndex ) ) {
                    EvilCtrl evil = GameManager.getInstance ().mEvilCtrl[ EvilIndex ];
                    // Squared distance under 0.001 means closer than about 0.032 units, with z
                    // dropped by the Vector2 conversion.
                    if ( Vector2.SqrMagnitude ( tras.localPosition - ( evil.mTransform.position + new Vector3(0f, yValue)) ) < 0.001f ) {
                        moveCheck = false;
                        Finished ();
                    }
                    // Each step moves at most 5 * Time.deltaTime toward the enemy's current world
                    // position plus the offset, so a moving target is followed. z is pinned to 1.
                    tras.position = Vector3.MoveTowards ( new Vector3 ( tras.localPosition.x, tras.localPosition.y, 1f ), new Vector3 ( evil.mTransform.position.x, evil.mTransform.position.y + yValue, 1f ), 5f * Time.deltaTime );
                    tras.position = new Vector3 ( tras.position.x, tras.position.y, 1f );
                } else {
                    ArrowDelete ();
                }
            } else {
                if ( GameManager.getInstance ().mEvilData.data.ContainsKey ( raidEvilCtrl.mStringIndex ) ) {
                    // Squared threshold 1000 is a radius of about 31.6 local units. With a fixed
                    // step of 0.02 s, the 1000-unit speed covers 20 units per step, so the
                    // projectile cannot jump past that radius.
                    if ( Vector2.SqrMagnitude ( tras.localPosition - raidEvilCtrl.mTransform.localPosition ) < 1000f ) {
                        moveCheck = false;
                        RaidFinished ();
                    }
                    tras.localPosition = Vector3.MoveTowards ( new Vector3 ( tras.localPosition.x, tras.localPosition.y, 1f ), new Vector3 ( raidEvilCtrl.mTransform.localPosition.x, raidEvilCtrl.mTransform.localPosition.y + yValue, 1f ), 1000f * Time.deltaTime );
                    tras.localPosition = new Vector3 ( tras.localPosition.x, tras.localPosition.y, 1f );
                } else {
                    // The enemy is gone, so RaidFinished only deactivates and pools.
                    RaidFinished ();
                }
            }
        }
    }
}
