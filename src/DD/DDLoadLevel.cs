/*
 * Loads a scene by name through SceneManager.
 */
using UnityEngine.SceneManagement;

namespace DD
{
    /*##切换场景*/
    public static class DDLoadLevel
    {
        public static void LoadRoot(string scene)
        {
            SceneManager.LoadScene(scene);
        }
    }
}
