/*
 * Shows one row of the match ranking from a MatchRankItem: rank and score as text, the self marker
 * with its up arrow, and a rank icon.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
public class MatchRankCell : QWMonoBehaviour
{
    private GameObject self;
    private GameObject arrow;
    private GameObject icon;
    private Text rank;
    private Text score;

    private void Awake()
    {
        self = _transform.FindChild("Self").gameObject;
        icon = _transform.FindChild("Icon").gameObject;
        rank = _transform.FindChild("Number").GetComponent<Text>();
        score = _transform.FindChild("Fraction").GetComponent<Text>();
        arrow = _transform.FindChild("Self/Arrow/RankArrow").gameObject;
    }

    public void init(MatchRankItem item)
    {
        rank.text = string.Format("{0}", item.rank);
        arrow.SetActive(item.isShowUp);
        score.text = string.Format("{0}", item.score);
        self.SetActive(item.isSelf);
        // Only ranks under 4 get the icon, so rank 3 shows it and rank 4 hides it.
        icon.SetActive(item.rank < 4);
    }
}
