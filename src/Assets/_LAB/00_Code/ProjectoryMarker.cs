/*
 * Launches a ball on each left click and draws its predicted path as a trail of red spheres. Start
 * turns off automatic physics and creates two scenes, one of which has its own physics world for
 * prediction. FixedUpdate steps only the main scene's physics. ShootBall needs both physics scenes
 * to be valid. It gives a ball in each scene the same impulse, then steps the prediction scene 500
 * times and leaves a marker at the twin ball's position after each step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ProjectoryMarker : MonoBehaviour
{
    private Scene sceneMain;
    private PhysicsScene sceneMainPhysics;
    private Scene scenePrediction;
    private PhysicsScene scenePredictionPhysics;
    /// <summary>
    /// Impulse given to both balls; with ForceMode.Impulse and the default mass of 1, this is a
    /// velocity change of 20 up and 15 along z.
    /// </summary>
    private Vector3 applyForce = new Vector3(0f, 20f, 15f);

    private void Start()
    {
        // Physics の自動シミュレートを無効化
        Physics.autoSimulation = false;

        // メイン（実際の物理演算を実行するための）データ群をメインシーンにまとめるためシーンを作成
        sceneMain = SceneManager.CreateScene("Main");

        // メインシーンの物理演算のデータ群を取得
        sceneMainPhysics = sceneMain.GetPhysicsScene();

        // 予測（実際の物理演算は実行されず、シミュレートされた値のみを読み取るためだけ）のデータ群を予測シーンにまとめるためシーンの作成
        CreateSceneParameters createSceneParameters = new CreateSceneParameters(LocalPhysicsMode.Physics3D);
        // LocalPhysicsMode.Physics3D gives this scene its own 3D physics world, so stepping it
        // does not move the main ball.
        scenePrediction = SceneManager.CreateScene("ScenePredictionPhysics", createSceneParameters);

        // 予測シーンの物理演算のデータ群を取得
        scenePredictionPhysics = scenePrediction.GetPhysicsScene();
    }

    private void FixedUpdate()
    {
        // シーンが有効でなければ何もしない
        if (!sceneMainPhysics.IsValid())
        {
            return;
        }

        // Physics.autoSimulation is off, so without this call the main ball would never move.
        sceneMainPhysics.Simulate(Time.fixedDeltaTime);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ShootBall();
        }
    }

    /// <summary>
    /// ボールを発射する
    /// </summary>
    private void ShootBall()
    {
        if (!sceneMainPhysics.IsValid() || !scenePredictionPhysics.IsValid())
        {
            return;
        }

        // メインシーンにボールを追加
        var ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        SceneManager.MoveGameObjectToScene(ball, sceneMain);
        var ballRigidbody = ball.AddComponent<Rigidbody>();
        ballRigidbody.AddForce(applyForce, ForceMode.Impulse);

        // 予測シーンにボールを追加
        var ballForPrediction = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        SceneManager.MoveGameObjectToScene(ballForPrediction, scenePrediction);
        var ballForPredictionRigidbody = ballForPrediction.AddComponent<Rigidbody>();
        // The same impulse as the main ball, so both balls follow the same path.
        ballForPredictionRigidbody.AddForce(applyForce, ForceMode.Impulse);

        // マテリアルを作成
        var material = new Material(Shader.Find("Diffuse"));
        material.color = Color.red;

        // 物理演算をシミュレートし、効果を表示
        for (int i = 0; i < 500; i++)
        {
            // Each pass advances one fixed timestep, so 500 passes cover 500 × fixedDeltaTime,
            // e.g. 10 s at a fixedDeltaTime of 0.02.
            scenePredictionPhysics.Simulate(Time.fixedDeltaTime);
            var effect = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            // A trigger collider keeps later simulation steps from pushing the predicted ball off
            // course.
            effect.GetComponent<Collider>().isTrigger = true;
            effect.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
            effect.transform.position = ballForPrediction.transform.position;
            effect.GetComponent<MeshRenderer>().material = material;
            SceneManager.MoveGameObjectToScene(effect, scenePrediction);
        }
        // オブジェクトを削除
        Destroy(ballForPrediction);
        // 実行を停止
        Debug.Break();
    }
}
