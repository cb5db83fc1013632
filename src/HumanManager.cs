/*
 * Runs the dialogue with each villager. A tap on a person opens the message panel, disables the
 * person button and plays the first line, and each further call of the matching message method
 * advances one line. Near the end of each dialogue the answer button appears so a building can be
 * picked. The last step hides the panel and rewinds the counter. The tenth dialogue instead ends
 * by showing the action button.
 */
using UnityEngine;
using UnityEngine.UI;

public class HumanManager : MonoBehaviour
{
    public GameObject ButtonMessage;
    public GameObject ButtonMessageText;
    /// <summary>
    /// One person button: every PushButonnHuman handler disables this same object, whichever number
    /// was tapped.
    /// </summary>
    public GameObject ButtonHuman;

    public GameObject ButtonAnswer;

    public GameObject ButtonAction;

    /// <summary>
    /// Line index shared by all ten dialogues; 0 means no line has been shown yet. Each dialogue
    /// resets it only on its final step, so a dialogue left midway makes the next one continue from
    /// the saved count. Counts past a dialogue's last case match nothing and change nothing.
    /// </summary>
    int MessageCount;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Calls the message method directly, so the panel opens on the greeting at count 1 instead of
    /// waiting for a second press.
    /// </summary>
    public void PushButonnHuman1()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege1(); 
    }

    public void PushButonnHuman2()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege2();
    }

    public void PushButonnHuman3()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege3();
    }

    public void PushButonnHuman4()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege4();
    }

    public void PushButonnHuman5()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege5();
    }

    public void PushButonnHuman6()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege6();
    }

    public void PushButonnHuman7()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege7();
    }

    public void PushButonnHuman8()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege8();
    }

    public void PushButonnHuman9()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege9();
    }

    /// <summary>
    /// Same pattern as the other person handlers, but it leads into the tenth dialogue, the only
    /// one that ends by showing ButtonAction.
    /// </summary>
    public void PushButonnHuman10()
    {
        ButtonMessage.SetActive(true);

        ButtonHuman.GetComponent<Button>().interactable = false;

        PushButtonMassege10();
    }

    /// <summary>
    /// Four steps: count 1 greets, 2 states the request, 3 reveals the answer button with a prompt,
    /// and 4 hides the panel and resets to 0. A further call then starts again at 1.
    /// </summary>
    public void PushButtonMassege1()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("現在この島には皆が住める住居はありますが、\n暮らしていくために必要な生活用品を買う場所がありません！\nなので皆が快適に暮らせるものをつくってほしいです！");
                break;

            case 3:
                // The answer button is shown while the prompt is still on screen, so it is already
                // visible when the panel closes.
                ButtonAnswer.SetActive(true);
                DisplayMessage("「何を建てたら良いだろうか？」");
                break;

            case 4:
                // Resetting before hiding lets the next dialogue begin at step 1.
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    public void PushButtonMassege2()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("今後のために今のうちに交通整備もかねて移動手段を確保するのはどうでしょうか\n例えば大人数で老若男女誰でも乗れるものが良さそうです。");
                break;

            case 3:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「何を建てたら良いだろうか？」");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Same four-step layout as the first dialogue; only the request and the prompt differ.
    /// </summary>
    public void PushButtonMassege3()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("今後ほかの建物を建てる時のためにも僕たちも\n協力したいと考えています。そこで、あなたには\n皆が貢献することができる施設をつくってもらいたいです！");
                break;

            case 3:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「これはどうだろうか」");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Five-step variant: the speech spans counts 2 and 3, so the answer button appears at 4 and
    /// the panel closes at 5.
    /// </summary>
    public void PushButtonMassege4()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("少ないですが私たちの募金はお役に立っているでしょうか？\nお役に立てていればうれしいです\n");
                break;

            case 3:
                DisplayMessage("さて、実は最近海辺のほうでピラミッドが発見されたのです。\n島の名所として保護するのはどうでしょうか？");
                break;

            case 4:
                ButtonAnswer.SetActive(true);
                DisplayMessage("どうしようか？");
                break;

            case 5:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Four steps, like the first dialogue; the answer button appears at count 3.
    /// </summary>
    public void PushButtonMassege5()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("最近天気が悪いですね…\n島なので海に囲われており津波が怖いです。\nですので、津波を防げるものをお願いします！");
                break;

            case 3:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「何を建てたら良いだろうか？」");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    public void PushButtonMassege6()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("町作りも進んで廃棄物が増えてきましたね…\n衛生面的にも良くないので廃棄所を作りませんか？\nどうせなら環境に優しい処理の方法にしましょう！");
                break;

            case 3:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「どんな処理方法が良いだろうか？」");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    public void PushButtonMassege7()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("最近までは町作りで忙しく遊ぶ暇はありませんでしたが、\n気づいたんです！この町には娯楽施設が無いと！\nどうせなら皆の公共の場が良さそうですね！");
                break;

            case 3:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「何を建てたら良いだろうか？」");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Five steps, like the fourth dialogue: two request lines, the answer button at count 4, and
    /// the panel closing at 5.
    /// </summary>
    public void PushButtonMassege8()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("そろそろ私たちのだけの力では限界ではないでしょうか？\nですので、他の町とも協力関係を持つべきだと思うんです。\n");
                break;

            case 3:
                DisplayMessage("そこで！他の島にもいけるように移動手段がほしいのです。\n港があるので活かせるものだと良さそうです！");
                break;

            case 4:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「何を建てたら良いだろうか？」");
                break;

            case 5:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Five steps: thanks at count 2, the request at 3, the answer button with a placement prompt
    /// at 4, and the panel closing at 5.
    /// </summary>
    public void PushButtonMassege9()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("最初の頃と比べて随分と立派な町になりましたね！\n本当に感謝しています。");
                break;

            case 3:
                DisplayMessage("しかし！今の町には足りないものがあります！\nそれは災害に対する備えです、万が一のためにも\n皆の安全のために避難場を作りましょう！\n");
                break;

            case 4:
                ButtonAnswer.SetActive(true);
                DisplayMessage("「どこに建てようか？」");
                break;

            case 5:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Four steps with no answer button: counts 2 and 3 are a closing speech, and count 4 closes
    /// the panel and shows ButtonAction instead of asking for a choice.
    /// </summary>
    public void PushButtonMassege10()
    {
        MessageCount++;
        switch (MessageCount)
        {
            case 1:
                DisplayMessage("こんにちわ");
                break;

            case 2:
                DisplayMessage("今日は私たちが代表として話させてもらいます。\n町作りを始めて随分と経ちましたね。\n最初は何もなかったこの島もたくさんの施設ができました。\n");
                break;

            case 3:
                DisplayMessage("本当にありがとうございます。\nですがまだまだ作るべきものがたくさんあります！これからも、\n皆がすごしやすい町にできるように私たちで頑張っていきましょう！");
                break;

            case 4:
                MessageCount = 0;
                ButtonMessage.SetActive(false);
                ButtonAction.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Only the one text object is written; showing and hiding the panel is left to the callers.
    /// </summary>
    public void DisplayMessage(string mes)
    {
        ButtonMessageText.GetComponent<Text>().text = mes;
    }
}
