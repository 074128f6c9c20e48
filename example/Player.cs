// Plays the Unity player's part: builds SwitchPage's scene and runs its frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Creates four pages with only the first active, then fills SwitchPage's non-public fields by
    /// reflection, pairing each name with the value at the same index; a name that matches no
    /// instance field makes GetField return null and the loop throw.
    /// </summary>
    public static SwitchPage LoadScene(out GameObject[] pages, out Image fadeImage)
    {
        pages = new[] { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
        pages[0].SetActive(true);
        fadeImage = new Image();
        SwitchPage script = new SwitchPage();
        object[] values = { 0.05f, fadeImage, pages };
        string[] names = { "fadeSpeed", "FadeImage", "pageObjects" };
        for (int i = 0; i < names.Length; i++)
        {
            typeof(SwitchPage).GetField(names[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, values[i]);
        }
        return script;
    }

    public static void Main()
    {
        SwitchPage script = LoadScene(out GameObject[] pages, out Image fadeImage);
        // Starts at -1, the value FindIndex gives when no page is active, so the first frame
        // prints unless nothing is shown.
        int shown = -1;
        while (true)
        {
            script.Frame();
            int active = Array.FindIndex(pages, page => page.activeSelf);
            if (active != shown) Console.WriteLine("Page " + active);
            shown = active;
            Thread.Sleep(16);
        }
    }
}
