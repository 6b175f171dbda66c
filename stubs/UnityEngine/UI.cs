// Stand-in for Unity: the input field, scene loading and two namespaces that the project's scripts
// name. Not Unity's code.
namespace UnityEngine.UI {
    public class InputField : Behaviour {
        internal static InputField focused;
        public string text = "";

        /// <summary>
        /// Focuses the field, so typed text lands in it.
        /// </summary>
        public void ActivateInputField() {
            focused = this;
        }
    }
}

namespace UnityEngine.SceneManagement {
    public class SceneManager {
        /// <summary>
        /// At the end of the frame, every object not kept by DontDestroyOnLoad leaves and the named
        /// scene becomes the active one.
        /// </summary>
        public static void LoadScene(string sceneName) {
            Engine.pending = sceneName;
        }
    }
}

// Only named in using directives: an empty namespace is not exported, so each holds a class.
namespace UnityEngine.Events {
    internal class Namespace {
    }
}

namespace UnityEngine.Assertions {
    internal class Namespace {
    }
}
