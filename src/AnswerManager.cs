/*
 * Drives the answer step of a request. A correct or wrong choice opens the matching message panel,
 * and the correct panel then steps through a closing line before it reveals the action button.
 * That button loads the next numbered game scene, chosen from the island counter that
 * GameManager.Start raises on each scene load. Both panels share one text helper.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AnswerManager : MonoBehaviour
{
    string str;

    public GameObject ButtonMessage;

    public GameObject FalseMessage;
    public GameObject FalseMessageText;

    public GameObject TrueMessage;
    public GameObject TrueMessageText;

    public GameObject ButtonAnswer;

    public GameObject ButtonAction;

    /// <summary>
    /// Step of the correct-answer panel: 0 before the first press, 1 after the closing line, and
    /// back to 0 once the action button is shown.
    /// </summary>
    int mCount;

    void Start()
    {
    }

    void Update()
    {
    }

    public void PushButtonAnswerTrueMessage()
    {
        mCount++;

        switch (mCount)
        {
            case 1:
                ButtonAnswer.SetActive(false);
                DisplayMessage("それではお願いします\nありがとうございました！");
                break;

            case 2:
                ButtonAction.SetActive(true);
                TrueMessage.SetActive(false);
                mCount = 0;
                break;
        }       
    }

    public void PushButtonAnswerFalseMessage()
    {
        FalseMessage.SetActive(false);
    }

    public void PushButtonTrue(GameObject button)
    {
        ButtonMessage.SetActive(false);
        TrueMessage.SetActive(true);
        FalseMessage.SetActive(false);
        DisplayMessage("さすがです！");

        // Only the pressed choice is greyed out, so a wrong pick cannot be chosen again.
        button.GetComponent<Button>().interactable = false;
    }

    public void PushButtonFalse(GameObject button)
    {
        ButtonMessage.SetActive(false);
        FalseMessage.SetActive(true);
        TrueMessage.SetActive(false);
        DisplayMessage("別のもののほうが良いと思います");

        button.GetComponent<Button>().interactable = false;
    }

    public void PushButtonAction()
    {
        // IslandCount n loads Game Scene n+1; for example, after the third game scene's Start the
        // count is 3 and Game Scene4 loads. Values outside 1 to 9 load nothing.
        switch (GameManager.Island.IslandCount)
        {
            case 1:
                SceneManager.LoadScene("Game Scene2");
                break;
            case 2:
                SceneManager.LoadScene("Game Scene3");
                break;
            case 3:
                SceneManager.LoadScene("Game Scene4");
                break;
            case 4:
                SceneManager.LoadScene("Game Scene5");
                break;
            case 5:
                SceneManager.LoadScene("Game Scene6");
                break;
            case 6:
                SceneManager.LoadScene("Game Scene7");
                break;
            case 7:
                SceneManager.LoadScene("Game Scene8");
                break;
            case 8:
                SceneManager.LoadScene("Game Scene9");
                break;
            case 9:
                SceneManager.LoadScene("Game Scene10");
                break;
        }
    }

    public void PushButtonEnd()
    {
        SceneManager.LoadScene("End Scene");
    }

    public void Display(GameObject mb)
    {
        mb.SetActive(true);
    }

    private void DisplayMessage(string mes)
    {
        // Both texts are written because the caller may show either panel; the hidden one just
        // keeps the line.
        FalseMessageText.GetComponent<Text>().text = mes;
        TrueMessageText.GetComponent<Text>().text = mes;
    }
}
