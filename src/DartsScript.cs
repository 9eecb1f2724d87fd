/*
 * Flies a dart with its nose along its Rigidbody velocity while spinning it about that axis,
 * freezing it on an object tagged Board or destroying it a second after any other hit.
 * ChangeVelocity and ChangeAngularVelocity set the motion that Update reads until isSticking turns
 * true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DartsScript : MonoBehaviour {

    // ダーツの飛ぶ音
    [SerializeField]
    private AudioClip flyingSE;

    // false: 飛んでいる途中, true: ダーツが刺さった後(ダーツの向きを変えない)
    private bool isSticking = false;

    // ダーツのRigidbody
    private Rigidbody rb;

    // ダーツの回転速度
    private float angularVelocity;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }

    private void Start()
    {
        // 再生中であれば、ダーツの飛ぶ音をならす
        if (SingletonMonoBehaviour<SoundController>.Instance)
        {
            SingletonMonoBehaviour<SoundController>.Instance.PlaySE(flyingSE);
        }
    }

    // Update is called once per frame
    void Update () {

		if (!isSticking)
        {
            // ダーツの進行方向を取得
            Quaternion dartsForward = Quaternion.LookRotation(rb.velocity);

            // 現在の角度を取得
            float z = transform.eulerAngles.z;

            // 現在の角度と角速度から次の回転角を求める
            var angularRot = Quaternion.Euler(0, 0, z + angularVelocity * Time.deltaTime);

            // The velocity direction is applied first, then the roll, so the spin stays about the
            // dart's flight axis.
            transform.rotation = dartsForward * angularRot;
        }
	}

    // ダーツが当たった時の処理
    private void OnCollisionEnter(Collision col)
    {
        if (isSticking)
        {
            // 呼ばせたら負け
            return;
        }


        if (col.collider.CompareTag("Board"))
        {
            // 的にダーツが刺さる

            rb.velocity = Vector3.zero;

            // Kinematic stops physics from moving it, and isSticking stops Update from turning it.
            rb.isKinematic = true;

            isSticking = true;
        }
        else
        {
            // 的以外はダーツを削除
            Destroy(gameObject, 1f);
        }
    }

    // ダーツの飛ぶ速度を変更
    public void ChangeVelocity(Vector3 velocity)
    {
        // The velocity is reset to 10 along the facing before adding, so forward (0,0,1) plus
        // (1,0,0) gives (1,0,10).
        rb.velocity = transform.forward * 10f;

        rb.velocity = rb.velocity + velocity;
    }

    // ダーツの回転の大きさを変更
    public void ChangeAngularVelocity(float velocityZ)
    {
        // A velocityZ of 0.5 gives 50 degrees per second of roll in Update.
        angularVelocity = velocityZ * 100f;
    }
}
