/*
 * Scores each finished round on a ten-point system: the round winner gets 10 and the other 9, each
 * less the knockdown count passed in for that fighter. The scores go into that round's column of
 * the scoreboard and are added to WinningByPoints' running totals, so this must be called once per
 * round.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour
{

    public Text[] RoundsTextPlayer1;
    public Text[] RoundsTextPlayer2;
    public int RoundCounter;
    public GameObject ScoreBoardGO;
    public Text Player1Name;
    public Text Player2Name;

    public void CalcRoundText2(bool Player1WinTheRoundBool, int KOPlayer1, int KOPlayer2)
    {
        ScoreBoardGO.SetActive(true);
        RoundCounter += 1;

        //max 3 rounds
        if (RoundCounter > 3)
        {
            // A call after the third round overwrites the third column rather than moving on to a
            // fourth.
            RoundCounter = 3;
        }

        //score per round
        //winning fighter
        if (Player1WinTheRoundBool == true)
        {
            int FighterPoints1 = 10;
            int FighterPoints2 = 9;
            // Example: Player1 wins with KOPlayer1 0 and KOPlayer2 2, giving 10 to 7.
            FighterPoints1 -= KOPlayer1;
            FighterPoints2 -= KOPlayer2;
            RoundsTextPlayer1[RoundCounter - 1].text = FighterPoints1.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = FighterPoints2.ToString();

            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            gameObject.GetComponent<WinningByPoints>().Player1Points += FighterPoints1;
            gameObject.GetComponent<WinningByPoints>().Player2Points += FighterPoints2;
        }

        //looser
        else
        {
            int FighterPoints1 = 9;
            int FighterPoints2 = 10;
            // Example: Player2 wins with KOPlayer1 1 and KOPlayer2 0, giving 8 to 10.
            FighterPoints1 -= KOPlayer1;
            FighterPoints2 -= KOPlayer2;
            RoundsTextPlayer1[RoundCounter - 1].text = FighterPoints1.ToString();
            RoundsTextPlayer2[RoundCounter - 1].text = FighterPoints2.ToString();

            RoundsTextPlayer1[RoundCounter - 1].gameObject.SetActive(true);
            RoundsTextPlayer2[RoundCounter - 1].gameObject.SetActive(true);
            gameObject.GetComponent<WinningByPoints>().Player1Points += FighterPoints1;
            gameObject.GetComponent<WinningByPoints>().Player2Points += FighterPoints2;
        }
    }
}
