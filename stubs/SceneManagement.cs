// Unity engine stand-in: the namespace DartsScript imports.
namespace UnityEngine.SceneManagement { }
