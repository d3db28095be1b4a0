// Stand-in for the part of Unity's scene management that ProjectoryMarker calls.
namespace UnityEngine.SceneManagement;

public enum LocalPhysicsMode { None, Physics3D }

public record struct CreateSceneParameters(LocalPhysicsMode localPhysicsMode);

public struct Scene
{
    internal PhysicsScene physicsScene;

    public PhysicsScene GetPhysicsScene() => physicsScene;
}

public static class SceneManager
{
    // 1 is the default physics scene, shared by every scene without local physics.
    private static int lastPhysicsScene = 1;

    /// <summary>
    /// This stub ignores the name, while Unity gives it to the scene.
    /// </summary>
    public static Scene CreateScene(string sceneName, CreateSceneParameters parameters = default)
    {
        var handle = parameters.localPhysicsMode == LocalPhysicsMode.Physics3D ? ++lastPhysicsScene : 1;
        return new Scene { physicsScene = new PhysicsScene { handle = handle } };
    }

    public static void MoveGameObjectToScene(GameObject gameObject, Scene scene) => gameObject.scene = scene;
}
