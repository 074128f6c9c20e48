/*
 * Shows one of pageObjects, picked by the text of Page.txt. Start applies it directly; Update
 * rereads the file every frame and, on a new page, runs a coroutine that fades FadeImage in, swaps
 * pages and fades out, with canSwitch blocking overlapping runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Collections;

public class SwitchPage : MonoBehaviour
{
    private string filePath => Application.streamingAssetsPath + "/Page.txt";
    private bool canSwitch = true;
    private int currentPage;
    private int targetPage;

    [SerializeField] private float fadeSpeed;
    [SerializeField] private Image FadeImage;
    [SerializeField] private GameObject[] pageObjects;

    void Start()
    {
        string str = File.ReadAllText(filePath);

        // Only the exact text "0" to "3" counts; a trailing newline leaves the page unchanged.
        if (str == "0" || str == "1" || str == "2" || str == "3")
        {
            targetPage = int.Parse(str);

            if (currentPage != targetPage)
            {
                // currentPage starts at 0, so element 0 is assumed shown beforehand.
                pageObjects[currentPage].SetActive(false);

                pageObjects[targetPage].SetActive(true);
                currentPage = targetPage;
            }
        }
        else
        {
            print("returned");
            return;
        }
    }

    void Update()
    {
        string str = File.ReadAllText(filePath);

        // Checking canSwitch first keeps targetPage fixed while a fade runs.
        if (canSwitch && (str == "0" || str == "1" || str == "2" || str == "3"))
        {
            targetPage = int.Parse(str);

            if (currentPage != targetPage)
            {
                StartCoroutine(SwitchPageTask());
            }
        }
    }

    private IEnumerator SwitchPageTask()
    {
        print("Switch");
        canSwitch = false;

        while (FadeImage.color.a < 1)
        {
            Color color = FadeImage.color;
            // Alpha changes per frame, so fadeSpeed 0.05 fades from 0 to 1 in 20 frames.
            color.a += fadeSpeed;
            FadeImage.color = color;
            yield return null;
        }

        pageObjects[currentPage].SetActive(false);

        pageObjects[targetPage].SetActive(true);

        yield return new WaitForSeconds(0.1f);

        while (FadeImage.color.a > 0)
        {
            Color color = FadeImage.color;
            color.a -= fadeSpeed;
            FadeImage.color = color;
            yield return null;
        }

        // Recorded only after the fade-out finishes.
        currentPage = targetPage;

        canSwitch = true;
    }

}
