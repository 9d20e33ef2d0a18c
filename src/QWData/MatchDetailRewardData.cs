using ValbeRo;

namespace QWData
{
    public partial class MatchDetailRewardData
    {
        /// <summary>
        /// The rank band is the reward's first two rankings; an upper end of -1 is open. The prize
        /// text is the first non-zero amount, checked as ticket, then gold, then diamond.
        /// </summary>
        public MatchDetailRewardData(RewardData data)
        {
            rankFrom = data.rank[0];
            rankTo = data.rank[1];

            if (rankFrom == rankTo)
                rankText = string.Format(LanguageManager.getValue(130097), rankFrom);
            else if (rankTo == -1)
                rankText = LanguageManager.getValue(130098);
            else
                rankText = string.Format(LanguageManager.getValue(130099), rankFrom, rankTo);

            if (data.ticket != 0)
                reward = data.ticket + LanguageManager.getValue(121030);
            else if (data.gold != 0)
                reward = data.gold + LanguageManager.getValue(150220);
            else if (data.diamond != 0)
                reward = data.diamond + LanguageManager.getValue(150109);
            else
                reward = string.Empty;
        }
    }
}
