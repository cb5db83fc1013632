/*
 * Sets up each game scene. It counts scene starts in a static counter that survives scene loads,
 * and shows an intro message only in the first two scenes. Buttons slide the wall panel between
 * two positions and slide a list image in and out. TitleManager resets the counter to 0 before
 * Game Scene1, so that scene sees 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    int ListCount;

    public static class Island
    { 
        /// <summary>
        /// Static, so it keeps its value across SceneManager.LoadScene; AnswerManager reads it to
        /// pick the next scene.
        /// </summary>
        public static int IslandCount;
    }

    public const int WALL_ILAND = 1;
    public const int WALL_ROOM = 2;


    // Gameオブジェクトとしてシーン上の壁を取得するための変数
    public GameObject PanelWalls;

    //リスト
    public GameObject ButtonList;
    public GameObject ImageList;

    //黒のイメージ
    public GameObject ImageBLACK;

    //メッセージ
    public GameObject ButtonMessage;
    public GameObject ButtonMessageText;

    //シーン上で現在表示している壁を判別するための変数
    int wallNo;

    void Start()
    {
        Island.IslandCount++;
        //シーン開始時には地上の壁を表示させる
        wallNo = WALL_ILAND;
        // From the third scene on, the black overlay and the message button are hidden at once, so
        // no intro blocks play.
        if (Island.IslandCount == 1)
        {
            DisplayMessage("あなたにはこの島の代表として皆が住める町を作ってもらいたいのです。\nあなたの目標は困っている人の話を聴き要望に合った建物を建てることです。\n話を聴くためにまずは人のアイコンをタップしてみましょう\n");
        }
        else if (Island.IslandCount == 2)
        {
            DisplayMessage("これでやっと島に皆が使えるスーパーができましたね！\nこの調子でほかの人の願いも解決していきましょう！");
        }
        else
        {
            ImageBLACK.SetActive(false);
            ButtonMessage.SetActive(false);
        }
            
    }

    void Update()
    {
        
    }

    //ボタンが押されたら
    public void PushButtonHelp()
    {
        //壁の番号をインクリメント
        wallNo++;
        //表示する壁の番号が壁の数を超えていたら1に
        if (wallNo > WALL_ROOM)
        {
            // With only two wall numbers, presses alternate: 1 becomes 2, and 2 becomes 3, which
            // wraps back to 1.
            wallNo = WALL_ILAND;
        }
        //壁の番号から壁に切り替える
        DisplayWall();
    }

    public void PushButtonList()
    {
        // ListCount flips between 1 (list shown, button at x 370) and 0 (list hidden, button back
        // at x 880). The second if runs only when this press made it 2.
        ListCount++;

        if (ListCount == 1)
        {
            ImageList.SetActive(true);
            ButtonList.transform.localPosition = new Vector2(370, 0);
            ImageList.transform.localPosition = new Vector2(710, 0);
        }

        if (ListCount == 2)
        {
            ImageList.SetActive(false);
            ButtonList.transform.localPosition = new Vector2(880, 0);
            ImageList.transform.localPosition = new Vector2(1210, 0);
            ListCount = 0;
        }
    }

    //クリックしたら表示するパネルを切り替えていく
    private void DisplayWall()
    {
        switch (wallNo)
        {
            case WALL_ILAND:
                //地上のパネルを表示
                PanelWalls.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;

            // The room wall sits 2000 units to the right inside the container, so moving the
            // container to x -2000 brings it into view.
            case WALL_ROOM:
                //地下のパネルを表示
                PanelWalls.transform.localPosition = new Vector3(-2000f, 0f, 0f);
                break;
        }
    }

    public void PushButtonMessage()
    {
        ButtonMessage.SetActive(false);
        ImageBLACK.SetActive(false);
    }

    public void DisplayMessage(string mes)
    {
        ButtonMessageText.GetComponent<Text>().text = mes;
    }

}
