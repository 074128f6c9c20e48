/*
 * Drives SwitchPage through the stub engine: each test writes a page number to a streaming-assets
 * file, builds the scene and runs frames, then checks the active page and the fade alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SwitchPageTests
{
    private const string PagePath = Application.streamingAssetsPath + "/Page.txt";
    private GameObject[] pages;
    private Image fadeImage;

    private SwitchPage Load(string text)
    {
        Directory.CreateDirectory(Application.streamingAssetsPath);
        File.WriteAllText(PagePath, text);
        SwitchPage script = Player.LoadScene(out pages, out fadeImage);
        script.Frame();
        return script;
    }

    private bool Shows(int page)
    {
        return pages[page].activeSelf && pages.Count(p => p.activeSelf) == 1;
    }

    [Fact]
    public void StartShowsTheNamedPageWithoutFade()
    {
        Load("3");
        Assert.True(Shows(3) && fadeImage.color.a == 0);
        // Expects text with a trailing newline to leave page 0, the one LoadScene activates,
        // shown.
        Load("2\n");
        Assert.True(Shows(0));
    }

    [Fact]
    public void UpdateFadesToEachNewlyRequestedPage()
    {
        SwitchPage script = Load("0");
        for (int page = 1; page <= 2; page++)
        {
            File.WriteAllText(PagePath, page.ToString());
            while (!pages[page].activeSelf) script.Frame();
            // The new page must appear only at full opacity; waiting for alpha 0 lets the fade
            // finish before the next request.
            Assert.True(fadeImage.color.a >= 1 && Shows(page));
            while (fadeImage.color.a > 0) script.Frame();
        }
    }
}
