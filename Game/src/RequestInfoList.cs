/*
 * Holds references to the texts, icons and monster and hunter slots of one request entry; it
 * defines no behavior, so filling and showing them is left to whatever code holds the entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class RequestInfoList : MonoBehaviour 
{
    public  GameObject []   evilObj;
    public  GameObject []   hunterObj;
    public  Image []        evilIcon;
    public  Image []        characterBodyImage;
    public  Image []        characterCoostumeImage;
    public  Image []        characterHatImage;
    public  Image           metIcon;
    public  Image           amountCountBar;
    public Text title;                 // 퀘스트 타이틀
    public Text exp;                   // 경험치
    public Text gold;                  // 금화
    public Text amount;                // 퀘스트 필요 개수
    public Text requestTypeText;       // 마지막 상태 매치 확율 표시
    public Text amountCountText;
    public Text compCountText;
}
