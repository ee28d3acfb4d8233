// Stand-in for Unity's scene management namespace (UnityEngine.SceneManagement). The game's scripts
// import it and use nothing in it; scenes are loaded through Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
