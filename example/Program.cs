// The start: plays Unity's part. It builds the scenes and reads commands, one a line, each followed
// by one frame (two when it loaded a scene, so that the scene's Start has run).
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
    /// <summary>
    /// These are seconds of game time per frame before Time.timeScale is applied; after a pause
    /// sets timeScale to 0, frames still run but deltaTime is 0.
    /// </summary>
    public const float step = 0.05f;

    public static void Main() {
        bool quit = false;
        // Application.Quit raises quitting. The flag stops the loop before another line is read,
        // and Main then prints quit.
        Application.quitting += () => quit = true;
        Start();
        string line;
        while (!quit && (line = System.Console.ReadLine()) != null) {
            // A blank line runs nothing, not even a frame, because Run needs a first word.
            System.Console.Write(line.Trim() == "" ? "" : Run(line));
        }
        System.Console.Write(quit ? "quit\n" : "");
    }
    public static void Start() {
        Screen.width = 800;
        Host.BuildScene = Scenes.Build;
        SceneManager.LoadScene(GameData.menuScene);
        // Frame lists the live behaviours when it begins. Panels that a Start activates are woken
        // during the first frame but only start in the second.
        Host.Frame(step);
        Host.Frame(step);
    }
    public static string Run(string line) {
        string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        string output = "";
        int loads = Scenes.loads;
        if (words[0] == "show") {
            output = Show();
        } else if (words[0] == "wait") {
            // The frame count is seconds divided by step, rounded: wait 0.5 runs 10 frames and
            // wait 0.07 runs 1. The frame at the end of Run then adds one more.
            for (int i = 0; i < System.Math.Round(float.Parse(words[1]) / step); i++) {
                Host.Frame(step);
            }
        } else {
            // The Nth active object of that name.
            GameObject go = Object.FindObjectsOfType<RectTransform>(false).Select(t => t.gameObject).Where(g => g.name == words[1])
                .Skip(words.Length > 2 && words[0] != "set" ? int.Parse(words[2]) - 1 : 0).FirstOrDefault();
            // For set, the third word is the value, so the first match is taken. Otherwise the
            // third word is a 1-based position, and a position past the last match also prints no.
            if (go == null) {
                output = "no " + words[1] + "\n";
            } else if (words[0] == "set" && go.GetComponent<Dropdown>() != null) {
                go.GetComponent<Dropdown>().value = int.Parse(words[2]);
            } else if (words[0] == "set") {
                go.GetComponent<Slider>().value = float.Parse(words[2]);
            } else {
                // A press, a release and a click, as a touch gives them.
                PointerEventData data = new PointerEventData();
                // The verb picks the calls: down only presses, up only releases, click does all
                // three, and any other verb presses and releases without a click.
                go.GetComponents<IPointerDownHandler>().Where(h => words[0] != "up").ToList().ForEach(h => h.OnPointerDown(data));
                go.GetComponents<IPointerUpHandler>().Where(h => words[0] != "down").ToList().ForEach(h => h.OnPointerUp(data));
                go.GetComponents<IPointerClickHandler>().Where(h => words[0] == "click").ToList().ForEach(h => h.OnPointerClick(data));
            }
        }
        Host.Frame(step);
        if (Scenes.loads != loads) {
            Host.Frame(step);
        }
        return output;
    }
    // The scene, each active text with its font size, slider and dropdown, the stars, the Sdk.
    static string Show() {
        string s = "scene: " + SceneManager.GetActiveScene().name + "\n";
        foreach (Text txt in Object.FindObjectsOfType<Text>(false)) {
            s += txt.gameObject.name + ": " + txt.text + " (" + txt.fontSize + ")\n";
        }
        foreach (Slider slider in Object.FindObjectsOfType<Slider>(false)) {
            s += slider.gameObject.name + ": " + slider.value + "\n";
        }
        foreach (Dropdown drop in Object.FindObjectsOfType<Dropdown>(false)) {
            s += drop.gameObject.name + ": " + drop.value + "\n";
        }
        // A stars image counts as on only when its color equals white exactly; the stars line is
        // left out when no such image is active.
        string stars = string.Concat(Object.FindObjectsOfType<Image>(false).Where(img => img.gameObject.name == "stars")
            .Select(img => img.color.Equals(Color.white) ? " on" : " off"));
        s += stars == "" ? "" : "stars:" + stars + "\n";
        // Show reads Sdk.requests without clearing it, so every show repeats the earlier requests.
        foreach (string request in Sdk.requests) {
            s += "sdk: " + request + "\n";
        }
        return s;
    }
}
