// Stand-in for the phone platform's services: each call is kept as a request; the shop sells nothing.
using System.Collections.Generic;

public static class Sdk {
    public static List<string> requests = new List<string>();

    public static void Rate() {
        requests.Add("Rate");
    }
    public static void Share() {
        requests.Add("Share");
    }
    public static void ShowRank() {
        requests.Add("ShowRank");
    }
    public static void ShowAchievement() {
        requests.Add("ShowAchievement");
    }
    public static void OpenShop() {
        requests.Add("OpenShop");
    }
    public static void OpenGame(string name) {
        requests.Add("OpenGame " + name);
    }
}
